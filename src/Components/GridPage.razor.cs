/*
 * Renders a routed demo page for the grid component by building the render tree in code rather
 * than from markup. The root render puts a localized page title and a layout, and the layout's
 * body lists seven demo sections followed by the component's reference documentation. Each section
 * pairs a title looked up by resource key, a source snippet shown verbatim as text, and a live
 * example fragment. Small static helpers (`GridItem`, `Card`, `TextBlock` and similar) each return
 * a `RenderFragment` and nest inside one another, so each example reads as a tree of calls. The
 * only instance state used is the injected localizer, so only members that read it are non-static.
 */
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/grid")]
public class GridPage : ComponentBase
{
    /// <summary>
    /// Set by the framework's injection before the first render, which is why the `null!`
    /// initializer never reaches a read; every visible heading, description and section title goes
    /// through this localizer.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;
    /// <summary>
    /// Snippets are display-only text handed to `DemoSection` as `SourceCode`; they are never
    /// compiled or rendered as components, and the doubled quotes are verbatim-string escapes for a
    /// single quote.
    /// </summary>
    private const string basicCode = @"<SbGrid Columns=""3"" Gap=""4"">
    <SbGridItem>
        <SbCard Elevation=""2""><SbText>Item 1</SbText></SbCard>
    </SbGridItem>
    <SbGridItem>
        <SbCard Elevation=""2""><SbText>Item 2</SbText></SbCard>
    </SbGridItem>
    <SbGridItem>
        <SbCard Elevation=""2""><SbText>Item 3</SbText></SbCard>
    </SbGridItem>
</SbGrid>";

    private const string responsiveCode = @"<SbGrid Columns=""1"" ColumnsSm=""2"" ColumnsMd=""3"" ColumnsLg=""4"" Gap=""4"">
    <SbGridItem>
        <SbCard Elevation=""2""><SbText>Item 1</SbText></SbCard>
    </SbGridItem>
    <SbGridItem>
        <SbCard Elevation=""2""><SbText>Item 2</SbText></SbCard>
    </SbGridItem>
    <SbGridItem>
        <SbCard Elevation=""2""><SbText>Item 3</SbText></SbCard>
    </SbGridItem>
    <SbGridItem>
        <SbCard Elevation=""2""><SbText>Item 4</SbText></SbCard>
    </SbGridItem>
</SbGrid>";

    private const string spansCode = @"<SbGrid Columns=""12"" Gap=""4"">
    <SbGridItem Span=""12"">
        <SbCard Elevation=""2""><SbText>Span 12 (Full Width)</SbText></SbCard>
    </SbGridItem>
    <SbGridItem Span=""6"">
        <SbCard Elevation=""2""><SbText>Span 6 (Half)</SbText></SbCard>
    </SbGridItem>
    <SbGridItem Span=""6"">
        <SbCard Elevation=""2""><SbText>Span 6 (Half)</SbText></SbCard>
    </SbGridItem>
    <SbGridItem Span=""4"">
        <SbCard Elevation=""2""><SbText>Span 4</SbText></SbCard>
    </SbGridItem>
    <SbGridItem Span=""4"">
        <SbCard Elevation=""2""><SbText>Span 4</SbText></SbCard>
    </SbGridItem>
    <SbGridItem Span=""4"">
        <SbCard Elevation=""2""><SbText>Span 4</SbText></SbCard>
    </SbGridItem>
</SbGrid>";

    private const string responsiveSpansCode = @"<SbGrid Columns=""12"" Gap=""4"">
    <SbGridItem Span=""12"" SpanMd=""8"" SpanLg=""9"">
        <SbCard Elevation=""2"">
            <SbText>Main Content</SbText>
            <SbText Size=""SbSize.Sm"">Full on mobile, 8 cols on tablet, 9 on desktop</SbText>
        </SbCard>
    </SbGridItem>
    <SbGridItem Span=""12"" SpanMd=""4"" SpanLg=""3"">
        <SbCard Elevation=""2"">
            <SbText>Sidebar</SbText>
            <SbText Size=""SbSize.Sm"">Full on mobile, 4 cols on tablet, 3 on desktop</SbText>
        </SbCard>
    </SbGridItem>
</SbGrid>";

    private const string gapsCode = @"<SbGrid Columns=""3"" Gap=""2"">
    <SbGridItem><SbCard><SbText>Small gap</SbText></SbCard></SbGridItem>
    <!-- more items -->
</SbGrid>

<SbGrid Columns=""3"" Gap=""8"">
    <SbGridItem><SbCard><SbText>Large gap</SbText></SbCard></SbGridItem>
    <!-- more items -->
</SbGrid>";

    private const string differentGapsCode = @"<SbGrid Columns=""3"" RowGap=""8"" ColumnGap=""2"">
    <SbGridItem><SbCard><SbText>Large row gap</SbText></SbCard></SbGridItem>
    <SbGridItem><SbCard><SbText>Small column gap</SbText></SbCard></SbGridItem>
    <!-- more items -->
</SbGrid>";

    private const string dashboardCode = @"<SbGrid Columns=""12"" Gap=""4"">
    <SbGridItem Span=""12"">
        <SbCard Elevation=""2""><SbHeading Level=""2"">Dashboard Header</SbHeading></SbCard>
    </SbGridItem>
    
    <SbGridItem Span=""12"" SpanMd=""3"">
        <SbStatCard Label=""Total Sales"" Value=""24,567"" Prefix=""$"" />
    </SbGridItem>
    
    <SbGridItem Span=""12"" SpanMd=""8"">
        <SbCard Elevation=""2""><SbHeading Level=""3"">Recent Activity</SbHeading></SbCard>
    </SbGridItem>
    
    <SbGridItem Span=""12"" SpanMd=""4"">
        <SbCard Elevation=""2""><SbHeading Level=""3"">Quick Actions</SbHeading></SbCard>
    </SbGridItem>
</SbGrid>";

    /// <summary>
    /// Builds two sibling root frames: the page title fragment first, then `DemoLayout` wrapping
    /// the body. Sequence numbers here are fixed literals so the renderer can diff frames by call
    /// site across re-renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // Joins two localized values with " - " into one plain-text title; if a key is missing,
        // `IStringLocalizer` returns the key itself as the value, so the title still renders.
        builder.AddAttribute(1, "ChildContent", Text(L["Menu:Demo:Grid"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value));
        builder.CloseComponent();
        builder.OpenComponent<DemoLayout>(2);
        // The method group is cast to `RenderFragment` so the layout invokes `BuildContent`
        // lazily, during its own rendering, rather than here.
        builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Content order on the page follows the call order: heading, muted description, divider, the
    /// seven sections, another divider, then the docs viewer for the name "SbGrid".
    /// </summary>
    private void BuildContent(RenderTreeBuilder builder)
    {
        builder.AddContent(0, Heading(1, L["Menu:Demo:Grid"].Value));
        builder.AddContent(1, MutedText(L["Demo:GridDescription"].Value));
        builder.OpenComponent<SbDivider>(2);
        builder.CloseComponent();
        builder.AddContent(3, Section("Demo:GridBasic", basicCode, BasicExample));
        builder.AddContent(4, Section("Demo:GridResponsiveColumns", responsiveCode, ResponsiveExample));
        builder.AddContent(5, Section("Demo:GridColumnSpans", spansCode, SpansExample));
        builder.AddContent(6, Section("Demo:GridResponsiveSpans", responsiveSpansCode, ResponsiveSpansExample));
        builder.AddContent(7, Section("Demo:GridCustomGaps", gapsCode, GapsExample));
        builder.AddContent(8, Section("Demo:GridDifferentGaps", differentGapsCode, DifferentGapsExample));
        builder.AddContent(9, Section("Demo:GridDashboardLayout", dashboardCode, DashboardExample));
        builder.OpenComponent<SbDivider>(10);
        builder.CloseComponent();
        builder.OpenComponent<DocViewer>(11);
        builder.AddComponentParameter(12, "DocName", "SbGrid");
        builder.CloseComponent();
    }

    /// <summary>
    /// Returns a closure that captures its three arguments; the title is localized when the
    /// fragment runs, not when `Section` is called. `ExampleContent` goes through `AddAttribute`
    /// because it is a fragment, while the two strings are plain component parameters.
    /// </summary>
    private RenderFragment Section(string titleKey, string sourceCode, RenderFragment example) => builder =>
    {
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", L[titleKey].Value);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        builder.AddAttribute(3, "ExampleContent", example);
        builder.CloseComponent();
    };

    /// <summary>
    /// Six items in three columns give two full rows of three.
    /// </summary>
    private static void BasicExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbGrid>(0);
        builder.AddComponentParameter(1, "Columns", 3);
        builder.AddComponentParameter(2, "Gap", 4);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
        {
            // The loop reuses sequence number 4 for every item, which is the normal pattern for
            // repeated content: the diff matches items by position under the same call site.
            for (var i = 1; i <= 6; i++)
            {
                grid.AddContent(4, GridItem(Card(TextBlock($"Item {i}"))));
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Sets a column count per breakpoint (1, 2, 3, 4); with four items in total, the grid fills
    /// exactly one row at the largest count.
    /// </summary>
    private static void ResponsiveExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbGrid>(0);
        builder.AddComponentParameter(1, "Columns", 1);
        builder.AddComponentParameter(2, "ColumnsSm", 2);
        builder.AddComponentParameter(3, "ColumnsMd", 3);
        builder.AddComponentParameter(4, "ColumnsLg", 4);
        builder.AddComponentParameter(5, "Gap", 4);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(grid =>
        {
            // The first card carries the breakpoint explanation as four lines, so the loop below
            // starts at 2 to keep the numbering continuous up to four.
            grid.AddContent(7, GridItem(Card(card =>
            {
                card.AddContent(0, TextBlock("1 col on mobile"));
                card.AddContent(1, Hint("2 cols on tablet"));
                card.AddContent(2, Hint("3 cols on desktop"));
                card.AddContent(3, Hint("4 cols on large"));
            })));
            for (var i = 2; i <= 4; i++)
            {
                grid.AddContent(8, GridItem(Card(TextBlock($"Item {i}"))));
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Each row's spans add up to the 12 columns: 12; 6+6; 4+4+4; 3+9, giving four rows. The tuple
    /// array is captured by the child-content closure and read each time it renders.
    /// </summary>
    private static void SpansExample(RenderTreeBuilder builder)
    {
        var items = new (int Span, string Color, string Label)[]
        {
            (12, "primary", "Span 12 (Full Width)"),
            (6, "success", "Span 6 (Half)"),
            (6, "success", "Span 6 (Half)"),
            (4, "info", "Span 4"),
            (4, "info", "Span 4"),
            (4, "info", "Span 4"),
            (3, "warning", "Span 3"),
            (9, "secondary", "Span 9"),
        };

        builder.OpenComponent<SbGrid>(0);
        builder.AddComponentParameter(1, "Columns", 12);
        builder.AddComponentParameter(2, "Gap", 4);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
        {
            foreach (var item in items)
            {
                // The colour name is inserted into a CSS custom-property reference, e.g. "success"
                // becomes `background: var(--sb-color-success-100);`, which tints each card by
                // row.
                grid.AddContent(4, GridItem(Card(TextBlock(item.Label), $"background: var(--sb-color-{item.Color}-100);"), item.Span));
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Two items that both take all 12 columns at the base size, then split 8+4 at the medium span
    /// and 9+3 at the large span, so at each of those sizes they share one row.
    /// </summary>
    private static void ResponsiveSpansExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbGrid>(0);
        builder.AddComponentParameter(1, "Columns", 12);
        builder.AddComponentParameter(2, "Gap", 4);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
        {
            grid.AddContent(4, GridItem(Card(Stacked(StrongText("Main Content"), Hint("Full width on mobile, 8 cols on tablet, 9 cols on desktop"))), 12, 8, 9));
            grid.AddContent(5, GridItem(Card(Stacked(StrongText("Sidebar"), Hint("Full width on mobile, 4 cols on tablet, 3 cols on desktop"))), 12, 4, 3));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Kept as an instance method because `GapDemo` reads the localizer. The outer stack with gap 6
    /// separates the two small grids so their internal gaps can be compared.
    /// </summary>
    private void GapsExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 6);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
        {
            stack.AddContent(3, GapDemo(2));
            stack.AddContent(4, GapDemo(8));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The `div` wraps the label and its grid so they form one child of the surrounding stack. The
    /// gap value is passed to `string.Format` as argument 0 of the localized template, and the same
    /// number is used as the grid's `Gap`.
    /// </summary>
    private RenderFragment GapDemo(int gap) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.OpenComponent<SbText>(1);
        builder.AddComponentParameter(2, "Weight", SbFontWeight.Semibold);
        builder.AddComponentParameter(3, "Style", "margin-bottom: var(--sb-space-2);");
        builder.AddAttribute(4, "ChildContent", Text(string.Format(L["Demo:GridGapValue"].Value, gap)));
        builder.CloseComponent();
        builder.OpenComponent<SbGrid>(5);
        builder.AddComponentParameter(6, "Columns", 3);
        builder.AddComponentParameter(7, "Gap", gap);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(grid =>
        {
            for (var i = 1; i <= 3; i++)
            {
                grid.AddContent(9, GridItem(Card(TextBlock($"Item {i}"))));
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();
    };

    /// <summary>
    /// Sets `RowGap` and `ColumnGap` separately and passes no `Gap`; six items in three columns
    /// give two rows, so both spacings are visible.
    /// </summary>
    private static void DifferentGapsExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbGrid>(0);
        builder.AddComponentParameter(1, "Columns", 3);
        builder.AddComponentParameter(2, "RowGap", 8);
        builder.AddComponentParameter(3, "ColumnGap", 2);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(grid =>
        {
            grid.AddContent(5, GridItem(Card(TextBlock("Large row gap"))));
            grid.AddContent(6, GridItem(Card(TextBlock("Small column gap"))));
            for (var i = 3; i <= 6; i++)
            {
                grid.AddContent(7, GridItem(Card(TextBlock($"Item {i}"))));
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out a header at 12, four stat cards at 12 that drop to 3 each at the medium span (4×3 =
    /// 12, one row), then an 8+4 row of content and sidebar. Only `Span` and `SpanMd` are passed,
    /// so no `SpanLg` is set on any item.
    /// </summary>
    private static void DashboardExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbGrid>(0);
        builder.AddComponentParameter(1, "Columns", 12);
        builder.AddComponentParameter(2, "Gap", 4);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
        {
            grid.AddContent(4, GridItem(Card(Heading(2, "Dashboard Header"), "background: var(--sb-color-primary-50);"), 12));
            grid.AddContent(5, GridItem(StatCard("Total Sales", "24,567", 12.5, "dollar-sign", SbColor.Success, prefix: "$"), 12, 3));
            grid.AddContent(6, GridItem(StatCard("Orders", "1,234", 8.2, "shopping-cart", SbColor.Primary), 12, 3));
            grid.AddContent(7, GridItem(StatCard("Customers", "5,678", 15.3, "users", SbColor.Info), 12, 3));
            // The negative trend value is passed through as-is, and `%` is a suffix rather than a
            // prefix, unlike the sales card's `$`.
            grid.AddContent(8, GridItem(StatCard("Conversion", "3.4", -2.1, "trending-up", SbColor.Warning, suffix: "%"), 12, 3));
            grid.AddContent(9, GridItem(Card(Stacked(Heading(3, "Recent Activity"), MutedText("Main content area"))), 12, 8));
            grid.AddContent(10, GridItem(Card(Stacked(Heading(3, "Quick Actions"), MutedText("Sidebar content"))), 12, 4));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Base leaf helper: emits a plain text frame; every text-bearing helper below wraps its string
    /// with this.
    /// </summary>
    private static RenderFragment Text(string text) => builder => builder.AddContent(0, text);

    /// <summary>
    /// Emits two fragments one after the other with no wrapper element, so they become direct
    /// children of whatever opened around them.
    /// </summary>
    private static RenderFragment Stacked(RenderFragment first, RenderFragment second) => builder =>
    {
        builder.AddContent(0, first);
        builder.AddContent(1, second);
    };

    /// <summary>
    /// Each span parameter is added only when a value is given; when omitted, `SbGridItem` keeps
    /// its own default for that parameter. Skipping a frame still leaves the other sequence numbers
    /// constant, which the diff requires.
    /// </summary>
    private static RenderFragment GridItem(RenderFragment content, int? span = null, int? spanMd = null, int? spanLg = null) => builder =>
    {
        builder.OpenComponent<SbGridItem>(0);
        if (span.HasValue)
        {
            builder.AddComponentParameter(1, "Span", span.Value);
        }
        if (spanMd.HasValue)
        {
            builder.AddComponentParameter(2, "SpanMd", spanMd.Value);
        }
        if (spanLg.HasValue)
        {
            builder.AddComponentParameter(3, "SpanLg", spanLg.Value);
        }
        builder.AddAttribute(4, "ChildContent", content);
        builder.CloseComponent();
    };

    /// <summary>
    /// Every card gets elevation 2; an inline style is added only when non-null, so callers without
    /// a tint leave the card's `Style` parameter unset.
    /// </summary>
    private static RenderFragment Card(RenderFragment content, string? style = null) => builder =>
    {
        builder.OpenComponent<SbCard>(0);
        builder.AddComponentParameter(1, "Elevation", 2);
        if (style != null)
        {
            builder.AddComponentParameter(2, "Style", style);
        }
        builder.AddAttribute(3, "ChildContent", content);
        builder.CloseComponent();
    };

    /// <summary>
    /// `level` is passed straight to `SbHeading`'s `Level` parameter; callers here use 1 for the
    /// page heading and 2 or 3 inside the dashboard.
    /// </summary>
    private static RenderFragment Heading(int level, string text) => builder =>
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", level);
        builder.AddAttribute(2, "ChildContent", Text(text));
        builder.CloseComponent();
    };

    private static RenderFragment TextBlock(string text) => builder =>
    {
        builder.OpenComponent<SbText>(0);
        builder.AddAttribute(1, "ChildContent", Text(text));
        builder.CloseComponent();
    };

    /// <summary>
    /// Same as `TextBlock` plus semibold weight, used for the labels inside the responsive-span
    /// cards.
    /// </summary>
    private static RenderFragment StrongText(string text) => builder =>
    {
        builder.OpenComponent<SbText>(0);
        builder.AddComponentParameter(1, "Weight", SbFontWeight.Semibold);
        builder.AddAttribute(2, "ChildContent", Text(text));
        builder.CloseComponent();
    };

    private static RenderFragment MutedText(string text) => builder =>
    {
        builder.OpenComponent<SbText>(0);
        builder.AddComponentParameter(1, "Color", SbColor.Muted);
        builder.AddAttribute(2, "ChildContent", Text(text));
        builder.CloseComponent();
    };

    /// <summary>
    /// Combines small size with muted colour; used for secondary lines under a card's main text.
    /// </summary>
    private static RenderFragment Hint(string text) => builder =>
    {
        builder.OpenComponent<SbText>(0);
        builder.AddComponentParameter(1, "Size", SbSize.Sm);
        builder.AddComponentParameter(2, "Color", SbColor.Muted);
        builder.AddAttribute(3, "ChildContent", Text(text));
        builder.CloseComponent();
    };

    /// <summary>
    /// Prefix and suffix are set only when supplied, the trend label is the same fixed string for
    /// every card, and the icon is passed as a nested fragment. The icon fragment's sequence
    /// numbers are literals like every other frame here, so they stay the same on every render.
    /// </summary>
    private static RenderFragment StatCard(string label, string value, double trend, string icon, SbColor iconColor, string? prefix = null, string? suffix = null) => builder =>
    {
        builder.OpenComponent<SbStatCard>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "Value", value);
        if (prefix != null)
        {
            builder.AddComponentParameter(3, "Prefix", prefix);
        }
        if (suffix != null)
        {
            builder.AddComponentParameter(4, "Suffix", suffix);
        }
        builder.AddComponentParameter(5, "Trend", trend);
        builder.AddComponentParameter(6, "TrendLabel", "vs last month");
        builder.AddAttribute(7, "Icon", (RenderFragment)(iconBuilder =>
        {
            iconBuilder.OpenComponent<SbIcon>(8);
            iconBuilder.AddComponentParameter(9, "Name", icon);
            iconBuilder.AddComponentParameter(10, "Size", SbSize.Xl);
            iconBuilder.AddComponentParameter(11, "Color", iconColor);
            iconBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    };
}
