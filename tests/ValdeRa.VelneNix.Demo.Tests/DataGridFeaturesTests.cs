/*
 * Renders the data grid demo pages, and in one test a bare SbDataGrid, inside a DemoTestContext,
 * then drives them with bUnit events and reads the results back from the markup. Rows flattens
 * each rendered grid row into trimmed cell texts so assertions can pick columns by position.
 * Number parses those texts in en-US, the culture the context sets. The two export tests stub the
 * script module's downloadFile call and inspect the file name and CSV text it receives; the other
 * tests read only the DOM.
 */
using AngleSharp.Dom;
using Bunit;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Data grid features: filtering, inline editing, detail rows, virtualization and CSV export.</summary>
public class DataGridFeaturesTests
{
    /// <summary>
    /// Module path the grid imports through JS interop. SetupModule must use this exact string, or
    /// the downloadFile calls would not reach the stub and its Invocations would stay empty.
    /// </summary>
    private const string Script = "./_content/ValdeRa.VelneNix/velnenix.js";

    /// <summary>
    /// Only td cells of elements carrying the row class are read, trimmed and in column order, so
    /// index 1 is the second column; a grid with no rows gives an empty list.
    /// </summary>
    private static List<string[]> Rows(IElement scope) =>
        scope.QuerySelectorAll(".sb-data-grid__row").Select(r => r.QuerySelectorAll("td").Select(c => c.TextContent.Trim()).ToArray()).ToList();

    /// <summary>
    /// NumberStyles.Any with en-US accepts currency symbols and group separators, so a cell such as
    /// "$120,000.00" parses to 120000.00.
    /// </summary>
    private static decimal Number(string text) => decimal.Parse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo("en-US"));

    [Fact]
    public async Task Column_filters_narrow_text_and_numbers_and_reset_the_page()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridColumnFilterPage>();
        // The lambdas query again on each use because a re-render can replace elements, and a
        // reference found earlier would go stale.
        var grid = () => cut.Find(".sb-data-grid");
        // Prefix match on aria-label, so any text after "Filter Department" still matches.
        var filter = (string label) => grid().QuerySelector($"[aria-label^='Filter {label}']")!;

        // Leaves page 1 first, so the next assertion shows that applying a filter returns the grid
        // to page 1.
        await grid().QuerySelector("[aria-label='Next page']")!.ClickAsync(new());
        // The lowercase value still keeps rows whose third cell reads "Sales", so the check
        // depends on the text filter ignoring case.
        await filter("Department").ChangeAsync(new() { Value = "sales" });
        Assert.Equal("1", grid().QuerySelector("[aria-current=page]")!.TextContent);
        Assert.All(Rows(grid()), r => Assert.Equal("Sales", r[2]));

        await filter("Department").ChangeAsync(new() { Value = "" });
        // The salary filter acts as a lower bound: with 120000, every row must be at or above it.
        // NotEmpty comes first because Assert.All passes on an empty list.
        await filter("Salary").ChangeAsync(new() { Value = "120000" });
        Assert.NotEmpty(Rows(grid()));
        Assert.All(Rows(grid()), r => Assert.True(Number(r[3]) >= 120000));
    }

    [Fact]
    public async Task Programmatic_filters_set_equals_and_at_least_and_clear()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridProgrammaticFilterPage>();
        var button = (string text) => cut.FindAll("button").Single(b => b.TextContent.Trim() == text);

        await button("Sales").ClickAsync(new());
        // The filter bar spells out each active condition, here the equals test set by the Sales
        // button.
        Assert.Contains("= Sales", cut.Find(".sb-data-grid__filter-bar").TextContent);
        Assert.All(Rows(cut.Find(".sb-data-grid")), r => Assert.Contains("Sales", r));

        await button("Active only").ClickAsync(new());
        Assert.Contains("= True", cut.Find(".sb-data-grid__filter-bar").TextContent);
        // Active only replaces the Sales filter rather than adding to it, so only "= True" remains
        // on the bar.
        Assert.DoesNotContain("Sales", cut.Find(".sb-data-grid__filter-bar").TextContent);

        await button("Clear filters").ClickAsync(new());
        Assert.Empty(cut.FindAll(".sb-data-grid__filter-bar"));
        // Clearing removes the bar entirely and the grid shows its unfiltered five rows.
        Assert.Equal(5, Rows(cut.Find(".sb-data-grid")).Count);
    }

    [Fact]
    public async Task Inline_edit_saves_a_committed_cell_drops_a_cancelled_one_and_keeps_the_page()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridInlineEditPage>();
        // Read again on every call, so each assertion sees the row after the latest edit.
        var firstRow = () => Rows(cut.Find(".sb-data-grid"))[0];
        // Taken before any edit, so the cancelled edit can be compared against it.
        var name = firstRow()[1];

        // Editable cell 0 is the Name column, Rows index 1. Escape must close the editor without
        // writing the value.
        await cut.FindAll(".sb-data-grid__cell--editable")[0].ClickAsync(new());
        await cut.Find(".sb-data-grid__editor").KeyDownAsync(new Microsoft.AspNetCore.Components.Web.KeyboardEventArgs { Key = "Escape" });
        Assert.Empty(cut.FindAll(".sb-data-grid__editor"));
        Assert.Equal(name, firstRow()[1]);

        await cut.FindAll(".sb-data-grid__cell--editable")[0].ClickAsync(new());
        // A change event commits the edit at once, with no separate save step.
        await cut.Find(".sb-data-grid__editor").ChangeAsync(new() { Value = "Zed Zulu" });
        Assert.Equal("Zed Zulu", firstRow()[1]);

        // Editable cell 2 maps to the fourth column, Rows index 3, which shows a formatted amount
        // that Number turns back into 123456.
        await cut.FindAll(".sb-data-grid__cell--editable")[2].ClickAsync(new());
        await cut.Find(".sb-data-grid__editor").ChangeAsync(new() { Value = "123456" });
        Assert.Equal(123456m, Number(firstRow()[3]));

        await cut.Find("[aria-label='Next page']").ClickAsync(new());
        await cut.FindAll(".sb-data-grid__cell--editable")[0].ClickAsync(new());
        await cut.Find(".sb-data-grid__editor").ChangeAsync(new() { Value = "Page Two" });
        // Committing an edit on page 2 must leave the grid on page 2.
        Assert.Equal("2", cut.Find("[aria-current=page]").TextContent);
    }

    [Fact]
    public async Task Detail_rows_expand_and_collapse()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridDetailPage>();

        await cut.Find(".sb-data-grid__expand").ClickAsync(new());
        Assert.Contains("Order items", cut.Find(".sb-data-grid__detail").TextContent);

        // A second click on the same toggle collapses the detail row again.
        await cut.Find(".sb-data-grid__expand").ClickAsync(new());
        Assert.Empty(cut.FindAll(".sb-data-grid__detail"));
    }

    [Fact]
    public void Virtualized_grid_renders_a_window_of_its_ten_thousand_rows()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DataGridVirtualizationPage>();

        // Rows appear only after the virtualized grid's first load, so this waits up to 10 seconds
        // instead of asserting at once.
        cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll(".sb-data-grid__row")), TimeSpan.FromSeconds(10));
        // Fewer than 10000 rows in the DOM shows that only a window is rendered, and no pager
        // appears because virtualization replaces paging.
        Assert.True(cut.FindAll(".sb-data-grid__row").Count < 10000);
        Assert.Empty(cut.FindAll(".sb-data-grid__pager"));
    }

    [Fact]
    public async Task Export_downloads_the_current_page_or_all_rows()
    {
        using var ctx = new DemoTestContext();
        var module = ctx.JSInterop.SetupModule(Script);
        var download = module.SetupVoid("downloadFile", _ => true);
        // Without a result the void call would not complete, and the awaited export would not
        // return.
        download.SetVoidResult();
        var cut = ctx.Render<DataGridExportCsvPage>();

        await cut.FindAll("button").Single(b => b.TextContent.Contains("Export current page")).ClickAsync(new());
        await cut.FindAll("button").Single(b => b.TextContent.Contains("Export all data")).ClickAsync(new());

        // Invocations are kept in call order: 0 is the page export and 1 the all-data export.
        // Argument 0 is the file name and argument 1 the CSV text.
        var calls = download.Invocations.ToList();
        var page = (string)calls[0].Arguments[1]!;
        var all = (string)calls[1].Arguments[1]!;
        Assert.Equal("employees_page.csv", calls[0].Arguments[0]);
        // The CSV has no trailing line break, as the quoting test's expected text shows, so six
        // parts are the header plus five rows.
        Assert.Equal(6, page.Split("\r\n").Length);
        Assert.StartsWith("ID,Name,", all);
        Assert.True(all.Split("\r\n").Length > 6);
    }

    private record Note(string Text);

    [Fact]
    public async Task Csv_quotes_fields_with_commas_quotes_and_line_breaks()
    {
        using var ctx = new DemoTestContext();
        var download = ctx.JSInterop.SetupModule(Script).SetupVoid("downloadFile", _ => true);
        download.SetVoidResult();
        // Renders the grid component directly with a single hand-built Text column, so each CSV
        // line holds exactly one field.
        var cut = ctx.Render<SbDataGrid<Note>>(p => p
            .Add(g => g.Items, new[] { new Note("plain"), new Note("a,b"), new Note("say \"hi\""), new Note("two\nlines") })
            .Add(g => g.ChildContent, b =>
            {
                b.OpenComponent<SbColumn<Note>>(0);
                b.AddComponentParameter(1, "Field", "Text");
                b.AddComponentParameter(2, "Title", "Text");
                b.CloseComponent();
            }));

        // InvokeAsync runs the export on the renderer's dispatcher, as a UI event would.
        await cut.InvokeAsync(() => cut.Instance.ExportAllToCsvAsync("notes.csv"));

        // Plain values stay bare. A value with a comma, a quote or a line feed is wrapped in
        // quotes, with inner quotes doubled. Records are joined by CRLF, and the bare \n inside
        // "two\nlines" stays unchanged.
        Assert.Equal("Text\r\nplain\r\n\"a,b\"\r\n\"say \"\"hi\"\"\"\r\n\"two\nlines\"", download.Invocations.Single().Arguments[1]);
    }
}
