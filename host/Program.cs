// The demo's host: a small Blazor Server app standing in for the framework's application. It loads
// VelneNixDemoModule through ABP, routes to the module's pages and shows its menu.
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Options;
using ValdeRa.EvlarelAbp.UI.Routing;
using ValdeRa.VelneNix.Demo;
using ValdeRa.VelneNix.Demo.Host.Components;
using Volo.Abp;

var builder = WebApplication.CreateBuilder(args);
// Serves the referenced projects' wwwroot (_content/...) in every environment, not only Development.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(sp.GetRequiredService<NavigationManager>().BaseUri) });
var abpApplication = builder.Services.AddApplication<VelneNixDemoModule>();

var app = builder.Build();
abpApplication.Initialize(app.Services);

app.UseRequestLocalization("en-US");
app.UseStatusCodePagesWithReExecute("/not-found", createScopeForStatusCodePages: true);
app.UseAntiforgery();
app.MapStaticAssets();
app.MapGet("/", () => Results.Redirect("/demo/velnenix"));
app.MapRazorComponents<App>()
    .AddInteractiveServerRenderMode()
    .AddAdditionalAssemblies(app.Services.GetRequiredService<IOptions<EvlarelAbpRouterOptions>>().Value.AdditionalAssemblies.ToArray());

app.Run();

public partial class Program;
