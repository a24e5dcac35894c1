/*
 * Builds the tooltip demo page by hand with RenderTreeBuilder calls instead of Razor markup.
 * BuildRenderTree sets the browser title and wraps everything in DemoLayout, whose body is
 * BuildLayoutContent. That body lays out a heading, a description, four DemoSection blocks and a
 * DocViewer for SbTooltip. Each section pairs a literal source snippet with a RenderFragment that
 * renders a live example. All visible text comes from the injected localizer L, so a maintainer
 * adding an example needs a new resource key as well as builder code.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Overlays;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/tooltip")]
public partial class TooltipPage : ComponentBase
{
    /// <summary>
    /// Every label, title and tooltip text on the page is read through this localizer by key. The
    /// raw snippets below are the only text that does not go through it.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Shown to the reader as source text in the basic section. It is passed to DemoSection as a
    /// plain string, not parsed or rendered. Its English literals are independent of the localized
    /// live example.
    /// </summary>
    private const string basicCode = """
        <SbTooltip Text="This is a tooltip">
            <SbButton>Hover Me</SbButton>
        </SbTooltip>
        """;

    /// <summary>
    /// Source text for the placement section. It lists only two of the placements that
    /// BuildPlacementExample renders live.
    /// </summary>
    private const string placementCode = """
        <SbTooltip Text="Top" Placement="SbPlacement.Top">
            <SbButton>Top</SbButton>
        </SbTooltip>
        <SbTooltip Text="Bottom" Placement="SbPlacement.Bottom">
            <SbButton>Bottom</SbButton>
        </SbTooltip>
        """;

    /// <summary>
    /// Source text for the delay section. The live example built by BuildDelayExample is separate
    /// from this string.
    /// </summary>
    private const string delayCode = """
        <SbTooltip Text="No delay" Delay="0">
            <SbButton>No Delay</SbButton>
        </SbTooltip>
        <SbTooltip Text="500ms" Delay="500">
            <SbButton>500ms Delay</SbButton>
        </SbTooltip>
        """;

    /// <summary>
    /// Source text for the rich-content section. Its Content slot corresponds to the "Content"
    /// attribute that BuildRichExample sets.
    /// </summary>
    private const string richCode = """
        <SbTooltip>
            <Content>
                <strong>User Info</strong>
                <p>Details here...</p>
            </Content>
            <SbButton>Profile</SbButton>
        </SbTooltip>
        """;

    /// <summary>
    /// Sequence numbers are literals, so the same call site produces the same number on every
    /// render. Blazor's diff relies on that to match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title joins two localized entries with " - ". For example, values "A" and "B"
        // produce "A - B".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:Tooltip"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        // The method group is cast to RenderFragment. DemoLayout then calls BuildLayoutContent
        // with its own builder when it renders its child content.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutContent);
        builder.CloseComponent();
    }

    private void BuildLayoutContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(heading => heading.AddContent(3, L["Menu:Demo:Tooltip"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\n    ");

        builder.OpenComponent<SbText>(5);
        builder.AddComponentParameter(6, "Color", SbColor.Surface);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(8, L["Demo:TooltipDescription"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(9, "\n\n    ");

        builder.OpenComponent<SbDivider>(10);
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\n\n    ");

        // Each section call passes a resource key, not text. AddSection resolves the key, so a
        // missing entry surfaces only in the section title.
        AddSection(builder, "Demo:TooltipBasic", basicCode, BuildBasicExample);
        builder.AddMarkupContent(12, "\n\n    ");

        AddSection(builder, "Demo:TooltipPlacementOptions", placementCode, BuildPlacementExample);
        builder.AddMarkupContent(13, "\n\n    ");

        AddSection(builder, "Demo:TooltipWithDelay", delayCode, BuildDelayExample);
        builder.AddMarkupContent(14, "\n\n    ");

        AddSection(builder, "Demo:TooltipRichContent", richCode, BuildRichExample);
        builder.AddMarkupContent(15, "\n\n    ");

        builder.OpenComponent<SbDivider>(16);
        builder.CloseComponent();
        builder.AddMarkupContent(17, "\n    ");

        // Ends the page with the reference documentation for the component being demonstrated,
        // identified by the name "SbTooltip".
        builder.OpenComponent<DocViewer>(18);
        builder.AddComponentParameter(19, "DocName", "SbTooltip");
        builder.CloseComponent();
    }

    /// <summary>
    /// Emits one DemoSection component. This helper uses fixed sequence numbers 20–23, so each of
    /// the four calls from BuildLayoutContent emits those same numbers. The example fragment is
    /// passed through unchanged, and DemoSection decides when to invoke it.
    /// </summary>
    private void AddSection(RenderTreeBuilder builder, string titleKey, string sourceCode, RenderFragment exampleContent)
    {
        builder.OpenComponent<DemoSection>(20);
        builder.AddComponentParameter(21, "Title", L[titleKey].Value);
        builder.AddComponentParameter(22, "SourceCode", sourceCode);
        builder.AddAttribute(23, "ExampleContent", exampleContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// The simplest case: tooltip text set through the Text parameter, with a default-size button
    /// as the hover target.
    /// </summary>
    private void BuildBasicExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbTooltip>(0);
        builder.AddComponentParameter(1, "Text", L["Demo:TooltipBasicText"].Value);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<SbButton>(3);
            content.AddAttribute(4, "ChildContent", (RenderFragment)(label => label.AddContent(5, L["Demo:TooltipHoverMe"].Value)));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders eight placement variants in an outer stack of three horizontal rows. The rows hold
    /// three top placements, three bottom placements, and then start and end.
    /// </summary>
    private void BuildPlacementExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(rows =>
        {
            // Each row lambda numbers its separators 10–14. The tooltips inside a row all reuse
            // AddPlacementTooltip's numbers 20–23.
            AddPlacementRow(rows, row =>
            {
                AddPlacementTooltip(row, "Demo:TooltipTopStart", SbPlacement.TopStart);
                row.AddMarkupContent(10, "\n                    ");
                AddPlacementTooltip(row, "Demo:TooltipTop", SbPlacement.Top);
                row.AddMarkupContent(11, "\n                    ");
                AddPlacementTooltip(row, "Demo:TooltipTopEnd", SbPlacement.TopEnd);
            });
            rows.AddMarkupContent(3, "\n                \n                ");
            AddPlacementRow(rows, row =>
            {
                AddPlacementTooltip(row, "Demo:TooltipBottomStart", SbPlacement.BottomStart);
                row.AddMarkupContent(12, "\n                    ");
                AddPlacementTooltip(row, "Demo:TooltipBottom", SbPlacement.Bottom);
                row.AddMarkupContent(13, "\n                    ");
                AddPlacementTooltip(row, "Demo:TooltipBottomEnd", SbPlacement.BottomEnd);
            });
            rows.AddMarkupContent(4, "\n\n                ");
            AddPlacementRow(rows, row =>
            {
                AddPlacementTooltip(row, "Demo:TooltipStart", SbPlacement.Start);
                row.AddMarkupContent(14, "\n                    ");
                AddPlacementTooltip(row, "Demo:TooltipEnd", SbPlacement.End);
            });
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Static because it reads nothing from the instance. It only wraps the supplied row content in
    /// a centered horizontal SbStack with gap 4.
    /// </summary>
    private static void AddPlacementRow(RenderTreeBuilder builder, RenderFragment rowContent)
    {
        builder.OpenComponent<SbStack>(5);
        builder.AddComponentParameter(6, "Direction", SbStackDirection.Horizontal);
        builder.AddComponentParameter(7, "Gap", 4);
        builder.AddComponentParameter(8, "Justify", SbJustify.Center);
        builder.AddAttribute(9, "ChildContent", rowContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// The same key feeds both the tooltip text and the button label. For example,
    /// "Demo:TooltipTop" labels the button and also fills the tooltip it triggers.
    /// </summary>
    private void AddPlacementTooltip(RenderTreeBuilder builder, string key, SbPlacement placement)
    {
        builder.OpenComponent<SbTooltip>(20);
        builder.AddComponentParameter(21, "Text", L[key].Value);
        builder.AddComponentParameter(22, "Placement", placement);
        // The key is captured by the lambda and resolved when the button renders. It is not
        // resolved when this method runs.
        builder.AddAttribute(23, "ChildContent", (RenderFragment)(content => AddSmallButton(content, key)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Three delay values, 0, 500 and 1000, are shown side by side in one horizontal stack.
    /// </summary>
    private void BuildDelayExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Direction", SbStackDirection.Horizontal);
        builder.AddComponentParameter(2, "Gap", 4);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(row =>
        {
            AddDelayTooltip(row, "Demo:TooltipNoDelayText", 0, "Demo:TooltipNoDelay");
            row.AddMarkupContent(4, "\n                ");
            AddDelayTooltip(row, "Demo:Tooltip500msText", 500, "Demo:Tooltip500msDelay");
            row.AddMarkupContent(5, "\n                ");
            AddDelayTooltip(row, "Demo:Tooltip1sText", 1000, "Demo:Tooltip1sDelay");
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Unlike AddPlacementTooltip, this method takes separate keys for the tooltip text and the
    /// button label. The delay value is forwarded unchanged as the Delay parameter.
    /// </summary>
    private void AddDelayTooltip(RenderTreeBuilder builder, string textKey, int delay, string buttonKey)
    {
        builder.OpenComponent<SbTooltip>(10);
        builder.AddComponentParameter(11, "Text", L[textKey].Value);
        builder.AddComponentParameter(12, "Delay", delay);
        builder.AddAttribute(13, "ChildContent", (RenderFragment)(content => AddSmallButton(content, buttonKey)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Shared by the placement and delay examples so that all their hover targets use SbSize.Small.
    /// The basic and rich examples build their own default-size buttons instead.
    /// </summary>
    private void AddSmallButton(RenderTreeBuilder builder, string key)
    {
        builder.OpenComponent<SbButton>(30);
        builder.AddComponentParameter(31, "Size", SbSize.Small);
        builder.AddAttribute(32, "ChildContent", (RenderFragment)(label => label.AddContent(33, L[key].Value)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Supplies a Content fragment instead of Text, so the tooltip body is arbitrary markup.
    /// Placement is fixed to Top.
    /// </summary>
    private void BuildRichExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbTooltip>(0);
        builder.AddComponentParameter(1, "Placement", SbPlacement.Top);
        builder.AddAttribute(2, "Content", (RenderFragment)(content =>
        {
            content.OpenElement(3, "div");
            // Caps the rich tooltip's width at 200px so the longer detail text wraps instead of
            // stretching the tooltip.
            content.AddAttribute(4, "style", "max-width: 200px;");
            content.OpenElement(5, "strong");
            content.AddContent(6, L["Demo:TooltipUserInfo"].Value);
            content.CloseElement();
            content.AddMarkupContent(7, "\n                        ");
            content.OpenElement(8, "p");
            // Spacing and font size come from --sb- CSS custom properties. The paragraph follows
            // the library's theme values instead of fixed sizes.
            content.AddAttribute(9, "style", "margin: var(--sb-space-1) 0 0 0; font-size: var(--sb-font-size-sm);");
            content.AddContent(10, L["Demo:TooltipProfileDetails"].Value);
            content.CloseElement();
            content.CloseElement();
        }));
        // ChildContent remains the hover target, separate from the Content slot that fills the
        // tooltip body.
        builder.AddAttribute(11, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<SbButton>(12);
            content.AddAttribute(13, "ChildContent", (RenderFragment)(label => label.AddContent(14, L["Demo:TooltipProfile"].Value)));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
