// The demo's host: a small Blazor Server app standing in for the framework's application. It loads
// VelneNixDemoModule through ABP, routes to the module's pages and shows its menu.
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Options;
using ValdeRa.EvlarelAbp.UI.Routing;
using ValdeRa.VelneNix.Demo;
using ValdeRa.VelneNix.Demo.Host.Components;
using ValdeRa.ZalnoLor;
using Volo.Abp;

var builder = WebApplication.CreateBuilder(args);
// Serves the referenced projects' wwwroot (_content/...) in every environment, not only Development.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
// The demo has no sign-in: every visitor is anonymous, and pages that need a role show the
// not-authorized view.
builder.Services.AddAuthorization();
builder.Services.AddCascadingAuthenticationState();
builder.Services.AddZalnoLorUi();
builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(sp.GetRequiredService<NavigationManager>().BaseUri) });
var abpApplication = builder.Services.AddApplication<VelneNixDemoModule>();

var app = builder.Build();
abpApplication.Initialize(app.Services);

app.UseRequestLocalization("en-US");
app.UseStatusCodePagesWithReExecute("/not-found", createScopeForStatusCodePages: true);
app.UseAuthorization();
app.UseAntiforgery();
app.MapStaticAssets();
// The router decides what a page's [Authorize] allows (AuthorizeRouteView), so the endpoints
// themselves let everyone through.
app.MapRazorComponents<App>()
    .AllowAnonymous()
    .AddInteractiveServerRenderMode()
    .AddAdditionalAssemblies(app.Services.GetRequiredService<IOptions<EvlarelAbpRouterOptions>>().Value.AdditionalAssemblies.ToArray());

app.Run();

public partial class Program;
