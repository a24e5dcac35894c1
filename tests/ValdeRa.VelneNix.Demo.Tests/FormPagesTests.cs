/*
 * Renders each form field demo page in its own bUnit context, fires input, change or click events
 * on elements picked out by section title, and checks the text and attributes of the re-rendered
 * markup. Each test disposes its context at the end, so no value carries from one test to the
 * next. The local lambdas run their query again on every call, so each assertion reads the markup
 * as it stands after the latest event.
 */
using Bunit;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Form field pages: typing, toggling and choosing reach the bound values, within the fields' rules.</summary>
public class FormPagesTests
{
    [Fact]
    public async Task Text_field_page_echoes_typing_clears_and_reveals_passwords()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TextFieldPage>();

        // InputAsync raises the input event with the typed value, and the page must show it back
        // as "Value: Ada" in the same section.
        await cut.Find("#name").InputAsync(new() { Value = "Ada" });
        Assert.Contains("Value: Ada", cut.Section("Basic input").TextContent);

        await cut.Find("#search").InputAsync(new() { Value = "query" });
        // The `!` expects the clear button to exist once there is text. After the click the value
        // attribute is gone and the button is too, so the button only shows while the field holds
        // something.
        await cut.Section("Clearable").QuerySelector(".sb-field__clear")!.ClickAsync(new());
        Assert.Null(cut.Find("#search").GetAttribute("value"));
        Assert.Null(cut.Section("Clearable").QuerySelector(".sb-field__clear"));

        // The password toggle uses the same .sb-field__clear class as the clear button. One click
        // turns the input type from hidden entry to "text", which shows the value.
        await cut.Section("Password with a show toggle").QuerySelector(".sb-field__clear")!.ClickAsync(new());
        Assert.Equal("text", cut.Find("#password").GetAttribute("type"));
        Assert.True(cut.Find("#disabled-field").HasAttribute("disabled"));
    }

    [Fact]
    public async Task Text_input_page_echoes_typing()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TextInputPage>();

        await cut.Section("Basic usage").QuerySelector("input")!.InputAsync(new() { Value = "Grace" });

        Assert.Contains("You typed: Grace", cut.Section("Basic usage").TextContent);
        // The error state is exposed to assistive technology as aria-invalid="true", not only
        // through styling.
        Assert.Equal("true", cut.Section("Error state").QuerySelector("input")!.GetAttribute("aria-invalid"));
        Assert.NotNull(cut.Section("Multiline").QuerySelector("textarea[rows='3']"));
    }

    [Fact]
    public async Task Text_area_page_counts_characters_against_the_limit()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TextAreaPage>();
        // A lambda rather than a stored element, so every call looks the section up again after
        // the latest render.
        var count = () => cut.Section("Character count");

        // Before any input the counter reads zero against the limit. After typing "Hello" (5
        // characters) it must read "5 / 500".
        Assert.Equal("0 / 500", count().QuerySelector(".sb-field__count")!.TextContent);
        await count().QuerySelector("textarea")!.InputAsync(new() { Value = "Hello" });

        Assert.Equal("5 / 500", count().QuerySelector(".sb-field__count")!.TextContent);
        // The counter's limit and the textarea's maxlength must agree, so the browser stops input
        // at the same 500 the counter shows.
        Assert.Equal("500", count().QuerySelector("textarea")!.GetAttribute("maxlength"));
        Assert.Equal("This field contains invalid content", cut.Section("Error state").QuerySelector(".sb-field__helper")!.TextContent);
    }

    [Fact]
    public async Task Number_field_page_steps_and_keeps_values_within_bounds()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<NumberFieldPage>();
        // Returns the first input inside the section with the given title, found again on each
        // call.
        var input = (string section) => cut.Section(section).QuerySelector("input")!;

        // One click on Increase in the Step section must leave the value at 0.5.
        await cut.Section("Step").QuerySelector("[aria-label=Increase]")!.ClickAsync(new());
        Assert.Equal("0.5", input("Step").GetAttribute("value"));

        // ChangeAsync fires the change event. A value over the maximum is clamped down, so 500
        // becomes 120, and -3 is clamped up to the minimum 0.
        await input("Minimum and maximum").ChangeAsync(new() { Value = "500" });
        Assert.Equal("120", input("Minimum and maximum").GetAttribute("value"));
        await input("Minimum and maximum").ChangeAsync(new() { Value = "-3" });
        Assert.Equal("0", input("Minimum and maximum").GetAttribute("value"));
        // Decrease at the minimum leaves the value at 0 instead of going below it.
        await cut.Section("Minimum and maximum").QuerySelector("[aria-label=Decrease]")!.ClickAsync(new());
        Assert.Equal("0", input("Minimum and maximum").GetAttribute("value"));

        // A read-only field still renders its spin buttons but disables them. The plain variant
        // renders no Increase button at all.
        Assert.True(cut.Section("Read-only").QuerySelector("[aria-label=Increase]")!.HasAttribute("disabled"));
        Assert.Empty(cut.Section("Without spin buttons").QuerySelectorAll("[aria-label=Increase]"));
    }

    [Fact]
    public async Task Checkbox_page_toggles_and_selects_all()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<CheckboxPage>();

        // The change event carries a boolean for a checkbox, and the bound value is echoed as
        // "Checked: True".
        await cut.Section("Basic checkbox").QuerySelector("input")!.ChangeAsync(new() { Value = true });
        Assert.Contains("Checked: True", cut.Section("Basic checkbox").TextContent);

        // The first input of the Indeterminate group acts as the parent box and the rest as its
        // children.
        var group = () => cut.Section("Indeterminate").QuerySelectorAll("input");
        // Checking only one child puts the parent in the mixed state (aria-checked="mixed").
        // Checking the parent afterwards must check every box in the group.
        await group()[1].ChangeAsync(new() { Value = true });
        Assert.Equal("mixed", group()[0].GetAttribute("aria-checked"));
        await group()[0].ChangeAsync(new() { Value = true });
        Assert.All(group(), box => Assert.True(box.HasAttribute("checked")));
    }

    [Fact]
    public async Task Radio_page_chooses_an_option()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<RadioPage>();

        // A radio change event sends "on". Choosing the second input selects the option whose
        // value is echoed as "option2", and that input gains the checked attribute.
        await cut.Section("Basic radio group").QuerySelectorAll("input")[1].ChangeAsync(new() { Value = "on" });

        Assert.Contains("Selected: option2", cut.Section("Basic radio group").TextContent);
        Assert.True(cut.Section("Basic radio group").QuerySelectorAll("input")[1].HasAttribute("checked"));
        Assert.NotNull(cut.Section("Horizontal").QuerySelector(".sb-radio-group--horizontal"));
    }

    [Fact]
    public async Task Switch_page_toggles_its_value()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SwitchPage>();

        await cut.Section("Basic switch").QuerySelector("input")!.ChangeAsync(new() { Value = true });

        Assert.Contains("Value: True", cut.Section("Basic switch").TextContent);
        // Every input in the Disabled section, on or off, must carry the disabled attribute.
        Assert.All(cut.Section("Disabled").QuerySelectorAll("input"), i => Assert.True(i.HasAttribute("disabled")));
    }

    [Fact]
    public async Task Slider_page_moves_its_value()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SliderPage>();

        // Slider values arrive as strings through input events. "3.5" checks that the decimal
        // slider keeps the fraction instead of rounding.
        await cut.Section("Basic slider").QuerySelector("input")!.InputAsync(new() { Value = "80" });
        await cut.Section("Decimal values").QuerySelector("input")!.InputAsync(new() { Value = "3.5" });

        Assert.Contains("Value: 80", cut.Section("Basic slider").TextContent);
        Assert.Contains("Value: 3.5", cut.Section("Decimal values").TextContent);
        // With the value display turned off, no .sb-slider__value element is rendered.
        Assert.Null(cut.Section("Without the value shown").QuerySelector(".sb-slider__value"));
    }
}
