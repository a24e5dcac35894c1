// Stand-in for the component library's heading: an h1-h6 of the given level, sized by Size when given.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ValdeRa.VelneNix.Components.Typography;

public class SbHeading : ComponentBase
{
    [Parameter] public int Level { get; set; } = 1;
    [Parameter] public int? Size { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var level = Math.Clamp(Level, 1, 6);
        builder.OpenElement(0, "h" + level);
        builder.AddAttribute(1, "class", SbCss.Join("sb-heading", "sb-heading--size-" + (Size ?? level), Class));
        builder.AddContent(2, ChildContent);
        builder.CloseElement();
    }
}
