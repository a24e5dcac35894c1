/*
 * Render-only tests for the typography, layout and surface pages. No events are fired. Each test
 * renders one page and checks the CSS classes and inline styles that the components derive from
 * their parameters, reading examples by section title.
 */
using Bunit;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Typography, layout and surface pages: each page's main example, and the rules under it.</summary>
public class LayoutPagesTests
{
    [Fact]
    public void Text_page_aligns_text_and_colors_it()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TextPage>();

        // Each paragraph in the Alignment cards must carry exactly one sb-text-align- class,
        // because Single throws on none or several. Their order must be start, center, end.
        var aligned = cut.Section("Alignment").QuerySelectorAll(".sb-card p.sb-text");
        Assert.Equal(new[] { "sb-text-align-start", "sb-text-align-center", "sb-text-align-end" },
            aligned.Select(p => p.ClassList.Single(c => c.StartsWith("sb-text-align-"))));
        Assert.NotNull(cut.Section("Colors").QuerySelector("p.sb-color-danger"));
    }

    [Fact]
    public void Typography_page_renders_nested_text_inline()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TypographyPage>();

        // Only a paragraph that is a direct child of the example is matched. Nested text inside it
        // must render as inline spans, not as further paragraphs.
        var rich = cut.Section("Rich text").QuerySelector(".demo-section__example > p.sb-text--size-lg")!;
        Assert.Equal(new[] { "bold phrase", "inline span" }, rich.QuerySelectorAll("span.sb-text").Select(s => s.TextContent));
        Assert.NotNull(rich.QuerySelector("span.sb-weight-bold"));
        // The Headings example renders seven .sb-heading elements.
        Assert.Equal(7, cut.Section("Headings").QuerySelectorAll(".demo-section__example .sb-heading").Length);
    }

    [Fact]
    public void Divider_page_places_labels_and_stands_dividers_upright()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DividerPage>();

        // Label text is trimmed before comparing, and the end-aligned label is marked with its own
        // modifier class.
        Assert.Equal(new[] { "Start", "Center", "End" },
            cut.Section("Label alignment").QuerySelectorAll(".sb-divider--label").Select(d => d.TextContent.Trim()));
        Assert.NotNull(cut.Section("Label alignment").QuerySelector(".sb-divider--label-end"));
        // Exactly two vertical dividers stand in the Vertical divider section.
        Assert.Equal(2, cut.Section("Vertical divider").QuerySelectorAll(".sb-divider--vertical").Length);
    }

    [Fact]
    public void Stack_page_lays_out_rows_columns_and_alignments()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<StackPage>();

        Assert.NotNull(cut.Section("Horizontal").QuerySelector(".sb-stack--row"));
        Assert.NotNull(cut.Section("Vertical").QuerySelector(".sb-stack--column"));
        Assert.NotNull(cut.Section("Alignment").QuerySelector(".sb-stack.sb-align-end"));
        Assert.NotNull(cut.Section("Justify").QuerySelector(".sb-stack.sb-justify-spacebetween"));
        // A gap size is rendered as a multiple of the base space unit. Size 6 becomes
        // calc(var(--sb-space-1) * 6).
        Assert.Contains("calc(var(--sb-space-1) * 6)", cut.Section("Gap sizes").InnerHtml);
        Assert.NotNull(cut.Section("Wrap").QuerySelector(".sb-stack--wrap"));
    }

    [Fact]
    public void Grid_page_sets_columns_per_breakpoint_and_spans()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<GridPage>();

        var responsive = cut.Section("Responsive columns").QuerySelector(".sb-grid")!;
        // The class list is compared whole and in order. Setting columns for sm, md and lg adds
        // one modifier class each.
        Assert.Equal(new[] { "sb-grid", "sb-grid--sm", "sb-grid--md", "sb-grid--lg" }, responsive.ClassList);
        // The per-breakpoint column counts travel as CSS variables: 1 at base, 2 at sm, 3 at md
        // and 4 at lg.
        Assert.Contains("--sb-cols-base: 1; --sb-cols-sm: 2; --sb-cols-md: 3; --sb-cols-lg: 4;", responsive.GetAttribute("style"));
        // The first item in Column spans spans all 12 columns at the base breakpoint.
        Assert.Contains("--sb-span-base: 12;", cut.Section("Column spans").QuerySelector(".sb-grid-item")!.GetAttribute("style"));
        var gaps = cut.Section("Different row and column gaps").QuerySelector(".sb-grid")!.GetAttribute("style");
        // Separate row and column gaps become two calc expressions, 2 units between columns and 8
        // between rows.
        Assert.Contains("column-gap: calc(var(--sb-space-1) * 2); row-gap: calc(var(--sb-space-1) * 8);", gaps);
    }

    [Fact]
    public void Container_page_limits_widths_and_drops_gutters()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ContainerPage>();

        Assert.NotNull(cut.Section("Small").QuerySelector(".sb-container--sm"));
        Assert.NotNull(cut.Section("Fluid").QuerySelector(".sb-container--fluid"));
        Assert.NotNull(cut.Section("Without gutters").QuerySelector(".sb-container--no-gutters"));
    }

    [Fact]
    public void Spacer_page_spaces_by_size_and_grows()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SpacerPage>();

        // Each spacer's style is collected. Sizes 1 and 8 each produce a square spacer whose width
        // and height use the same space variable.
        var sizes = cut.Section("Sizes").QuerySelectorAll(".sb-spacer").Select(s => s.GetAttribute("style")).ToList();
        Assert.Contains("width: var(--sb-space-1); height: var(--sb-space-1);", sizes);
        Assert.Contains("width: var(--sb-space-8); height: var(--sb-space-8);", sizes);
        // A custom height is written through as given, here 3rem.
        Assert.Contains("height: 3rem;", cut.Section("Custom height").QuerySelector(".sb-spacer")!.GetAttribute("style"));
        Assert.NotNull(cut.Section("Growing spacer").QuerySelector(".sb-spacer--grow"));
    }

    [Fact]
    public void Surface_page_raises_six_elevations()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SurfacePage>();

        var surfaces = cut.Section("Elevation levels").QuerySelectorAll(".sb-surface");
        // The second class of each surface must name its elevation. Range(0, 6) yields 0 through
        // 5, so the six surfaces must run sb-elevation-0 to sb-elevation-5 in order.
        Assert.Equal(Enumerable.Range(0, 6).Select(i => "sb-elevation-" + i), surfaces.Select(s => s.ClassList[1]));
        // A custom background is applied as an inline style that refers to the theme's primary
        // color variable.
        Assert.Contains("background: var(--sb-color-primary);", cut.Section("Custom background").QuerySelector(".sb-surface")!.GetAttribute("style"));
        Assert.NotNull(cut.Section("Outlined").QuerySelector(".sb-surface--outlined"));
    }

    [Fact]
    public void Card_page_shows_header_footer_and_links_the_clickable_card()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<CardPage>();

        var card = cut.Section("With header and footer");
        Assert.Equal("Featured article", card.QuerySelector(".sb-card__header")!.TextContent.Trim());
        // The footer of the featured card holds exactly two buttons.
        Assert.Equal(2, card.QuerySelectorAll(".sb-card__footer button").Length);
        // A clickable card renders as an anchor element carrying the target href.
        Assert.Equal("/demo/velnenix", cut.Section("Clickable card").QuerySelector("a.sb-card")!.GetAttribute("href"));
    }

    [Fact]
    public void Stat_card_page_shows_trends_up_and_down()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<StatCardPage>();

        var trends = cut.Section("With trends");
        // The trend text joins an arrow with the signed percentage. Rising trends get the up class
        // and falling ones the down class.
        Assert.Equal("↑ +12.5%", trends.QuerySelector(".sb-stat-card__trend--up .sb-stat-card__trend-value")!.TextContent);
        Assert.Equal("↓ -5.3%", trends.QuerySelector(".sb-stat-card__trend--down .sb-stat-card__trend-value")!.TextContent);
        // Index 1 is the second card's value, which keeps its currency formatting.
        Assert.Equal("$45,678", trends.QuerySelectorAll(".sb-stat-card__value")[1].TextContent);
        // A card with no trend renders no trend element at all.
        Assert.Empty(cut.Section("Without a trend").QuerySelectorAll(".sb-stat-card__trend"));
    }

    [Fact]
    public void Empty_state_page_shows_title_description_and_action()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<EmptyStatePage>();

        var withAction = cut.Section("With an action");
        Assert.Equal("No projects yet", withAction.QuerySelector(".sb-empty-state__title")!.TextContent);
        Assert.Equal("Create project", withAction.QuerySelector(".sb-empty-state__actions button")!.TextContent.Trim());
        // The icon text is rendered as given inside the icon slot.
        Assert.Equal("🔍", cut.Section("With icon text").QuerySelector(".sb-empty-state__icon")!.TextContent);
    }
}
