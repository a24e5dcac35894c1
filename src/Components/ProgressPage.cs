/*
 * Renders the progress demo page at /demo/velnenix/progress by building the render tree by hand
 * instead of from markup. BuildRenderTree first sets the browser title, then fills a DemoLayout
 * with a heading, a muted description and six DemoSection blocks. Each section pairs a constant
 * code listing with a live example built in a nested RenderFragment. All visible text comes from
 * the injected localizer at render time. The page ends with a DocViewer given the name SbProgress.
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

[Route("/demo/velnenix/progress")]
public partial class ProgressPage : ComponentBase
{
    /// <summary>
    /// Filled by dependency injection before the first render; the default! initializer only quiets
    /// the nullable warning, so the property must not be read in a constructor. Every title and
    /// section label below is a lookup by key, so renaming a key in the resource means changing it
    /// here too.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Text shown as a section's source listing. It is passed to DemoSection as a plain string and
    /// never parsed, so the live example is built separately and the listing and the example must
    /// be edited separately.
    /// </summary>
    private const string linearCode =
        """
        <SbProgress Value="25" />
        <SbProgress Value="50" />
        <SbProgress Value="100" />
        """;

    /// <summary>
    /// Raw string literal: the indentation before the closing quotes is removed from every line, so
    /// each snippet starts at column zero.
    /// </summary>
    private const string labelCode =
        """
        <SbProgress Value="35" ShowLabel="true" />
        """;

    private const string colorsCode =
        """
        <SbProgress Value="60" Color="SbColor.Success" />
        <SbProgress Value="60" Color="SbColor.Warning" />
        """;

    private const string indeterminateCode =
        """
        <SbProgress Indeterminate="true" />
        """;

    private const string circularCode =
        """
        <SbProgress Type="SbProgressType.Circular" Value="25" />
        <SbProgress Type="SbProgressType.Circular" Value="50" ShowLabel="true" />
        """;

    private const string sizesCode =
        """
        <SbProgress Type="SbProgressType.Circular" Value="70" Size="SbSize.Sm" />
        <SbProgress Type="SbProgressType.Circular" Value="70" Size="SbSize.Lg" />
        """;

    /// <summary>
    /// Called by the renderer each time the component renders; it records frames into builder
    /// rather than writing HTML. Sequence numbers are fixed literals that rise in source order,
    /// even inside nested lambdas, so the diff can pair each frame with the same frame from the
    /// previous render. Computing them in a loop or reusing one number for two positions would make
    /// the diff treat unchanged elements as replaced.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle writes into the document head, which only takes effect when the app renders a
        // HeadOutlet.
        builder.OpenComponent<PageTitle>(0);
        // Child content is passed as a RenderFragment attribute named ChildContent; the lambda
        // runs later, when PageTitle renders, so the localizer lookups inside happen then.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            // If the two keys resolve to Progress and VelneNix Demo, the title reads Progress -
            // VelneNix Demo.
            title.AddContent(2, L["Menu:Demo:Progress"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        // Whitespace markup only reproduces the text nodes that spacing between tags would
        // produce; it carries no content.
        builder.AddMarkupContent(3, "\n\n");

        // Everything else goes inside DemoLayout's ChildContent, so the layout supplies the frame
        // around the sections.
        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(page =>
        {
            page.OpenComponent<SbHeading>(6);
            // Level 1 makes this the page's top heading; it reuses the key from the title's first
            // part, so both change together.
            page.AddComponentParameter(7, "Level", 1);
            page.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:Progress"].Value);
            }));
            page.CloseComponent();
            page.AddMarkupContent(10, "\n    ");

            page.OpenComponent<SbText>(11);
            page.AddComponentParameter(12, "Color", SbColor.Muted);
            page.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, L["Demo:ProgressDescription"].Value);
            }));
            page.CloseComponent();
            page.AddMarkupContent(15, "\n\n    ");

            page.OpenComponent<SbDivider>(16);
            page.CloseComponent();
            page.AddMarkupContent(17, "\n\n    ");

            // Each DemoSection gets three parameters: a localized Title, the SourceCode string and
            // an ExampleContent fragment holding the live components.
            page.OpenComponent<DemoSection>(18);
            page.AddComponentParameter(19, "Title", L["Demo:ProgressLinear"].Value);
            page.AddComponentParameter(20, "SourceCode", linearCode);
            page.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(22);
                // A vertical stack with Gap 4 spaces the bars; the markup strings between bars add
                // only whitespace text nodes.
                example.AddComponentParameter(23, "Gap", 4);
                example.AddAttribute(24, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbProgress>(25);
                    // The d suffix boxes the number as a double; Blazor sets parameters by casting
                    // the boxed object, so a boxed int would not fit a double-typed parameter and
                    // would throw when assigned.
                    stack.AddComponentParameter(26, "Value", 25d);
                    stack.CloseComponent();
                    stack.AddMarkupContent(27, "\n                ");
                    stack.OpenComponent<SbProgress>(28);
                    stack.AddComponentParameter(29, "Value", 50d);
                    stack.CloseComponent();
                    stack.AddMarkupContent(30, "\n                ");
                    stack.OpenComponent<SbProgress>(31);
                    stack.AddComponentParameter(32, "Value", 75d);
                    stack.CloseComponent();
                    stack.AddMarkupContent(33, "\n                ");
                    stack.OpenComponent<SbProgress>(34);
                    stack.AddComponentParameter(35, "Value", 100d);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(36, "\n\n    ");

            page.OpenComponent<DemoSection>(37);
            page.AddComponentParameter(38, "Title", L["Demo:WithLabel"].Value);
            page.AddComponentParameter(39, "SourceCode", labelCode);
            page.AddAttribute(40, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(41);
                example.AddComponentParameter(42, "Gap", 4);
                example.AddAttribute(43, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbProgress>(44);
                    stack.AddComponentParameter(45, "Value", 35d);
                    // ShowLabel is set on each bar individually; nothing is inherited from the
                    // stack, so a bar left without it renders without its label.
                    stack.AddComponentParameter(46, "ShowLabel", true);
                    stack.CloseComponent();
                    stack.AddMarkupContent(47, "\n                ");
                    stack.OpenComponent<SbProgress>(48);
                    stack.AddComponentParameter(49, "Value", 70d);
                    stack.AddComponentParameter(50, "ShowLabel", true);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(51, "\n\n    ");

            page.OpenComponent<DemoSection>(52);
            page.AddComponentParameter(53, "Title", L["Demo:ProgressColors"].Value);
            page.AddComponentParameter(54, "SourceCode", colorsCode);
            page.AddAttribute(55, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(56);
                example.AddComponentParameter(57, "Gap", 4);
                example.AddAttribute(58, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbProgress>(59);
                    stack.AddComponentParameter(60, "Value", 60d);
                    // All four bars share Value 60, so only Color differs between them.
                    stack.AddComponentParameter(61, "Color", SbColor.Primary);
                    stack.CloseComponent();
                    stack.AddMarkupContent(62, "\n                ");
                    stack.OpenComponent<SbProgress>(63);
                    stack.AddComponentParameter(64, "Value", 60d);
                    stack.AddComponentParameter(65, "Color", SbColor.Success);
                    stack.CloseComponent();
                    stack.AddMarkupContent(66, "\n                ");
                    stack.OpenComponent<SbProgress>(67);
                    stack.AddComponentParameter(68, "Value", 60d);
                    stack.AddComponentParameter(69, "Color", SbColor.Warning);
                    stack.CloseComponent();
                    stack.AddMarkupContent(70, "\n                ");
                    stack.OpenComponent<SbProgress>(71);
                    stack.AddComponentParameter(72, "Value", 60d);
                    stack.AddComponentParameter(73, "Color", SbColor.Danger);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(74, "\n\n    ");

            page.OpenComponent<DemoSection>(75);
            page.AddComponentParameter(76, "Title", L["Demo:ProgressIndeterminate"].Value);
            page.AddComponentParameter(77, "SourceCode", indeterminateCode);
            page.AddAttribute(78, "ExampleContent", (RenderFragment)(example =>
            {
                // A single bar with Indeterminate set and no Value, placed directly in
                // ExampleContent with no stack around it.
                example.OpenComponent<SbProgress>(79);
                example.AddComponentParameter(80, "Indeterminate", true);
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(81, "\n\n    ");

            page.OpenComponent<DemoSection>(82);
            page.AddComponentParameter(83, "Title", L["Demo:ProgressCircular"].Value);
            page.AddComponentParameter(84, "SourceCode", circularCode);
            page.AddAttribute(85, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(86);
                // Row direction lays the circles side by side, unlike the vertical stacks in the
                // earlier sections.
                example.AddComponentParameter(87, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(88, "Gap", 4);
                example.AddAttribute(89, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbProgress>(90);
                    stack.AddComponentParameter(91, "Type", SbProgressType.Circular);
                    stack.AddComponentParameter(92, "Value", 25d);
                    stack.CloseComponent();
                    stack.AddMarkupContent(93, "\n                ");
                    stack.OpenComponent<SbProgress>(94);
                    stack.AddComponentParameter(95, "Type", SbProgressType.Circular);
                    stack.AddComponentParameter(96, "Value", 50d);
                    stack.AddComponentParameter(97, "ShowLabel", true);
                    stack.CloseComponent();
                    stack.AddMarkupContent(98, "\n                ");
                    stack.OpenComponent<SbProgress>(99);
                    stack.AddComponentParameter(100, "Type", SbProgressType.Circular);
                    stack.AddComponentParameter(101, "Value", 75d);
                    stack.AddComponentParameter(102, "ShowLabel", true);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(103, "\n\n    ");

            page.OpenComponent<DemoSection>(104);
            page.AddComponentParameter(105, "Title", L["Demo:ProgressCircularSizes"].Value);
            page.AddComponentParameter(106, "SourceCode", sizesCode);
            page.AddAttribute(107, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(108);
                example.AddComponentParameter(109, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(110, "Gap", 4);
                // This is the only stack given an alignment, since its three circles differ in
                // size.
                example.AddComponentParameter(111, "Align", SbAlign.Center);
                example.AddAttribute(112, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbProgress>(113);
                    stack.AddComponentParameter(114, "Type", SbProgressType.Circular);
                    // Value and ShowLabel stay the same across Sm, Md and Lg, so only Size changes
                    // between the three.
                    stack.AddComponentParameter(115, "Value", 70d);
                    stack.AddComponentParameter(116, "Size", SbSize.Sm);
                    stack.AddComponentParameter(117, "ShowLabel", true);
                    stack.CloseComponent();
                    stack.AddMarkupContent(118, "\n                ");
                    stack.OpenComponent<SbProgress>(119);
                    stack.AddComponentParameter(120, "Type", SbProgressType.Circular);
                    stack.AddComponentParameter(121, "Value", 70d);
                    stack.AddComponentParameter(122, "Size", SbSize.Md);
                    stack.AddComponentParameter(123, "ShowLabel", true);
                    stack.CloseComponent();
                    stack.AddMarkupContent(124, "\n                ");
                    stack.OpenComponent<SbProgress>(125);
                    stack.AddComponentParameter(126, "Type", SbProgressType.Circular);
                    stack.AddComponentParameter(127, "Value", 70d);
                    stack.AddComponentParameter(128, "Size", SbSize.Lg);
                    stack.AddComponentParameter(129, "ShowLabel", true);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(130, "\n\n    ");

            // A second divider separates the example sections from the documentation block.
            page.OpenComponent<SbDivider>(131);
            page.CloseComponent();
            page.AddMarkupContent(132, "\n    ");

            page.OpenComponent<DocViewer>(133);
            // DocName is a plain string literal, so renaming the component does not update it.
            page.AddComponentParameter(134, "DocName", "SbProgress");
            page.CloseComponent();
        }));
        // Closes DemoLayout; every Open call must be matched by a Close in the same builder, or
        // the frame tree is left unbalanced.
        builder.CloseComponent();
    }
}
