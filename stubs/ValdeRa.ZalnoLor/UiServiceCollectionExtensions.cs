// Stand-in for the UI framework's service registration: the notification, page progress and page
// block services, one set per circuit.
using Microsoft.Extensions.DependencyInjection;
using ValdeRa.ZalnoLor.UI.Blazor;
using ValdeRa.ZalnoLor.UI.Notifications;
using ValdeRa.ZalnoLor.UI.Progression;

namespace ValdeRa.ZalnoLor;

public static class UiServiceCollectionExtensions
{
    public static IServiceCollection AddZalnoLorUi(this IServiceCollection services)
    {
        services.AddScoped<UiNotificationService>();
        services.AddScoped<IUiNotificationService>(sp => sp.GetRequiredService<UiNotificationService>());
        services.AddScoped<UiPageProgressService>();
        services.AddScoped<IUiPageProgressService>(sp => sp.GetRequiredService<UiPageProgressService>());
        services.AddScoped<UiPageBlockService>();
        return services;
    }
}
