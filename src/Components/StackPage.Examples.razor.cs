/*
 * Builds a demo page for a stack layout component by writing the render tree directly in C#.
 * BuildRenderTree emits the page title and a DemoLayout whose content comes from
 * BuildLayoutContent. That content is a heading, a description, six DemoSection blocks, and a
 * DocViewer. Each section pairs a live example fragment with a display string of equivalent
 * markup. The Render* helpers wrap their output in a region, so every call site reuses the same
 * inner sequence numbers starting at 0. Fragments created here run later, when the receiving
 * component renders them.
 */
namespace ValdeRa.VelneNix.Demo.Pages.Components;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

public partial class StackPage : ComponentBase
{
    /// <summary>
    /// Whitespace-only markup placed between sibling nodes, with deeper indents used further down:
    /// sections, then rows or cards, then inside a row, then between buttons.
    /// </summary>
    private const string SectionSpacing = "\n\n    ";
    private const string ItemSpacing = "\n                ";
    private const string RowSpacing = "\n                    ";
    private const string ButtonSpacing = "\n                        ";
    /// <summary>
    /// Inline style for example rows. The tall variant adds a fixed 80px height so a Small and a
    /// Large button placed side by side show visible differences between alignment values.
    /// </summary>
    private const string ExampleBoxStyle = "background: var(--sb-color-surface-variant); padding: var(--sb-space-2);";
    private const string TallExampleBoxStyle = "height: 80px; background: var(--sb-color-surface-variant); padding: var(--sb-space-2);";

    /// <summary>
    /// Display-only source strings passed to DemoSection as SourceCode; nothing parses them.
    /// Keeping them in step with the builder methods is manual: for example, wrapCode shows a Razor
    /// loop that BuildWrapExample implements as a C# for loop.
    /// </summary>
    private string horizontalCode = "<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\">\n    <SbCard Elevation=\"2\"><SbText>Item 1</SbText></SbCard>\n    <SbCard Elevation=\"2\"><SbText>Item 2</SbText></SbCard>\n    <SbCard Elevation=\"2\"><SbText>Item 3</SbText></SbCard>\n</SbStack>";

    private string verticalCode = "<SbStack Direction=\"SbStackDirection.Column\" Gap=\"3\">\n    <SbCard Elevation=\"2\"><SbText>Item 1</SbText></SbCard>\n    <SbCard Elevation=\"2\"><SbText>Item 2</SbText></SbCard>\n    <SbCard Elevation=\"2\"><SbText>Item 3</SbText></SbCard>\n</SbStack>";

    private string gapCode = "<SbStack Direction=\"SbStackDirection.Row\" Gap=\"1\">...</SbStack>\n<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\">...</SbStack>\n<SbStack Direction=\"SbStackDirection.Row\" Gap=\"6\">...</SbStack>";

    private string alignCode = "<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\" Align=\"SbAlign.Start\">...</SbStack>\n<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\" Align=\"SbAlign.Center\">...</SbStack>\n<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\" Align=\"SbAlign.End\">...</SbStack>";

    private string justifyCode = "<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\" Justify=\"SbJustify.Start\">...</SbStack>\n<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\" Justify=\"SbJustify.Center\">...</SbStack>\n<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\" Justify=\"SbJustify.SpaceBetween\">...</SbStack>";

    private string wrapCode = "<SbStack Direction=\"SbStackDirection.Row\" Gap=\"3\" Wrap=\"true\" style=\"max-width: 300px;\">\n    @for (int i = 1; i <= 8; i++)\n    {\n        <SbButton Variant=\"SbButtonVariant.Outline\">Item @i</SbButton>\n    }\n</SbStack>";

    /// <summary>
    /// Sequence numbers 0–5 belong to this method's frame. The number 2 inside the title lambda is
    /// written to the title's own child-content builder, so it does not collide.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The tab title is the page name and the demo name joined by " - ", both looked up by key
        // at render time.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder =>
            titleBuilder.AddContent(2, L["Menu:Demo:Stack"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");
        builder.OpenComponent<DemoLayout>(4);
        // The method group is converted to a RenderFragment, so BuildLayoutContent runs only when
        // DemoLayout renders its child content, not during this call.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each call site has its own fixed sequence number, because Blazor's diff relies on numbers
    /// being tied to code position. A new section must take a number not used elsewhere in this
    /// method. The numbers passed to RenderSection only identify the region, since its contents
    /// restart at 0.
    /// </summary>
    private void BuildLayoutContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(6);
        builder.AddComponentParameter(7, "Level", 1);
        builder.AddAttribute(8, "ChildContent", Text(L["Menu:Demo:Stack"].Value));
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\n    ");

        builder.OpenComponent<SbText>(11);
        builder.AddComponentParameter(12, "Color", SbColor.Secondary);
        builder.AddAttribute(13, "ChildContent", Text(L["Demo:StackDescription"].Value));
        builder.CloseComponent();
        builder.AddMarkupContent(15, SectionSpacing);

        builder.OpenComponent<SbDivider>(16);
        builder.CloseComponent();
        builder.AddMarkupContent(17, SectionSpacing);

        // CardStack builds the fragment now, but its body executes only when DemoSection renders
        // ExampleContent.
        RenderSection(builder, 18, L["Demo:StackHorizontal"].Value, horizontalCode, CardStack(SbStackDirection.Row));
        builder.AddMarkupContent(46, SectionSpacing);

        RenderSection(builder, 47, L["Demo:StackVertical"].Value, verticalCode, CardStack(SbStackDirection.Column));
        builder.AddMarkupContent(75, SectionSpacing);

        RenderSection(builder, 76, L["Demo:StackGapSizes"].Value, gapCode, BuildGapExample);
        builder.AddMarkupContent(160, SectionSpacing);

        RenderSection(builder, 161, L["Demo:StackAlignment"].Value, alignCode, BuildAlignExample);
        builder.AddMarkupContent(236, SectionSpacing);

        RenderSection(builder, 237, L["Demo:StackJustify"].Value, justifyCode, BuildJustifyExample);
        builder.AddMarkupContent(312, SectionSpacing);

        RenderSection(builder, 313, L["Demo:StackWrap"].Value, wrapCode, BuildWrapExample);
        builder.AddMarkupContent(328, SectionSpacing);

        builder.OpenComponent<SbDivider>(329);
        builder.CloseComponent();
        builder.AddMarkupContent(330, SectionSpacing);

        builder.OpenComponent<DocViewer>(331);
        builder.AddComponentParameter(332, "DocName", "SbStack");
        builder.CloseComponent();
    }

    /// <summary>
    /// An outer stack with gap 6 holds three labeled rows. Each row's gap equals the number
    /// formatted into its label: string.Format(gapLabel, 3) pairs with gap 3. If the localized
    /// value has no {0} placeholder, the number is silently dropped. A malformed format string
    /// makes string.Format throw a FormatException during rendering.
    /// </summary>
    private void BuildGapExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 6);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(rowsBuilder =>
        {
            // Looked up once per execution of this fragment and reused for all three labels.
            var gapLabel = L["Demo:StackGapValue"].Value;

            // Passing null for align, justify and style makes RenderExampleRow omit those
            // parameters, so SbStack keeps whatever defaults it has.
            RenderExampleRow(rowsBuilder, 0, string.Format(gapLabel, 1), 1, null, null, null,
                Buttons((SbSize.Small, "A"), (SbSize.Small, "B"), (SbSize.Small, "C")));
            rowsBuilder.AddMarkupContent(1, ItemSpacing);
            RenderExampleRow(rowsBuilder, 2, string.Format(gapLabel, 3), 3, null, null, null,
                Buttons((SbSize.Small, "A"), (SbSize.Small, "B"), (SbSize.Small, "C")));
            rowsBuilder.AddMarkupContent(3, ItemSpacing);
            RenderExampleRow(rowsBuilder, 4, string.Format(gapLabel, 6), 6, null, null, null,
                Buttons((SbSize.Small, "A"), (SbSize.Small, "B"), (SbSize.Small, "C")));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Each row places a Small and a Large button in a box of fixed height, so Start, Center and
    /// End produce distinguishable layouts. Every row uses gap 3 and sets only Align.
    /// </summary>
    private void BuildAlignExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(rowsBuilder =>
        {
            RenderExampleRow(rowsBuilder, 0, L["Demo:StackAlignStart"].Value, 3, SbAlign.Start, null, TallExampleBoxStyle,
                Buttons((SbSize.Small, "Short"), (SbSize.Large, "Tall")));
            rowsBuilder.AddMarkupContent(1, ItemSpacing);
            RenderExampleRow(rowsBuilder, 2, L["Demo:StackAlignCenter"].Value, 3, SbAlign.Center, null, TallExampleBoxStyle,
                Buttons((SbSize.Small, "Short"), (SbSize.Large, "Tall")));
            rowsBuilder.AddMarkupContent(3, ItemSpacing);
            RenderExampleRow(rowsBuilder, 4, L["Demo:StackAlignEnd"].Value, 3, SbAlign.End, null, TallExampleBoxStyle,
                Buttons((SbSize.Small, "Short"), (SbSize.Large, "Tall")));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Mirrors BuildAlignExample, but sets only Justify and uses the untall box style. Two small
    /// buttons leave free width in the row for Start, Center and SpaceBetween to distribute.
    /// </summary>
    private void BuildJustifyExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(rowsBuilder =>
        {
            RenderExampleRow(rowsBuilder, 0, L["Demo:StackJustifyStart"].Value, 3, null, SbJustify.Start, ExampleBoxStyle,
                Buttons((SbSize.Small, "A"), (SbSize.Small, "B")));
            rowsBuilder.AddMarkupContent(1, ItemSpacing);
            RenderExampleRow(rowsBuilder, 2, L["Demo:StackJustifyCenter"].Value, 3, null, SbJustify.Center, ExampleBoxStyle,
                Buttons((SbSize.Small, "A"), (SbSize.Small, "B")));
            rowsBuilder.AddMarkupContent(3, ItemSpacing);
            RenderExampleRow(rowsBuilder, 4, L["Demo:StackJustifySpaceBetween"].Value, 3, null, SbJustify.SpaceBetween, ExampleBoxStyle,
                Buttons((SbSize.Small, "A"), (SbSize.Small, "B")));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Eight outline buttons in a row stack with Wrap on and max-width 300px, so the buttons cannot
    /// fit on one line and must break onto further lines.
    /// </summary>
    private void BuildWrapExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Direction", SbStackDirection.Row);
        builder.AddComponentParameter(2, "Gap", 3);
        builder.AddComponentParameter(3, "Wrap", true);
        builder.AddComponentParameter(4, "Style", "max-width: 300px;");
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(itemsBuilder =>
        {
            for (int i = 1; i <= 8; i++)
            {
                // The for loop's i is a single variable shared by all iterations, and the child
                // fragments run after the loop has finished. Without this copy, every button would
                // read i at its final value, 9, and show "Item 9".
                var item = i;
                // Sequence numbers 0–2 repeat on every iteration because they mark one code
                // position. The buttons have no keys, so the diff matches them by order.
                itemsBuilder.OpenComponent<SbButton>(0);
                itemsBuilder.AddComponentParameter(1, "Variant", SbButtonVariant.Outline);
                itemsBuilder.AddAttribute(2, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    textBuilder.AddContent(0, "Item ");
                    textBuilder.AddContent(1, item);
                }));
                itemsBuilder.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps a string in a fragment that writes it as text content at sequence 0. The string is
    /// captured by the closure.
    /// </summary>
    private static RenderFragment Text(string text) => builder => builder.AddContent(0, text);

    /// <summary>
    /// Static, so the returned fragment captures only the direction. The result is three
    /// elevation-2 cards in a stack with gap 3. The vertical and horizontal sections differ only in
    /// this argument.
    /// </summary>
    private static RenderFragment CardStack(SbStackDirection direction) => builder =>
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Direction", direction);
        builder.AddComponentParameter(2, "Gap", 3);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(cardsBuilder =>
        {
            RenderCard(cardsBuilder, 0, "Item 1");
            cardsBuilder.AddMarkupContent(1, ItemSpacing);
            RenderCard(cardsBuilder, 2, "Item 2");
            cardsBuilder.AddMarkupContent(3, ItemSpacing);
            RenderCard(cardsBuilder, 4, "Item 3");
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Writes a separator before every button except the first, so n buttons yield n−1 separators.
    /// Three buttons produce button, space, button, space, button. An empty array renders nothing.
    /// Sequence 0 and 1 repeat per iteration, and RenderButton's region keeps the button's inner
    /// numbers apart from the separator's.
    /// </summary>
    private static RenderFragment Buttons(params (SbSize Size, string Text)[] buttons) => builder =>
    {
        for (var index = 0; index < buttons.Length; index++)
        {
            if (index > 0)
            {
                builder.AddMarkupContent(0, ButtonSpacing);
            }

            RenderButton(builder, 1, buttons[index].Size, buttons[index].Text);
        }
    };

    /// <summary>
    /// The region at the caller's sequence gives this section a stable identity in the parent.
    /// Inside the region, numbering restarts at 0, which is why every section call can use the same
    /// numbers 0–3.
    /// </summary>
    private static void RenderSection(RenderTreeBuilder builder, int sequence, string title, string sourceCode, RenderFragment example)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        builder.AddAttribute(3, "ExampleContent", example);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Region-wrapped like the other helpers. The text goes through SbText inside the card's child
    /// content, not directly into the card.
    /// </summary>
    private static void RenderCard(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbCard>(0);
        builder.AddComponentParameter(1, "Elevation", 2);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<SbText>(0);
            cardBuilder.AddAttribute(1, "ChildContent", Text(text));
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Only Size and the label are set; any other button parameters are left to SbButton's
    /// defaults.
    /// </summary>
    private static void RenderButton(RenderTreeBuilder builder, int sequence, SbSize size, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbButton>(0);
        builder.AddComponentParameter(1, "Size", size);
        builder.AddAttribute(2, "ChildContent", Text(text));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders a div holding a caption label, whitespace, and then a row-direction SbStack whose
    /// children are the given content.
    /// </summary>
    private static void RenderExampleRow(RenderTreeBuilder builder, int sequence, string label, int gap, SbAlign? align, SbJustify? justify, string style, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");

        builder.OpenComponent<SbText>(1);
        builder.AddComponentParameter(2, "Variant", SbTextVariant.Caption);
        builder.AddComponentParameter(3, "Class", "mb-2");
        builder.AddAttribute(4, "ChildContent", Text(label));
        builder.CloseComponent();
        builder.AddMarkupContent(5, RowSpacing);

        builder.OpenComponent<SbStack>(6);
        builder.AddComponentParameter(7, "Direction", SbStackDirection.Row);
        builder.AddComponentParameter(8, "Gap", gap);
        // Optional parameters keep fixed sequence numbers 9, 10 and 11 whether or not they are
        // emitted. Skipping one therefore never shifts the numbers of the others, which the diff
        // depends on.
        if (align.HasValue)
        {
            builder.AddComponentParameter(9, "Align", align.Value);
        }

        if (justify.HasValue)
        {
            builder.AddComponentParameter(10, "Justify", justify.Value);
        }

        // Only null omits the parameter; an empty string is still passed through as Style.
        if (style != null)
        {
            builder.AddComponentParameter(11, "Style", style);
        }

        // The caller's fragment, such as one from Buttons, becomes the inner stack's children and
        // runs when SbStack renders.
        builder.AddAttribute(12, "ChildContent", content);
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseRegion();
    }
}
