/*
 * Renders a demo page restricted to users in the named role, showing a localized browser title and
 * a localized paragraph inside the demo layout. The injected localizer supplies both strings, and
 * the resource type is set during initialization.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.ZalnoLor.UI.Blazor;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Demo.DemoComponents;

namespace ValdeRa.VelneNix.Demo.Pages.ErrorHandling;

[Authorize(Roles = "ForbiddenDemoRole")]
[Route("/demo/forbidden-demo")]
public class ForbiddenDemoPage : ZalnoLorComponentBase
{
    /// <summary>
    /// Sequence numbers are literal constants, so Blazor's diff can match frames across renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        RenderFragment titleContent = title =>
        {
            // The title is the localized menu label followed by " - Demo".
            title.AddContent(2, L["Menu:Demo:ForbiddenDemo"].Value + " - Demo");
        };

        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", titleContent);
        builder.CloseComponent();

        builder.AddMarkupContent(3, "\n\n");

        RenderFragment layoutContent = content =>
        {
            content.OpenElement(6, "p");
            content.AddContent(7, L["Demo:ForbiddenDemoMessage"].Value);
            content.CloseElement();
        };

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", layoutContent);
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        // OnInitialized runs before the first render.
        LocalizationResource = typeof(VelneNixDemoResource);
    }

    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;
}
