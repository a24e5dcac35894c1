/*
 * Wraps the supplied child content in two nested divs carrying the demo-layout classes, so pages
 * share one outer structure for styling.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.DemoComponents;

public class DemoLayout : ComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "demo-layout");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "demo-layout__content");
        // A null ChildContent renders the two divs empty.
        builder.AddContent(4, ChildContent);
        builder.CloseElement();
        builder.CloseElement();
    }
}
