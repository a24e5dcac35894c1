// Stand-in for the component library's text: a paragraph styled by its color.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ValdeRa.VelneNix.Components.Typography;

public class SbText : ComponentBase
{
    [Parameter] public SbColor? Color { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "p");
        builder.AddAttribute(1, "class", SbCss.Join("sb-text", Color is { } color ? "sb-color-" + SbCss.Name(color) : null, Class));
        builder.AddContent(2, ChildContent);
        builder.CloseElement();
    }
}
