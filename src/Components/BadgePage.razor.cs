/*
 * Renders a demo page for the SbBadge component by building the Blazor render tree by hand rather
 * than from markup. BuildRenderTree sets the browser title and hands the page body to DemoLayout
 * as child content. RenderPageContent then emits a heading, a description, four example sections
 * and a documentation viewer. Each section goes through RenderSection, which pairs a localized
 * title and a literal source snippet with a row of badges from one of the Render*Badges methods,
 * all of which call RenderBadge.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/badge")]
public class BadgePage : ComponentBase
{
    /// <summary>
    /// Filled by injection before rendering; every visible label on the page, including the custom
    /// badge texts, is read through it at render time.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Displayed as sample source text only and never rendered, so the badges actually drawn in
    /// this section come from RenderBasicBadges.
    /// </summary>
    private const string basicCode = """
        <SbBadge Value="5" />
        <SbBadge Value="100" />
        <SbBadge Value="150" Max="99" />
        """;

    private const string colorsCode = """
        <SbBadge Value="5" Color="SbColor.Primary" />
        <SbBadge Value="5" Color="SbColor.Success" />
        <SbBadge Value="5" Color="SbColor.Danger" />
        """;

    private const string dotCode = """
        <SbBadge Dot="true" Color="SbColor.Success" />
        <SbBadge Dot="true" Color="SbColor.Danger" />
        """;

    private const string customCode = """
        <SbBadge Color="SbColor.Primary">New</SbBadge>
        <SbBadge Color="SbColor.Success">Pro</SbBadge>
        """;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title fragment joins the badge menu label and the demo name with " - " between them.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(0, L["Menu:Demo:Badge"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(2);
        // The method group becomes the layout's child content; its sequence numbers restart at 0
        // because the fragment gets its own builder.
        builder.AddAttribute(3, "ChildContent", (RenderFragment)RenderPageContent);
        builder.CloseComponent();
    }

    private void RenderPageContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(heading =>
            heading.AddContent(0, L["Menu:Demo:Badge"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(3);
        builder.AddComponentParameter(4, "Color", SbColor.Muted);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
            text.AddContent(0, L["Demo:BadgeDescription"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(6);
        builder.CloseComponent();

        // Each section takes a fixed outer sequence of 7 to 10, so the renderer can match sections
        // across re-renders; moving a call should keep its number with it.
        RenderSection(builder, 7, L["Demo:BadgeBasic"].Value, basicCode, RenderBasicBadges);
        RenderSection(builder, 8, L["Demo:BadgeColors"].Value, colorsCode, RenderColorBadges);
        RenderSection(builder, 9, L["Demo:BadgeDotBadges"].Value, dotCode, RenderDotBadges);
        RenderSection(builder, 10, L["Demo:BadgeCustomContent"].Value, customCode, RenderCustomBadges);

        builder.OpenComponent<SbDivider>(11);
        builder.CloseComponent();

        builder.OpenComponent<DocViewer>(12);
        builder.AddComponentParameter(13, "DocName", "SbBadge");
        builder.CloseComponent();
    }

    private static void RenderSection(RenderTreeBuilder builder, int sequence, string title, string sourceCode, RenderFragment badges)
    {
        // The region gives the inner sequences 0 to 3 their own scope, so the four sections
        // emitted from one method do not repeat sequence numbers in the same builder.
        builder.OpenRegion(sequence);
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        builder.AddAttribute(3, "ExampleContent", (RenderFragment)(example =>
        {
            example.OpenComponent<SbStack>(0);
            example.AddComponentParameter(1, "Direction", SbStackDirection.Row);
            example.AddComponentParameter(2, "Gap", 4);
            example.AddComponentParameter(3, "Wrap", true);
            // The fragment passed in becomes the stack's children, so its badges are laid out in a
            // wrapping row with a gap of 4.
            example.AddAttribute(4, "ChildContent", badges);
            example.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private static void RenderBasicBadges(RenderTreeBuilder builder)
    {
        RenderBadge(builder, 0, value: 5);
        RenderBadge(builder, 1, value: 25);
        RenderBadge(builder, 2, value: 100);
        RenderBadge(builder, 3, value: 150, max: 99);
    }

    private static void RenderColorBadges(RenderTreeBuilder builder)
    {
        RenderBadge(builder, 0, value: 5, color: SbColor.Primary);
        RenderBadge(builder, 1, value: 5, color: SbColor.Secondary);
        RenderBadge(builder, 2, value: 5, color: SbColor.Success);
        RenderBadge(builder, 3, value: 5, color: SbColor.Warning);
        RenderBadge(builder, 4, value: 5, color: SbColor.Danger);
        RenderBadge(builder, 5, value: 5, color: SbColor.Info);
    }

    private static void RenderDotBadges(RenderTreeBuilder builder)
    {
        RenderBadge(builder, 0, dot: true, color: SbColor.Success);
        RenderBadge(builder, 1, dot: true, color: SbColor.Warning);
        RenderBadge(builder, 2, dot: true, color: SbColor.Danger);
    }

    /// <summary>
    /// Unlike the other badge methods this one is not static, because it reads L for the badge
    /// labels.
    /// </summary>
    private void RenderCustomBadges(RenderTreeBuilder builder)
    {
        RenderBadge(builder, 0, color: SbColor.Primary, text: L["Demo:BadgeNew"].Value);
        RenderBadge(builder, 1, color: SbColor.Success, text: L["Demo:BadgePro"].Value);
        RenderBadge(builder, 2, color: SbColor.Warning, text: L["Demo:BadgeBeta"].Value);
        RenderBadge(builder, 3, color: SbColor.Danger, text: L["Demo:BadgeHot"].Value);
    }

    /// <summary>
    /// Only supplied arguments become parameters, so SbBadge keeps its own defaults for the rest;
    /// for example, value: 150, max: 99 sets just Value and Max. Each parameter keeps a fixed slot
    /// from 1 to 5 inside the region, so slots stay stable whichever subset is present.
    /// </summary>
    private static void RenderBadge(RenderTreeBuilder builder, int sequence, int? value = null, int? max = null, bool dot = false, SbColor? color = null, string? text = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbBadge>(0);
        if (value.HasValue)
        {
            builder.AddComponentParameter(1, "Value", value);
        }
        if (max.HasValue)
        {
            builder.AddComponentParameter(2, "Max", max.Value);
        }
        if (dot)
        {
            builder.AddComponentParameter(3, "Dot", true);
        }
        if (color.HasValue)
        {
            builder.AddComponentParameter(4, "Color", color.Value);
        }
        if (text != null)
        {
            // A null text adds no child content at all, whereas an empty string would still add a
            // fragment.
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
