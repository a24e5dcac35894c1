using AngleSharp.Dom;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ValdeRa.ZalnoLor;
using Volo.Abp;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>
/// A bUnit context holding the services that VelneNixDemoModule configures, as the host loads it,
/// with an HttpClient that reaches the running host (for the docs files).
/// </summary>
public class DemoTestContext : BunitContext
{
    public DemoTestContext(HostFactory? host = null)
    {
        // The browser's side of the editors is not here: their script calls answer with defaults.
        JSInterop.Mode = JSRuntimeMode.Loose;
        // The host serves en-US, which formats the pages' dates and amounts.
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        Services.AddSingleton<IConfiguration>(new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Abp:Telemetry:IsEnabled"] = "false" })
            .Build());
        Services.AddSingleton(host?.CreateClient() ?? new HttpClient());
        Services.AddZalnoLorUi();
        var application = Services.AddApplication<VelneNixDemoModule>();
        application.Initialize(Services);
    }

    /// <summary>The service as the rendered components get it.</summary>
    public T Get<T>() where T : notnull => ((IServiceProvider)Services).GetRequiredService<T>();
}

public static class RenderedPageExtensions
{
    /// <summary>The page's DemoSection with the given title.</summary>
    public static IElement Section<TPage>(this IRenderedComponent<TPage> cut, string title) where TPage : IComponent =>
        cut.FindAll(".demo-section").Single(s => s.QuerySelector("h2")?.TextContent == title);
}
