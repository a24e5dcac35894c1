/*
 * Renders the demo's choice and picker pages in a bUnit context, drives them with DOM events, and
 * checks what the bound value shows and which options the pickers' limits disable. Each test
 * creates its own DemoTestContext, renders a page and reaches one demo block by its title through
 * Section. Most queries are wrapped in lambdas so that each step reads the markup as it is after
 * the previous event. Two tests render components or call SbColorPicker.ParseHex directly instead
 * of a page.
 */
using Bunit;
using Microsoft.AspNetCore.Components.Forms;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Choosing and picking pages: a choice reaches the bound value, within the pickers' rules.</summary>
public class ChoicePagesTests
{
    [Fact]
    public async Task Select_page_chooses_searches_and_clears()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SelectPage>();

        // The third option's value is read from the markup rather than hard-coded, so the test
        // holds whatever values the page lists; the next line expects that value in the first
        // block's text.
        await cut.Find("select#status").ChangeAsync(new() { Value = cut.FindAll("select#status option")[2].GetAttribute("value") });
        Assert.Contains(cut.FindAll("select#status option")[2].GetAttribute("value")!, cut.Section("From a list of items").TextContent);

        var searchable = () => cut.Section("Searchable");
        await searchable().QuerySelector(".sb-select__button")!.ClickAsync(new());
        // Typing "ch" into the open list's search box narrows it to exactly one option, Cherry,
        // and clicking that option binds it, shown as cherry.
        await searchable().QuerySelector(".sb-select__search")!.InputAsync(new() { Value = "ch" });
        Assert.Equal(new[] { "Cherry" }, searchable().QuerySelectorAll(".sb-select__option").Select(o => o.TextContent));
        await searchable().QuerySelector(".sb-select__option")!.ClickAsync(new());
        Assert.Contains("Selected: cherry", searchable().TextContent);

        // After the clear button is clicked, the block no longer renders it, since the value is
        // now empty.
        await cut.Section("Clearable").QuerySelector(".sb-field__clear")!.ClickAsync(new());
        Assert.Null(cut.Section("Clearable").QuerySelector(".sb-field__clear"));
    }

    [Fact]
    public async Task Multi_select_page_adds_values_up_to_the_maximum()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<MultiSelectPage>();
        var max = () => cut.Section("With a maximum");

        // The list is opened first. The first three checkboxes are then ticked, one event each,
        // which reaches this block's maximum of three.
        await max().QuerySelector(".sb-select__button")!.ClickAsync(new());
        for (var i = 0; i < 3; i++)
        {
            await max().QuerySelectorAll(".sb-select__option input")[i].ChangeAsync(new() { Value = true });
        }

        Assert.Equal(3, max().QuerySelectorAll(".sb-chip").Length);
        // With the maximum reached, the fourth checkbox is disabled; removing one chip brings the
        // count back to two.
        Assert.True(max().QuerySelectorAll(".sb-select__option input")[3].HasAttribute("disabled"));
        await max().QuerySelector(".sb-chip__remove")!.ClickAsync(new());
        Assert.Equal(2, max().QuerySelectorAll(".sb-chip").Length);
    }

    [Fact]
    public async Task Autocomplete_page_suggests_from_the_minimum_length_up_to_the_maximum()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<AutocompletePage>();
        var section = () => cut.Section("Minimum length and maximum results");

        // A single letter is below this block's minimum length, so nothing is suggested. "San"
        // gives exactly three cities in the order shown, and clicking the first one picks San
        // Antonio.
        await section().QuerySelector("input")!.InputAsync(new() { Value = "S" });
        Assert.Empty(section().QuerySelectorAll(".sb-select__option"));

        await section().QuerySelector("input")!.InputAsync(new() { Value = "San" });
        Assert.Equal(new[] { "San Antonio", "San Diego", "San Jose" }, section().QuerySelectorAll(".sb-select__option").Select(o => o.TextContent));

        await section().QuerySelector(".sb-select__option")!.ClickAsync(new());
        Assert.Contains("Selected: San Antonio", section().TextContent);
    }

    [Fact]
    public async Task Autocomplete_suggests_no_more_than_the_maximum()
    {
        using var ctx = new DemoTestContext();
        // All nine items ("Item 1" to "Item 9") contain "item" when case is ignored, and
        // MaxResults is 5, so only the first five, in item order, are offered.
        var cut = ctx.Render<SbAutocomplete<string>>(p => p
            .Add(a => a.Items, Enumerable.Range(1, 9).Select(i => $"Item {i}"))
            .Add(a => a.MaxResults, 5));

        await cut.Find("input").InputAsync(new() { Value = "item" });

        Assert.Equal(new[] { "Item 1", "Item 2", "Item 3", "Item 4", "Item 5" }, cut.FindAll(".sb-select__option").Select(o => o.TextContent));
    }

    [Fact]
    public async Task Tag_input_page_adds_tags_on_delimiters_without_duplicates_up_to_the_maximum()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TagInputPage>();
        var emails = () => cut.Section("Custom delimiters").QuerySelector("input")!;

        // In this block a trailing space ends a tag, so "a@b " becomes a tag at once, while "c@d"
        // waits for Enter. "A@B " is then dropped as a duplicate of a@b, so duplicates are
        // compared ignoring case.
        await emails().InputAsync(new() { Value = "a@b " });
        await emails().InputAsync(new() { Value = "c@d" });
        await emails().KeyDownAsync(new Microsoft.AspNetCore.Components.Web.KeyboardEventArgs { Key = "Enter" });
        await emails().InputAsync(new() { Value = "A@B " });
        Assert.Equal(new[] { "a@b", "c@d" }, Tags(cut.Section("Custom delimiters")));

        var skills = () => cut.Section("With a maximum").QuerySelector("input")!;
        // Five tags, each confirmed with Enter, reach this block's maximum, and the input itself
        // is then disabled.
        foreach (var skill in new[] { "a", "b", "c", "d", "e" })
        {
            await skills().InputAsync(new() { Value = skill });
            await skills().KeyDownAsync(new Microsoft.AspNetCore.Components.Web.KeyboardEventArgs { Key = "Enter" });
        }
        Assert.Equal(5, Tags(cut.Section("With a maximum")).Count());
        Assert.True(skills().HasAttribute("disabled"));

        // Removing the first chip of the prefilled block leaves exactly Business and Design, in
        // that order.
        await cut.Section("With tags from the start").QuerySelector(".sb-chip__remove")!.ClickAsync(new());
        Assert.Equal(new[] { "Business", "Design" }, Tags(cut.Section("With tags from the start")));
    }

    /// <summary>
    /// A chip's first child holds its label, so the text of the remove button is not part of the
    /// returned tag.
    /// </summary>
    private static IEnumerable<string> Tags(AngleSharp.Dom.IElement section) =>
        section.QuerySelectorAll(".sb-chip").Select(c => c.FirstChild!.TextContent);

    [Fact]
    public async Task Date_picker_page_picks_dates_within_bounds_and_off_weekends()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DatePickerPage>();

        await cut.Section("Without weekends").QuerySelector(".sb-select__button")!.ClickAsync(new());
        var days = cut.Section("Without weekends").QuerySelectorAll(".sb-calendar__day");
        var today = DateTime.Today;
        // Day cells start with the 1st of the current month at index 0, so day d sits at index d -
        // 1. For example, if the 1st is a Thursday, firstSaturday is 3: index 2 (Saturday) must be
        // disabled and index 1 (Friday) must not.
        var firstSaturday = Enumerable.Range(1, 7).First(d => new DateTime(today.Year, today.Month, d).DayOfWeek == DayOfWeek.Saturday);
        Assert.True(days[firstSaturday - 1].HasAttribute("disabled"));
        Assert.False(days[firstSaturday - 2].HasAttribute("disabled"));

        await cut.Section("With a minimum and maximum").QuerySelector(".sb-select__button")!.ClickAsync(new());
        var bounded = cut.Section("With a minimum and maximum").QuerySelectorAll(".sb-calendar__day");
        // This block's minimum is today, so yesterday's cell is disabled. On the 1st there is no
        // earlier cell, so index 0 (today) is checked and expected to be enabled. For example, on
        // the 10th, index 8 (the 9th) is expected to be disabled. Today is then clicked at index
        // Day - 1.
        Assert.Equal(today.Day > 1, bounded[today.Day - 2 < 0 ? 0 : today.Day - 2].HasAttribute("disabled"));
        await bounded[today.Day - 1].ClickAsync(new());

        await cut.Section("Basic date picker").QuerySelector(".sb-select__button")!.ClickAsync(new());
        // Index 14 is the 15th of the current month, which the block then reports as yyyy-MM-15.
        await cut.Section("Basic date picker").QuerySelectorAll(".sb-calendar__day")[14].ClickAsync(new());
        Assert.Contains($"Selected: {today:yyyy-MM}-15", cut.Section("Basic date picker").TextContent);
    }

    [Fact]
    public async Task Date_range_picker_orders_its_two_picks()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DatePickerPage>();
        var range = () => cut.Section("Basic date range");
        var month = DateTime.Today.ToString("yyyy-MM");

        await range().QuerySelector(".sb-select__button")!.ClickAsync(new());
        // The 20th is picked first and the 5th second, yet the text reads from the 5th to the
        // 20th, so the range orders its two picks itself.
        await range().QuerySelectorAll(".sb-calendar__day")[19].ClickAsync(new());
        await range().QuerySelectorAll(".sb-calendar__day")[4].ClickAsync(new());

        Assert.Contains($"From {month}-05 to {month}-20", range().TextContent);
        Assert.Empty(cut.Section("Without presets").QuerySelectorAll(".sb-date-range__presets"));
    }

    [Fact]
    public async Task Time_picker_page_picks_times_in_minute_steps()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TimePickerPage>();

        var basic = cut.Section("Basic time picker").QuerySelectorAll("select");
        // Hours and minutes are separate selects. The minutes select is looked up again after the
        // hour change, and minute 5 is shown padded as 05.
        await basic[0].ChangeAsync(new() { Value = "14" });
        await cut.Section("Basic time picker").QuerySelectorAll("select")[1].ChangeAsync(new() { Value = "5" });
        Assert.Contains("Selected: 14:05", cut.Section("Basic time picker").TextContent);

        // With 15-minute steps, only four minute options stay enabled; the others are still
        // rendered but disabled.
        var minutes = cut.Section("Minute steps").QuerySelectorAll("select")[1].QuerySelectorAll("option:not([disabled])");
        Assert.Equal(new[] { "00", "15", "30", "45" }, minutes.Select(o => o.TextContent));
        Assert.NotNull(cut.Section("12-hour clock").QuerySelector("select[aria-label='AM or PM']"));
    }

    [Fact]
    public async Task Color_picker_page_takes_hex_codes_presets_and_opacity()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ColorPickerPage>();
        var basic = () => cut.Section("Basic color picker");

        // A three-digit code is expanded and lower-cased (#ABC becomes #aabbcc). Text that is not
        // a hex code is ignored, and the previous value stays.
        await basic().QuerySelector("[aria-label='Hex color']")!.ChangeAsync(new() { Value = "#ABC" });
        Assert.Contains("Selected: #aabbcc", basic().TextContent);
        await basic().QuerySelector("[aria-label='Hex color']")!.ChangeAsync(new() { Value = "not a color" });
        Assert.Contains("Selected: #aabbcc", basic().TextContent);

        await cut.Section("Custom presets").QuerySelector(".sb-color-picker__preset")!.ClickAsync(new());
        Assert.Equal("#1a73e8", cut.Section("Custom presets").QuerySelector("[aria-label='Hex color']")!.GetAttribute("value"));

        await cut.Section("With opacity").QuerySelector("[aria-label='Opacity']")!.InputAsync(new() { Value = "50" });
        // Opacity 50 turns #000000 into #00000080: the alpha byte 80, which is 128 of 255, is
        // appended to the six-digit code.
        Assert.Equal("#00000080", cut.Section("With opacity").QuerySelector("[aria-label='Hex color']")!.GetAttribute("value"));
    }

    [Fact]
    public void Color_picker_reads_hex_colors()
    {
        // ParseHex trims the input, accepts an optional #, lower-cases the digits and expands
        // three digits to six; a five-digit code or a non-hex character gives null.
        Assert.Equal("#aabbcc", SbColorPicker.ParseHex("abc"));
        Assert.Equal("#1a2b3c4d", SbColorPicker.ParseHex(" #1A2B3C4D "));
        Assert.Null(SbColorPicker.ParseHex("#12345"));
        Assert.Null(SbColorPicker.ParseHex("#ggg"));
    }

    [Fact]
    public void File_upload_page_hands_on_files_and_refuses_those_over_the_limits()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<FileUploadPage>();

        // UploadFiles hands the files straight to the page's first InputFile, counting InputFiles
        // in page order; both small text files are accepted.
        cut.FindComponents<InputFile>()[0].UploadFiles(InputFileContent.CreateFromText("a", "a.txt"), InputFileContent.CreateFromText("b", "b.txt"));
        Assert.Contains("2 file(s) selected", cut.Section("Basic file upload").TextContent);

        // One byte over 5 MB (5 × 1024 × 1024 + 1 = 5,242,881 bytes), sent with a 10-byte image,
        // is refused and named in the message.
        var tooBig = InputFileContent.CreateFromBinary(new byte[5 * 1024 * 1024 + 1], "big.png", contentType: "image/png");
        cut.FindComponents<InputFile>()[1].UploadFiles(tooBig, InputFileContent.CreateFromBinary(new byte[10], "small.png", contentType: "image/png"));
        Assert.Contains("big.png is larger than 5 MB.", cut.Section("Images only").TextContent);

        // Eleven files, doc0 to doc10, exceed the limit of ten, and the eleventh, doc10.pdf, is
        // the one named as over the limit.
        cut.FindComponents<InputFile>()[2].UploadFiles(Enumerable.Range(0, 11).Select(i => InputFileContent.CreateFromText("x", $"doc{i}.pdf")).ToArray());
        Assert.Contains("doc10.pdf is over the limit of 10 files.", cut.Section("Several files").TextContent);
    }
}
