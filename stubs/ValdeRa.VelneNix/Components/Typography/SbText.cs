// Stand-in for the component library's text: a paragraph styled by variant, weight, size, alignment
// and color; a text inside another text renders inline, as a span.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ValdeRa.VelneNix.Components.Typography;

public class SbText : ComponentBase
{
    [CascadingParameter] private SbText? Parent { get; set; }

    [Parameter] public SbTextVariant? Variant { get; set; }
    [Parameter] public SbFontWeight? Weight { get; set; }
    [Parameter] public SbSize? Size { get; set; }
    [Parameter] public SbTextAlign? Align { get; set; }
    [Parameter] public SbColor? Color { get; set; }
    [Parameter] public string? Class { get; set; }
    [Parameter] public string? Style { get; set; }
    [Parameter] public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, Parent is null ? "p" : "span");
        builder.AddAttribute(1, "class", SbCss.Join("sb-text",
            Variant is { } variant ? "sb-text--" + SbCss.Name(variant) : null,
            Weight is { } weight ? "sb-weight-" + SbCss.Name(weight) : null,
            Size is { } size ? "sb-text--size-" + SbCss.Name(size) : null,
            Align is { } align ? "sb-text-align-" + SbCss.Name(align) : null,
            Color is { } color ? "sb-color-" + SbCss.Name(color) : null,
            Class));
        builder.AddAttribute(2, "style", Style);
        builder.OpenComponent<CascadingValue<SbText>>(3);
        builder.AddComponentParameter(4, "Value", this);
        builder.AddComponentParameter(5, "IsFixed", true);
        builder.AddComponentParameter(6, "ChildContent", ChildContent);
        builder.CloseComponent();
        builder.CloseElement();
    }
}
