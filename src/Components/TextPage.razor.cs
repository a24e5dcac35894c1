/*
 * Builds a localized demo page for text components by writing a Blazor render tree by hand.
 * BuildRenderTree sets the page title and wraps the page in DemoLayout, whose content
 * BuildLayoutContent fills with an intro, five example sections and a doc viewer. Each section
 * goes through AddSection, which pairs a fixed sample-code string with a live SbStack whose
 * children AddItems lays out from small per-item builders. AddHeading, AddText and AddAlignedCard
 * take resource keys rather than text, and each key is looked up through the injected localizer
 * when its content renders.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The route makes this component a routable page at this path.
/// </summary>
[Route("/demo/velnenix/text")]
public class TextPage : ComponentBase
{
    /// <summary>
    /// Whitespace placed between items inside one stack; it only shapes the emitted markup's
    /// indentation.
    /// </summary>
    private const string ItemSeparator = "\n                ";
    /// <summary>
    /// Whitespace placed between the page's top-level blocks.
    /// </summary>
    private const string SectionSeparator = "\n\n    ";

    /// <summary>
    /// Localizer supplied by dependency injection before rendering, so every lookup below can rely
    /// on it.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; }
    /// <summary>
    /// Shown as the headings section's sample source; nothing parses it, so it has to be kept in
    /// step with the live examples by hand.
    /// </summary>
    private string headingsCode =
"<SbHeading Level=\"1\">Heading 1</SbHeading>\n" +
"<SbHeading Level=\"2\">Heading 2</SbHeading>\n" +
"<SbHeading Level=\"3\">Heading 3</SbHeading>\n" +
"<SbHeading Level=\"4\">Heading 4</SbHeading>\n" +
"<SbHeading Level=\"5\">Heading 5</SbHeading>\n" +
"<SbHeading Level=\"6\">Heading 6</SbHeading>";


    private string variantsCode =
"<SbText Variant=\"SbTextVariant.Body\">Body text (default)</SbText>\n" +
"<SbText Variant=\"SbTextVariant.BodySmall\">Body small text</SbText>\n" +
"<SbText Variant=\"SbTextVariant.Caption\">Caption text</SbText>\n" +
"<SbText Variant=\"SbTextVariant.Overline\">Overline text</SbText>";

    private string colorsCode =
"<SbText>Default text color</SbText>\n" +
"<SbText Color=\"SbColor.Primary\">Primary color</SbText>\n" +
"<SbText Color=\"SbColor.Secondary\">Secondary color</SbText>\n" +
"<SbText Color=\"SbColor.Success\">Success color</SbText>\n" +
"<SbText Color=\"SbColor.Warning\">Warning color</SbText>\n" +
"<SbText Color=\"SbColor.Danger\">Danger color</SbText>\n" +
"<SbText Color=\"SbColor.Muted\">Muted color</SbText>";

    private string alignmentCode =
"<SbText Align=\"SbTextAlign.Start\">Start aligned text</SbText>\n" +
"<SbText Align=\"SbTextAlign.Center\">Center aligned text</SbText>\n" +
"<SbText Align=\"SbTextAlign.End\">End aligned text</SbText>";

    private string headingSizesCode =
"<SbHeading Level=\"3\" Size=\"1\">H3 with Size 1 (largest)</SbHeading>\n" +
"<SbHeading Level=\"3\" Size=\"3\">H3 with Size 3</SbHeading>\n" +
"<SbHeading Level=\"3\" Size=\"5\">H3 with Size 5</SbHeading>\n" +
"<SbHeading Level=\"3\" Size=\"6\">H3 with Size 6 (smallest)</SbHeading>";

    /// <summary>
    /// The title joins two localized strings with " - ", so both keys need entries in the resource.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:Text"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");
        builder.OpenComponent<DemoLayout>(4);
        // The method group converts to RenderFragment because its signature matches, so the page
        // body is built only when DemoLayout renders its child content.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutContent);
        builder.CloseComponent();
    }

    private void BuildLayoutContent(RenderTreeBuilder builder)
    {
        // Level 1 with no size, using the menu key so the page heading matches the title text.
        AddHeading(builder, 1, null, "Menu:Demo:Text");
        builder.AddMarkupContent(10, "\n    ");
        AddText(builder, "Demo:TextDescription", color: SbColor.Muted);
        builder.AddMarkupContent(11, SectionSeparator);
        builder.OpenComponent<SbDivider>(12);
        builder.CloseComponent();
        builder.AddMarkupContent(13, SectionSeparator);

        // The gap value goes to the section's SbStack; the colors section passes 2 and the others
        // pass 3.
        AddSection(builder, "Demo:TextHeadings", headingsCode, 3, items => AddItems(items,
            b => AddHeading(b, 1, null, "Demo:TextHeading1"),
            b => AddHeading(b, 2, null, "Demo:TextHeading2"),
            b => AddHeading(b, 3, null, "Demo:TextHeading3"),
            b => AddHeading(b, 4, null, "Demo:TextHeading4"),
            b => AddHeading(b, 5, null, "Demo:TextHeading5"),
            b => AddHeading(b, 6, null, "Demo:TextHeading6")));
        builder.AddMarkupContent(14, SectionSeparator);

        AddSection(builder, "Demo:TextVariants", variantsCode, 3, items => AddItems(items,
            b => AddText(b, "Demo:TextBodyDefault", variant: SbTextVariant.Body),
            b => AddText(b, "Demo:TextBodySmall", variant: SbTextVariant.BodySmall),
            b => AddText(b, "Demo:TextCaption", variant: SbTextVariant.Caption),
            b => AddText(b, "Demo:TextOverline", variant: SbTextVariant.Overline)));
        builder.AddMarkupContent(15, SectionSeparator);

        AddSection(builder, "Demo:TextColors", colorsCode, 2, items => AddItems(items,
            b => AddText(b, "Demo:TextDefaultColor"),
            b => AddText(b, "Demo:TextPrimaryColor", color: SbColor.Primary),
            b => AddText(b, "Demo:TextSecondaryColor", color: SbColor.Secondary),
            b => AddText(b, "Demo:TextSuccessColor", color: SbColor.Success),
            b => AddText(b, "Demo:TextWarningColor", color: SbColor.Warning),
            b => AddText(b, "Demo:TextDangerColor", color: SbColor.Danger),
            b => AddText(b, "Demo:TextMutedColor", color: SbColor.Muted)));
        builder.AddMarkupContent(16, SectionSeparator);

        // Unlike the other sections, each alignment item is wrapped in a card before the text is
        // added.
        AddSection(builder, "Demo:TextAlignment", alignmentCode, 3, items => AddItems(items,
            b => AddAlignedCard(b, SbTextAlign.Start, "Demo:TextStartAligned"),
            b => AddAlignedCard(b, SbTextAlign.Center, "Demo:TextCenterAligned"),
            b => AddAlignedCard(b, SbTextAlign.End, "Demo:TextEndAligned")));
        builder.AddMarkupContent(17, SectionSeparator);

        AddSection(builder, "Demo:TextHeadingSizes", headingSizesCode, 3, items => AddItems(items,
            b => AddHeading(b, 3, 1, "Demo:TextH3Size1"),
            b => AddHeading(b, 3, 3, "Demo:TextH3Size3"),
            b => AddHeading(b, 3, 5, "Demo:TextH3Size5"),
            b => AddHeading(b, 3, 6, "Demo:TextH3Size6")));
        builder.AddMarkupContent(18, SectionSeparator);

        builder.OpenComponent<SbDivider>(19);
        builder.CloseComponent();
        builder.AddMarkupContent(20, SectionSeparator);

        // DocName selects the document by name; this page asks for "SbText".
        builder.OpenComponent<DocViewer>(21);
        builder.AddComponentParameter(22, "DocName", "SbText");
        builder.CloseComponent();
    }

    /// <summary>
    /// The title is resolved once while the section is built, but items stays a deferred fragment
    /// that runs only when DemoSection renders ExampleContent, nested inside the SbStack created
    /// there.
    /// </summary>
    private void AddSection(RenderTreeBuilder builder, string titleKey, string sourceCode, int gap, RenderFragment items)
    {
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", L[titleKey].Value);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        builder.AddAttribute(3, "ExampleContent", (RenderFragment)(example =>
        {
            example.OpenComponent<SbStack>(4);
            example.AddComponentParameter(5, "Gap", gap);
            example.AddAttribute(6, "ChildContent", items);
            example.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs each item builder in order against the same builder and puts ItemSeparator only between
    /// neighbours: six headings give five separators, a single item gives none, and an empty array
    /// emits nothing.
    /// </summary>
    private static void AddItems(RenderTreeBuilder builder, params Action<RenderTreeBuilder>[] items)
    {
        for (var i = 0; i < items.Length; i++)
        {
            if (i > 0)
            {
                builder.AddMarkupContent(0, ItemSeparator);
            }

            items[i](builder);
        }
    }

    /// <summary>
    /// Size is attached only when given, so headings without it keep SbHeading's own default; level
    /// 3 with size 5 passes Level=3 and Size=5, while level 1 with null passes only Level=1.
    /// </summary>
    private void AddHeading(RenderTreeBuilder builder, int level, int? size, string key)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", level);
        if (size.HasValue)
        {
            builder.AddComponentParameter(2, "Size", size);
        }
        builder.AddAttribute(3, "ChildContent", Localized(key));
        builder.CloseComponent();
    }

    /// <summary>
    /// Each option is passed only when it is non-null, so omitted ones fall back to SbText's
    /// defaults; calling it with just a key sets only the child content.
    /// </summary>
    private void AddText(RenderTreeBuilder builder, string key, SbTextVariant? variant = null, SbColor? color = null, SbTextAlign? align = null)
    {
        builder.OpenComponent<SbText>(0);
        if (variant.HasValue)
        {
            builder.AddComponentParameter(1, "Variant", variant.Value);
        }
        if (color.HasValue)
        {
            builder.AddComponentParameter(2, "Color", color.Value);
        }
        if (align.HasValue)
        {
            builder.AddComponentParameter(3, "Align", align.Value);
        }
        builder.AddAttribute(4, "ChildContent", Localized(key));
        builder.CloseComponent();
    }

    /// <summary>
    /// Nests AddText inside the card's child content and passes only the alignment, so the text
    /// keeps the default variant and color.
    /// </summary>
    private void AddAlignedCard(RenderTreeBuilder builder, SbTextAlign align, string key)
    {
        builder.OpenComponent<SbCard>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(card => AddText(card, key, align: align)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Returns a fragment rather than a string, so the key is looked up each time that child
    /// content renders, not when the fragment is created.
    /// </summary>
    private RenderFragment Localized(string key) => content => content.AddContent(0, L[key].Value);
}
