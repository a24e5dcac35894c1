/*
 * Renders the grid demo pages and checks what they show: headers, formatting, the empty template,
 * paging, sorting and selection. The last test builds an SbDataGrid<Sample> by hand to check
 * sorting by value and how paging behaves when the sort changes. Rows and Click query the current
 * markup each time, so they see the latest render after each awaited event.
 */
using AngleSharp.Dom;
using Bunit;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Demo.Pages.Components;
using ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Data grid pages: showing, sorting, paging and selecting rows, and the rules under them.</summary>
public class DataGridPagesTests
{
    private static List<string[]> Rows(IElement scope) =>
        scope.QuerySelectorAll(".sb-data-grid__row").Select(r => r.QuerySelectorAll("td").Select(c => c.TextContent.Trim()).ToArray()).ToList();

    /// <summary>
    /// The null-forgiving operator means a selector that matches nothing fails the test with a
    /// NullReferenceException rather than an assertion message.
    /// </summary>
    private static Task Click(IElement scope, string selector) => scope.QuerySelector(selector)!.ClickAsync(new());

    [Fact]
    public void Overview_links_every_grid_demo()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridPage>();

        // Distinct keeps a demo that is linked more than once from being counted twice.
        var links = cut.FindAll("a[href^='/demo/velnenix/data-grid/']").Select(a => a.GetAttribute("href")).Distinct().ToList();

        Assert.Equal(13, links.Count);
        Assert.Contains("/demo/velnenix/data-grid/server", links);
        Assert.Contains("Server-side data", cut.Markup);
    }

    [Fact]
    public void Basic_styled_and_compact_grids_show_their_rows_formatted()
    {
        using var ctx = new DemoTestContext();

        var basic = ctx.Render<DataGridBasicPage>();
        Assert.Equal(new[] { "Name", "Email", "Role" }, basic.FindAll("th").Select(h => h.TextContent.Trim()));
        Assert.NotEmpty(Rows(basic.Find(".sb-data-grid")));

        var styled = ctx.Render<DataGridStyledPage>();
        var grid = styled.Section("Striped and bordered").QuerySelector(".sb-data-grid")!;
        Assert.Contains("sb-data-grid--striped", grid.ClassName);
        // en-US short date and currency formats, which match the culture DemoTestContext sets.
        Assert.Matches(@"^\d{1,2}/\d{1,2}/\d{4}$", Rows(grid)[0][1]);
        Assert.Matches(@"^\$[\d,]+\.\d\d$", Rows(grid)[0][2]);

        var compact = ctx.Render<DataGridCompactPage>();
        Assert.Contains("sb-data-grid--compact", compact.Find(".sb-data-grid").ClassName);
    }

    [Fact]
    public void Empty_grid_shows_its_empty_template()
    {
        using var ctx = new DemoTestContext();

        var cut = ctx.Render<DataGridEmptyPage>();

        Assert.Equal("No items found", cut.Find(".sb-data-grid__empty .sb-empty-state__title").TextContent);
        Assert.Empty(cut.FindAll(".sb-data-grid__row"));
    }

    [Fact]
    public async Task Cell_templates_grid_renders_templates_and_pages()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridCellTemplatesPage>();
        var grid = () => cut.Find(".sb-data-grid");

        Assert.Equal(5, Rows(grid()).Count);
        Assert.All(grid().QuerySelectorAll(".sb-badge"), b => Assert.Contains(b.TextContent.Trim(), new[] { "Active", "Inactive" }));

        // Compares the untrimmed text with "3", so only the page-3 button matches.
        await grid().QuerySelectorAll(".sb-pagination__button").Single(b => b.TextContent == "3").ClickAsync(new());
        Assert.NotEmpty(Rows(grid()));
        Assert.Equal("3", grid().QuerySelector("[aria-current=page]")!.TextContent);
    }

    [Fact]
    public async Task Server_grid_pages_through_all_47_items_in_both_sort_orders()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridServerPage>();
        var grid = () => cut.Find(".sb-data-grid");

        // Each pass first clicks the sort header and then goes to the first page. The first pass
        // expects ascending IDs and the second descending, so a second click on the same header
        // reverses the order.
        foreach (var expected in new[] { Enumerable.Range(1, 47), Enumerable.Range(1, 47).Reverse() })
        {
            await Click(grid(), ".sb-data-grid__sort");
            await Click(grid(), "[aria-label='First page']");
            var ids = new List<int>();
            // Five pages for 47 items, with the last holding 7 as the final assertion shows, means
            // four full pages of 10.
            for (var page = 0; page < 5; page++)
            {
                ids.AddRange(Rows(grid()).Select(r => int.Parse(r[0])));
                // No Next click after the fifth page, so each pass ends on the last page.
                if (page < 4)
                {
                    await Click(grid(), "[aria-label='Next page']");
                }
            }
            Assert.Equal(expected, ids);
        }
        // After the descending pass the grid still shows its last page, which holds IDs 7 down to
        // 1.
        Assert.Equal(7, Rows(grid()).Count);
    }

    [Fact]
    public async Task Selection_grid_reports_the_selected_rows()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridSelectionPage>();
        var boxes = () => cut.FindAll(".sb-data-grid__select input");

        // Box 0 is the select-all box: checking it after two row boxes raises the count to 3, and
        // clearing it drops the count to 0.
        await boxes()[1].ChangeAsync(new() { Value = true });
        await boxes()[2].ChangeAsync(new() { Value = true });
        Assert.Contains("2 selected", cut.Markup);

        await boxes()[0].ChangeAsync(new() { Value = true });
        Assert.Contains("3 selected", cut.Markup);
        await boxes()[0].ChangeAsync(new() { Value = false });
        Assert.Contains("0 selected", cut.Markup);
    }

    private record Sample(int Number, DateTime When, string Text);

    [Fact]
    public async Task Grid_sorts_numbers_dates_and_strings_by_value_and_keeps_pages_in_bounds()
    {
        using var ctx = new DemoTestContext();
        // The values separate value order from text order: 9 sorts before 10 and 100 as a number
        // but after them as a string, and 2023-12-31 is the earliest date although it comes second
        // in the list.
        var items = new[]
        {
            new Sample(10, new DateTime(2024, 2, 1), "banana"),
            new Sample(9, new DateTime(2023, 12, 31), "Apple"),
            new Sample(100, new DateTime(2024, 1, 15), "cherry")
        };
        var cut = ctx.Render<SbDataGrid<Sample>>(p => p
            .Add(g => g.Items, items)
            .Add(g => g.PageSize, 2)
            .Add(g => g.ChildContent, b =>
            {
                // Only When has a format; the other columns render through their default text.
                foreach (var (field, format) in new[] { ("Number", (string?)null), ("When", "yyyy-MM-dd"), ("Text", null) })
                {
                    b.OpenComponent<SbColumn<Sample>>(0);
                    b.AddComponentParameter(1, "Field", field);
                    b.AddComponentParameter(2, "Title", field);
                    b.AddComponentParameter(3, "Format", format);
                    b.AddComponentParameter(4, "Sortable", true);
                    b.CloseComponent();
                }
            }));
        var column = (int i) => Rows(cut.Find(".sb-data-grid")).Select(r => r[i]);

        await cut.FindAll(".sb-data-grid__sort")[0].ClickAsync(new());
        // With PageSize 2, an ascending numeric sort gives 9, 10 on page 1. A string sort would
        // give "10", "100".
        Assert.Equal(new[] { "9", "10" }, column(0));
        await cut.FindAll(".sb-data-grid__sort")[1].ClickAsync(new());
        await cut.FindAll(".sb-data-grid__sort")[1].ClickAsync(new());
        // The second click reverses the date sort, so page 1 holds 2024-02-01 and 2024-01-15.
        Assert.Equal(new[] { "2024-02-01", "2024-01-15" }, column(1));
        await cut.FindAll(".sb-data-grid__sort")[2].ClickAsync(new());
        await cut.Find("[aria-label='Last page']").ClickAsync(new());
        // Text ascending is Apple, banana, cherry. Three items at two per page leave cherry alone
        // on page 2.
        Assert.Equal(new[] { "cherry" }, column(2));
        await cut.FindAll(".sb-data-grid__sort")[2].ClickAsync(new());
        await cut.FindAll(".sb-data-grid__sort")[2].ClickAsync(new());
        // Two more clicks go to descending and then to no sort, so the header loses its aria-sort
        // attribute.
        Assert.Null(cut.Find("th:nth-child(3)").GetAttribute("aria-sort"));
        // Unsorted, the grid falls back to input order 10, 9, 100 and stays on page 2, whose only
        // row is 100, so the page index stays within range.
        Assert.Equal(new[] { "100" }, column(0));
    }
}
