/*
 * Renders the table and tree view pages and checks how they respond to clicks and check-box
 * changes. Sections are looked up again by heading after every action. Tree nodes are found by
 * their label text. Expanding, selecting and checking are asserted through aria attributes and the
 * section's status text.
 */
using AngleSharp.Dom;
using Bunit;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Table and tree view pages: row clicks, expanding, selecting and checking, and the cascading checks.</summary>
public class TableAndTreePagesTests
{
    [Fact]
    public async Task Table_page_reports_the_clicked_row_and_shows_empty_and_footer_content()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TablePage>();

        // Index 2 is the third body row, which must report "Wireless Mouse".
        await cut.Section("Clickable rows").QuerySelectorAll("tbody tr")[2].ClickAsync(new());

        Assert.Contains("Clicked: Wireless Mouse", cut.Section("Clickable rows").TextContent);
        Assert.Equal(5, cut.Section("Basic table").QuerySelectorAll("tbody tr").Length);
        // Single also requires exactly one empty-state element on the whole page.
        Assert.Contains("No products found.", cut.FindAll(".sb-table__empty").Single().TextContent);
        Assert.NotNull(cut.Section("With a footer").QuerySelector("tfoot"));
        Assert.Contains("sb-table--striped", cut.Section("Striped").QuerySelector("table")!.ClassName);
    }

    /// <summary>
    /// First returns the earliest match in document order when several nodes share a label.
    /// </summary>
    private static IElement Item(IElement section, string text) =>
        section.QuerySelectorAll(".sb-tree__item").First(i => i.QuerySelector(".sb-tree__label")!.TextContent.Trim() == text);

    [Fact]
    public async Task Tree_view_page_expands_collapses_and_selects()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TreeViewPage>();
        var section = () => cut.Section("With selection");

        await Item(section(), "Documents").QuerySelector(".sb-tree__toggle")!.ClickAsync(new());
        Assert.Equal("true", Item(section(), "Documents").GetAttribute("aria-expanded"));
        await Item(section(), "Resume.pdf").QuerySelector(".sb-tree__label")!.ClickAsync(new());
        Assert.Contains("Selected: Resume.pdf", section().TextContent);

        await Item(section(), "Documents").QuerySelector(".sb-tree__toggle")!.ClickAsync(new());
        // Collapsing removes the children container entirely, not just hiding it.
        Assert.Empty(section().QuerySelectorAll(".sb-tree__children"));
        Assert.NotEmpty(cut.Section("Expanded by default").QuerySelectorAll(".sb-tree__children"));
    }

    [Fact]
    public async Task Tree_checks_cascade_to_children_and_parents_follow_them()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TreeViewPage>();
        var section = () => cut.Section("With check boxes");
        var check = (string text) => Item(section(), text).QuerySelector(".sb-tree__check")!;

        await check("Documents").ChangeAsync(new() { Value = true });
        Assert.Contains("3 items checked", section().TextContent);

        // Child nodes appear only while their parent is expanded, so Documents is opened before
        // its child's check box is reachable.
        await Item(section(), "Documents").QuerySelector(".sb-tree__toggle")!.ClickAsync(new());
        await check("Resume.pdf").ChangeAsync(new() { Value = false });
        // Unchecking one child takes the count from 3 to 1, a drop of two, while the parent turns
        // mixed.
        Assert.Contains("1 items checked", section().TextContent);
        Assert.Equal("mixed", check("Documents").GetAttribute("aria-checked"));

        await check("Resume.pdf").ChangeAsync(new() { Value = true });
        // Re-checking the last unchecked child turns the parent fully checked again and restores
        // the count of 3.
        Assert.Equal("true", check("Documents").GetAttribute("aria-checked"));
        Assert.Contains("3 items checked", section().TextContent);
    }
}
