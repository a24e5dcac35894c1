/*
 * Renders the showcase page for the divider component. It builds the page tree by hand with
 * RenderTreeBuilder rather than with Razor markup. BuildRenderTree first sets the browser title.
 * It then wraps the rest in DemoLayout: a heading and muted description, a plain divider, five
 * DemoSection blocks that each pair a live example with a fixed source-code string from the
 * fields, another divider, and a DocViewer for the component. All heading and example text comes
 * from the injected localizer and is read again each time its fragment renders, while the snippets
 * and toolbar labels are fixed strings.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The route makes the page reachable at this path; the class declares no parameters, so each visit
/// builds the same tree apart from the localized text.
/// </summary>
[Route("/demo/velnenix/divider")]
public class DividerPage : ComponentBase
{
    /// <summary>
    /// Filled by dependency injection when the component is created, before it renders, so
    /// BuildRenderTree reads it without a null check; lookups go to the strings of the resource
    /// type given as the generic argument.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; }

    /// <summary>
    /// Source text shown beside the Basic example. Raw string literals strip the closing quotes'
    /// indentation from every line, so the snippet displays flush left; moving the closing quotes
    /// changes how much is stripped, and a content line indented less than them does not compile.
    /// </summary>
    private string basicCode = """
        <SbText>Section 1 content</SbText>
        <SbDivider />
        <SbText>Section 2 content</SbText>
        """;

    /// <summary>
    /// Shown beside the labelled example; being fixed text, it reads "OR" even when the rendered
    /// label comes from the localizer in another language.
    /// </summary>
    private string withLabelCode = """
        <SbText>First part</SbText>
        <SbDivider>OR</SbDivider>
        <SbText>Second part</SbText>
        """;

    /// <summary>
    /// Snippet for the three alignments; the rendered dividers use the same enum values, but their
    /// labels come from the localizer.
    /// </summary>
    private string labelAlignCode = """
        <SbDivider LabelAlign="SbAlign.Start">START</SbDivider>
        <SbDivider LabelAlign="SbAlign.Center">CENTER</SbDivider>
        <SbDivider LabelAlign="SbAlign.End">END</SbDivider>
        """;

    /// <summary>
    /// Uses the same inline style and the same order of texts and dividers as the Vertical example
    /// rendered below.
    /// </summary>
    private string verticalCode = """
        <div style="display: flex; height: 80px; align-items: center; gap: 16px;">
            <SbText>Left</SbText>
            <SbDivider Orientation="SbOrientation.Vertical" />
            <SbText>Middle</SbText>
            <SbDivider Orientation="SbOrientation.Vertical" />
            <SbText>Right</SbText>
        </div>
        """;

    /// <summary>
    /// Plain text with no link to the rendered toolbar, which also sets Size on every button and
    /// icon and adds padding and a background, so editing one leaves the other unchanged.
    /// </summary>
    private string toolbarCode = """
        <div style="display: flex; gap: 8px; align-items: center;">
            <SbIconButton AriaLabel="Bold"><SbIcon Name="bold" /></SbIconButton>
            <SbIconButton AriaLabel="Italic"><SbIcon Name="italic" /></SbIconButton>
            <SbIconButton AriaLabel="Underline"><SbIcon Name="underline" /></SbIconButton>
            <SbDivider Orientation="SbOrientation.Vertical" />
            <SbIconButton AriaLabel="Align left"><SbIcon Name="align-left" /></SbIconButton>
            <SbIconButton AriaLabel="Align center"><SbIcon Name="align-center" /></SbIconButton>
            <SbIconButton AriaLabel="Align right"><SbIcon Name="align-right" /></SbIconButton>
            <SbDivider Orientation="SbOrientation.Vertical" />
            <SbIconButton AriaLabel="List"><SbIcon Name="list" /></SbIconButton>
            <SbIconButton AriaLabel="Ordered list"><SbIcon Name="list-ordered" /></SbIconButton>
        </div>
        """;

    /// <summary>
    /// Every call gets a literal sequence number, rising in source order and continuing inside the
    /// nested lambdas; the renderer compares these numbers between renders to match frames, so each
    /// call site must keep a constant number that is never computed or reused. Every Open call must
    /// be matched by its Close before the next sibling starts, or the frame tree is left
    /// unbalanced.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle sets the document title only where the app renders a HeadOutlet; it takes its
        // text as a ChildContent fragment, not as a string parameter.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            // The browser title is the divider entry followed by the demo group name, for example
            // "Divider - VelneNix Demo" with English resources. If a key is missing, the localizer
            // returns the key itself.
            title.AddContent(2, L["Menu:Demo:Divider"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        // AddMarkupContent inserts the string as raw markup, so it must stay well-formed; here and
        // below it holds only newlines and spaces between siblings.
        builder.AddMarkupContent(3, "\n\n");

        // DemoLayout receives the rest of the page as one ChildContent fragment; inside the lambda
        // only its own builder, named page, may be used, not the outer builder.
        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(page =>
        {
            page.OpenComponent<SbHeading>(6);
            // AddComponentParameter sets the Level parameter directly; the ChildContent fragments
            // below go through AddAttribute, which a component also accepts as a parameter of that
            // name.
            page.AddComponentParameter(7, "Level", 1);
            page.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                // Uses the same key as the first half of the browser title, so the heading and the
                // title change together.
                heading.AddContent(9, L["Menu:Demo:Divider"].Value);
            }));
            page.CloseComponent();
            page.AddMarkupContent(10, "\n    ");

            page.OpenComponent<SbText>(11);
            // The Muted colour sets the page description apart from the sections' own text.
            page.AddComponentParameter(12, "Color", SbColor.Muted);
            page.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, L["Demo:DividerDescription"].Value);
            }));
            page.CloseComponent();
            page.AddMarkupContent(15, "\n\n    ");

            // An unlabelled divider between the intro and the first section; a matching one
            // follows the last section.
            page.OpenComponent<SbDivider>(16);
            page.CloseComponent();
            page.AddMarkupContent(17, "\n\n    ");

            // Basic
            page.OpenComponent<DemoSection>(18);
            // Each DemoSection takes a localized Title, a snippet field as SourceCode and the live
            // example as the ExampleContent fragment; the five sections repeat this shape,
            // changing only the keys, the snippet and the example.
            page.AddComponentParameter(19, "Title", L["Demo:DividerBasic"].Value);
            page.AddComponentParameter(20, "SourceCode", basicCode);
            page.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                // The two text blocks are split by a divider given no parameters, as in the
                // snippet.
                example.OpenComponent<SbText>(22);
                example.AddAttribute(23, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(24, L["Demo:DividerSection1"].Value);
                }));
                example.CloseComponent();
                example.AddMarkupContent(25, "\n            ");
                example.OpenComponent<SbDivider>(26);
                example.CloseComponent();
                example.AddMarkupContent(27, "\n            ");
                example.OpenComponent<SbText>(28);
                example.AddAttribute(29, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(30, L["Demo:DividerSection2"].Value);
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(31, "\n\n    ");

            // With label
            page.OpenComponent<DemoSection>(32);
            page.AddComponentParameter(33, "Title", L["Demo:DividerWithLabel"].Value);
            page.AddComponentParameter(34, "SourceCode", withLabelCode);
            page.AddAttribute(35, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbText>(36);
                example.AddAttribute(37, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(38, L["Demo:DividerFirstPart"].Value);
                }));
                example.CloseComponent();
                example.AddMarkupContent(39, "\n            ");
                example.OpenComponent<SbDivider>(40);
                // Passing ChildContent to the divider gives it a label; the label is the localized
                // value of the Demo:DividerOr key rather than the literal in the snippet.
                example.AddAttribute(41, "ChildContent", (RenderFragment)(label =>
                {
                    label.AddContent(42, L["Demo:DividerOr"].Value);
                }));
                example.CloseComponent();
                example.AddMarkupContent(43, "\n            ");
                example.OpenComponent<SbText>(44);
                example.AddAttribute(45, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(46, L["Demo:DividerSecondPart"].Value);
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(47, "\n\n    ");

            // Label alignment
            page.OpenComponent<DemoSection>(48);
            page.AddComponentParameter(49, "Title", L["Demo:DividerLabelAlignment"].Value);
            page.AddComponentParameter(50, "SourceCode", labelAlignCode);
            page.AddAttribute(51, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbDivider>(52);
                // Start, Center and End are rendered in that order, one divider each, so all three
                // placements can be compared.
                example.AddComponentParameter(53, "LabelAlign", SbAlign.Start);
                example.AddAttribute(54, "ChildContent", (RenderFragment)(label =>
                {
                    label.AddContent(55, L["Demo:DividerStart"].Value);
                }));
                example.CloseComponent();
                example.AddMarkupContent(56, "\n            ");
                example.OpenComponent<SbDivider>(57);
                example.AddComponentParameter(58, "LabelAlign", SbAlign.Center);
                example.AddAttribute(59, "ChildContent", (RenderFragment)(label =>
                {
                    label.AddContent(60, L["Demo:DividerCenter"].Value);
                }));
                example.CloseComponent();
                example.AddMarkupContent(61, "\n            ");
                example.OpenComponent<SbDivider>(62);
                example.AddComponentParameter(63, "LabelAlign", SbAlign.End);
                example.AddAttribute(64, "ChildContent", (RenderFragment)(label =>
                {
                    label.AddContent(65, L["Demo:DividerEnd"].Value);
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(66, "\n\n    ");

            // Vertical
            page.OpenComponent<DemoSection>(67);
            page.AddComponentParameter(68, "Title", L["Demo:DividerVertical"].Value);
            page.AddComponentParameter(69, "SourceCode", verticalCode);
            page.AddAttribute(70, "ExampleContent", (RenderFragment)(example =>
            {
                // A plain div rather than a component, so the style string goes straight to the
                // DOM; it must be closed with CloseElement after its last child, not with
                // CloseComponent.
                example.OpenElement(71, "div");
                // The flex row places the texts and vertical dividers side by side with 16px gaps,
                // centred within a fixed 80px height; whitespace-only text between them is not
                // laid out as a flex item, so it adds no space.
                example.AddAttribute(72, "style", "display: flex; height: 80px; align-items: center; gap: 16px;");
                example.OpenComponent<SbText>(73);
                example.AddAttribute(74, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(75, L["Demo:DividerLeft"].Value);
                }));
                example.CloseComponent();
                example.AddMarkupContent(76, "\n                ");
                example.OpenComponent<SbDivider>(77);
                // Orientation is set on each divider; the two vertical dividers split the row into
                // three parts.
                example.AddComponentParameter(78, "Orientation", SbOrientation.Vertical);
                example.CloseComponent();
                example.AddMarkupContent(79, "\n                ");
                example.OpenComponent<SbText>(80);
                example.AddAttribute(81, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(82, L["Demo:DividerMiddle"].Value);
                }));
                example.CloseComponent();
                example.AddMarkupContent(83, "\n                ");
                example.OpenComponent<SbDivider>(84);
                example.AddComponentParameter(85, "Orientation", SbOrientation.Vertical);
                example.CloseComponent();
                example.AddMarkupContent(86, "\n                ");
                example.OpenComponent<SbText>(87);
                example.AddAttribute(88, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(89, L["Demo:DividerRight"].Value);
                }));
                example.CloseComponent();
                // Closes the div; every component inside it was closed first.
                example.CloseElement();
            }));
            page.CloseComponent();
            page.AddMarkupContent(90, "\n\n    ");

            // Toolbar
            page.OpenComponent<DemoSection>(91);
            page.AddComponentParameter(92, "Title", L["Demo:DividerToolbar"].Value);
            page.AddComponentParameter(93, "SourceCode", toolbarCode);
            page.AddAttribute(94, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenElement(95, "div");
                // Padding, background and radius appear here but not in the snippet. The two var()
                // values resolve only if a stylesheet defines those custom properties; otherwise,
                // with no fallback given, background and border radius fall back to their initial
                // values.
                example.AddAttribute(96, "style", "display: flex; gap: 8px; align-items: center; padding: 8px; background: var(--sb-color-neutral-100); border-radius: var(--sb-radius-md);");

                // The buttons are given no click handlers, so they only show how dividers sit
                // between groups of controls.
                example.OpenComponent<SbIconButton>(97);
                // Accessibility labels are literal English strings, not localizer lookups, so they
                // stay the same in every language.
                example.AddComponentParameter(98, "AriaLabel", "Bold");
                // The button and its icon are both set to Small; each of the eight buttons repeats
                // this pair of settings.
                example.AddComponentParameter(99, "Size", SbSize.Small);
                example.AddAttribute(100, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(101);
                    button.AddComponentParameter(102, "Name", "bold");
                    button.AddComponentParameter(103, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();
                example.AddMarkupContent(104, "\n                ");

                example.OpenComponent<SbIconButton>(105);
                example.AddComponentParameter(106, "AriaLabel", "Italic");
                example.AddComponentParameter(107, "Size", SbSize.Small);
                example.AddAttribute(108, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(109);
                    button.AddComponentParameter(110, "Name", "italic");
                    button.AddComponentParameter(111, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();
                example.AddMarkupContent(112, "\n                ");

                example.OpenComponent<SbIconButton>(113);
                example.AddComponentParameter(114, "AriaLabel", "Underline");
                example.AddComponentParameter(115, "Size", SbSize.Small);
                example.AddAttribute(116, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(117);
                    button.AddComponentParameter(118, "Name", "underline");
                    button.AddComponentParameter(119, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();
                example.AddMarkupContent(120, "\n                ");

                // The two vertical dividers split the toolbar into three groups: three text-style
                // buttons, three alignment buttons and two list buttons.
                example.OpenComponent<SbDivider>(121);
                example.AddComponentParameter(122, "Orientation", SbOrientation.Vertical);
                example.CloseComponent();
                example.AddMarkupContent(123, "\n                ");

                example.OpenComponent<SbIconButton>(124);
                example.AddComponentParameter(125, "AriaLabel", "Align left");
                example.AddComponentParameter(126, "Size", SbSize.Small);
                example.AddAttribute(127, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(128);
                    button.AddComponentParameter(129, "Name", "align-left");
                    button.AddComponentParameter(130, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();
                example.AddMarkupContent(131, "\n                ");

                example.OpenComponent<SbIconButton>(132);
                example.AddComponentParameter(133, "AriaLabel", "Align center");
                example.AddComponentParameter(134, "Size", SbSize.Small);
                example.AddAttribute(135, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(136);
                    button.AddComponentParameter(137, "Name", "align-center");
                    button.AddComponentParameter(138, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();
                example.AddMarkupContent(139, "\n                ");

                example.OpenComponent<SbIconButton>(140);
                example.AddComponentParameter(141, "AriaLabel", "Align right");
                example.AddComponentParameter(142, "Size", SbSize.Small);
                example.AddAttribute(143, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(144);
                    button.AddComponentParameter(145, "Name", "align-right");
                    button.AddComponentParameter(146, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();
                example.AddMarkupContent(147, "\n                ");

                example.OpenComponent<SbDivider>(148);
                example.AddComponentParameter(149, "Orientation", SbOrientation.Vertical);
                example.CloseComponent();
                example.AddMarkupContent(150, "\n                ");

                example.OpenComponent<SbIconButton>(151);
                example.AddComponentParameter(152, "AriaLabel", "List");
                example.AddComponentParameter(153, "Size", SbSize.Small);
                example.AddAttribute(154, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(155);
                    button.AddComponentParameter(156, "Name", "list");
                    button.AddComponentParameter(157, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();
                example.AddMarkupContent(158, "\n                ");

                example.OpenComponent<SbIconButton>(159);
                example.AddComponentParameter(160, "AriaLabel", "Ordered list");
                example.AddComponentParameter(161, "Size", SbSize.Small);
                example.AddAttribute(162, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<SbIcon>(163);
                    button.AddComponentParameter(164, "Name", "list-ordered");
                    button.AddComponentParameter(165, "Size", SbSize.Small);
                    button.CloseComponent();
                }));
                example.CloseComponent();

                // Closes the toolbar div after its last button.
                example.CloseElement();
            }));
            page.CloseComponent();
            page.AddMarkupContent(166, "\n\n    ");

            // The closing divider separates the examples from the documentation viewer.
            page.OpenComponent<SbDivider>(167);
            page.CloseComponent();
            page.AddMarkupContent(168, "\n\n    ");

            page.OpenComponent<DocViewer>(169);
            // DocName is the component's type name as a plain string and is not passed through the
            // localizer.
            page.AddComponentParameter(170, "DocName", "SbDivider");
            page.CloseComponent();
        }));
        // Closes DemoLayout; PageTitle was already closed, so the outer builder ends balanced.
        builder.CloseComponent();
    }
}
