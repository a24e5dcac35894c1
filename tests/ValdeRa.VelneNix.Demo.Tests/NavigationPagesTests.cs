/*
 * Renders the action and navigation demo pages, drives them with clicks, input and change events,
 * and checks the state the re-rendered markup shows. Lambdas look a section up again on each call
 * so every read sees the latest render. The icon page test stubs the browser clipboard call
 * through bUnit's JS interop and inspects the recorded call. The pagination tests read the visible
 * page sequence through PageNumbers, which keeps only numbered buttons and ellipses.
 */
using Bunit;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Action and navigation pages: each page's main interaction, and the rules under it.</summary>
public class NavigationPagesTests
{
    [Fact]
    public async Task Icon_button_page_counts_clicks_and_keeps_disabled_buttons_still()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<IconButtonPage>();

        // One click on the icon button must update the echoed count to "Clicked 1 times.".
        await cut.Section("Click handler").QuerySelector("button.sb-icon-button")!.ClickAsync(new());

        Assert.Contains("Clicked 1 times.", cut.Section("Click handler").TextContent);
        // Exactly two buttons in the States section are disabled.
        Assert.Equal(2, cut.Section("States").QuerySelectorAll("button[disabled]").Length);
        // The tooltip text is carried as the button's title attribute.
        Assert.Equal("Refresh", cut.Section("With a tooltip").QuerySelector(".demo-section__example button")!.GetAttribute("title"));
    }

    [Fact]
    public async Task Icon_page_searches_filters_by_category_and_copies_usage()
    {
        using var ctx = new DemoTestContext();
        // The predicate accepts every writeText call, and SetVoidResult completes it so the copy
        // handler can finish. The handle records each call for the assertion below.
        var clipboard = ctx.JSInterop.SetupVoid("navigator.clipboard.writeText", _ => true);
        clipboard.SetVoidResult();
        var cut = ctx.Render<IconPage>();
        // Item count before any filter, used further down to show that the category filter
        // narrowed the list.
        var all = cut.FindAll(".icon-item").Count;

        // Searching "folder" leaves exactly three icons, listed in this order.
        await cut.Find(".sb-search-input").InputAsync(new() { Value = "folder" });
        Assert.Equal(new[] { "folder", "folder-open", "folder-plus" }, cut.FindAll(".icon-name").Select(n => n.TextContent));

        // The search is cleared first so the Charts category alone decides what is shown.
        await cut.Find(".sb-search-input").InputAsync(new() { Value = "" });
        await cut.Find("select.sb-select").ChangeAsync(new() { Value = "Charts" });
        Assert.Equal(new[] { "bar-chart", "trend-down", "trend-up" }, cut.FindAll(".icon-name").Select(n => n.TextContent));
        Assert.True(all > 3);

        // The first icon in the Charts list is bar-chart. Clicking it writes its SbIcon markup to
        // the clipboard exactly once and shows a toast naming it.
        await cut.FindAll(".icon-item")[0].ClickAsync(new());
        Assert.Equal("<SbIcon Name=\"bar-chart\" />", clipboard.Invocations.Single().Arguments[0]);
        Assert.Contains("Copied: bar-chart", cut.Find(".copied-toast").TextContent);
    }

    [Fact]
    public async Task Icon_search_with_no_match_says_so()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<IconPage>();

        await cut.Find(".sb-search-input").InputAsync(new() { Value = "no-such-icon" });

        // A search with no match renders no items and shows the no-results message instead.
        Assert.Empty(cut.FindAll(".icon-item"));
        Assert.Contains("No icons found matching your criteria.", cut.Markup);
    }

    [Fact]
    public async Task Link_page_counts_clicks_and_keeps_disabled_links_inert()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<LinkPage>();

        await cut.Section("Click handler").QuerySelector("a.sb-link")!.ClickAsync(new());

        Assert.Contains("Clicked 1 times.", cut.Section("Click handler").TextContent);
        // A disabled link has no href, so it cannot navigate. An external link carries
        // rel="noopener noreferrer".
        Assert.False(cut.Section("Disabled").QuerySelector("a.sb-link")!.HasAttribute("href"));
        Assert.Equal("noopener noreferrer", cut.Section("External link").QuerySelector("a")!.GetAttribute("rel"));
    }

    [Fact]
    public void Breadcrumb_page_links_every_level_but_the_current_one()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<BreadcrumbPage>();

        var basic = cut.Section("Basic breadcrumb");
        // Only the earlier levels are links (root and products). The current level, Electronics,
        // is marked aria-current=page instead.
        Assert.Equal(new[] { "/", "/products" }, basic.QuerySelectorAll("a").Select(a => a.GetAttribute("href")));
        Assert.Equal("Electronics", basic.QuerySelector("[aria-current=page]")!.TextContent);
        Assert.Equal("→", cut.Section("Custom separator").QuerySelector(".sb-breadcrumb__separator")!.TextContent);
    }

    [Fact]
    public async Task Pagination_page_moves_between_pages_and_resets_on_page_size()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<PaginationPage>();
        var basic = () => cut.Section("Basic usage");

        // Jumping to page 5 of 10 shows the first page, an ellipsis, pages 4 to 6, another
        // ellipsis and the last page.
        await basic().QuerySelectorAll(".sb-pagination__button").Single(b => b.TextContent == "5").ClickAsync(new());
        Assert.Contains("Page 5, 10 items per page", basic().TextContent);
        Assert.Equal(new[] { "1", "…", "4", "5", "6", "…", "10" }, PageNumbers(basic()));

        // Changing the page size to 25 sends the pager back to page 1.
        await basic().QuerySelector("select")!.ChangeAsync(new() { Value = "25" });
        Assert.Contains("Page 1, 25 items per page", basic().TextContent);
    }

    [Fact]
    public async Task Pagination_window_and_bounds()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<PaginationPage>();
        var many = () => cut.Section("Many pages");

        // On page 1 of 100 the window shows pages 1 to 5, then an ellipsis and 100. Previous is
        // disabled on the first page.
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "…", "100" }, PageNumbers(many()));
        Assert.True(many().QuerySelector("[aria-label='Previous page']")!.HasAttribute("disabled"));

        // Last page jumps to 100, and the window flips to 1, an ellipsis, then 96 to 100. Next is
        // disabled there.
        await many().QuerySelector("[aria-label='Last page']")!.ClickAsync(new());
        Assert.Equal(new[] { "1", "…", "96", "97", "98", "99", "100" }, PageNumbers(many()));
        Assert.True(many().QuerySelector("[aria-label='Next page']")!.HasAttribute("disabled"));

        // Eight pages at page 1 follow the same pattern, 1 to 5, an ellipsis, then 8. This variant
        // renders no page size select.
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "…", "8" }, PageNumbers(cut.Section("Without the page size selector")));
        Assert.Null(cut.Section("Without the page size selector").QuerySelector("select"));
        // With page numbers turned off, a status line takes their place.
        Assert.Equal("Page 1 of 8", cut.Section("Without page numbers").QuerySelector(".sb-pagination__status")!.TextContent);
    }

    [Fact]
    public async Task Pagination_pages_through_the_data_list()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<PaginationPage>();
        var list = () => cut.Section("With a data list");

        // After Next, the list starts at Item 6 and Item 5 is gone, so a page of this list holds
        // five items.
        await list().QuerySelector("[aria-label='Next page']")!.ClickAsync(new());

        Assert.Contains("Item 6", list().TextContent);
        Assert.DoesNotContain("Item 5", list().TextContent);
    }

    /// <summary>
    /// Numbered buttons have no aria-label, unlike the first, previous, next and last buttons, so
    /// those four are excluded. Ellipses are included, and everything is kept in document order.
    /// </summary>
    private static IEnumerable<string> PageNumbers(AngleSharp.Dom.IElement section) =>
        section.QuerySelectorAll(".sb-pagination__button:not([aria-label]), .sb-pagination__ellipsis").Select(e => e.TextContent);

    [Fact]
    public async Task Tabs_page_switches_tabs_and_skips_disabled_ones()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TabsPage>();

        // Clicking the second tab swaps the panel to the password content.
        await cut.Section("Basic tabs").QuerySelectorAll(".sb-tabs__tab")[1].ClickAsync(new());
        Assert.Equal("Password settings content goes here.", cut.Section("Basic tabs").QuerySelector(".sb-tabs__panel")!.TextContent.Trim());

        // The external button sets the active index to 2 (zero-based), so the third tab's content
        // shows.
        await cut.Section("Controlled tab").QuerySelectorAll("button").Single(b => b.TextContent.Trim() == "Go to tab 3").ClickAsync(new());
        Assert.Contains("Active tab index: 2", cut.Section("Controlled tab").TextContent);
        Assert.Equal("Content 3", cut.Section("Controlled tab").QuerySelector(".sb-tabs__panel")!.TextContent.Trim());

        // The disabled tab header carries the disabled attribute.
        Assert.True(cut.Section("Disabled tab").QuerySelectorAll(".sb-tabs__tab")[1].HasAttribute("disabled"));
    }

    [Fact]
    public async Task Stepper_page_steps_forward_and_back_within_bounds_and_finishes()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<StepperPage>();
        var basic = () => cut.Section("Basic stepper");
        // At the first step the first action button (Back) is disabled. So is the third header,
        // because a linear stepper does not allow jumping ahead.
        Assert.True(basic().QuerySelector(".sb-stepper__actions button")!.HasAttribute("disabled"));
        Assert.True(basic().QuerySelectorAll(".sb-stepper__header")[2].HasAttribute("disabled"));

        // The second action button (Next) makes step 2 current and marks step 1 with a check.
        await basic().QuerySelectorAll(".sb-stepper__actions button")[1].ClickAsync(new());
        Assert.Equal("step", basic().QuerySelectorAll(".sb-stepper__step")[1].GetAttribute("aria-current"));
        Assert.Equal("✓", basic().QuerySelector(".sb-stepper__marker")!.TextContent.Trim());

        var finish = () => cut.Section("With a finish callback");
        // Two Next clicks reach the last step, where the button reads Finish. A third click runs
        // the finish callback, which shows the completion alert.
        await finish().QuerySelectorAll(".sb-stepper__actions button")[1].ClickAsync(new());
        await finish().QuerySelectorAll(".sb-stepper__actions button")[1].ClickAsync(new());
        Assert.Equal("Finish", finish().QuerySelectorAll(".sb-stepper__actions button")[1].TextContent);
        await finish().QuerySelectorAll(".sb-stepper__actions button")[1].ClickAsync(new());
        Assert.Contains("All steps are completed.", finish().QuerySelector(".sb-alert")!.TextContent);
    }

    [Fact]
    public async Task Non_linear_stepper_jumps_to_any_step()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<StepperPage>();

        // A non-linear stepper lets a header click jump straight to the third step.
        await cut.Section("Non-linear stepper").QuerySelectorAll(".sb-stepper__header")[2].ClickAsync(new());

        Assert.Equal("step", cut.Section("Non-linear stepper").QuerySelectorAll(".sb-stepper__step")[2].GetAttribute("aria-current"));
    }

    [Fact]
    public async Task Nav_menu_page_collapses_its_menu()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<NavMenuPage>();
        var section = () => cut.Section("With a collapsed state");

        // The toggle button collapses the menu. Its label flips to "Expand menu" and the nav gets
        // the collapsed class.
        await section().QuerySelector(".demo-section__example button")!.ClickAsync(new());

        Assert.Equal("Expand menu", section().QuerySelector(".demo-section__example button")!.TextContent.Trim());
        Assert.NotNull(section().QuerySelector("nav.sb-nav-menu--collapsed"));
        // A custom ARIA label is rendered on the nav element.
        Assert.Equal("Main navigation", cut.Section("Custom ARIA label").QuerySelector("nav")!.GetAttribute("aria-label"));
    }

    [Fact]
    public async Task Accordion_page_opens_one_panel_at_a_time_unless_multiple()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<AccordionPage>();
        var basic = () => cut.Section("Basic accordion");
        var multiple = () => cut.Section("Several panels expanded at once");

        // Opening the second panel closes the first, so aria-expanded reads false, then true.
        await basic().QuerySelectorAll(".sb-accordion__header")[0].ClickAsync(new());
        await basic().QuerySelectorAll(".sb-accordion__header")[1].ClickAsync(new());
        Assert.Equal(new[] { "false", "true" }, basic().QuerySelectorAll(".sb-accordion__header").Take(2).Select(h => h.GetAttribute("aria-expanded")));

        await multiple().QuerySelectorAll(".sb-accordion__header")[0].ClickAsync(new());
        await multiple().QuerySelectorAll(".sb-accordion__header")[1].ClickAsync(new());
        // With several panels allowed, both stay open. The test counts rendered content blocks as
        // open panels.
        Assert.Equal(2, multiple().QuerySelectorAll(".sb-accordion__content").Length);

        // A panel expanded by default shows content without any click, and disabled items render
        // their headers with the disabled attribute.
        Assert.NotEmpty(cut.Section("Expanded by default").QuerySelectorAll(".sb-accordion__content"));
        Assert.NotEmpty(cut.Section("Disabled items").QuerySelectorAll(".sb-accordion__header[disabled]"));
    }
}
