/*
 * Renders each feedback demo page (alerts, banners, badges, toasts, snackbars, progress, spinners
 * and skeletons) and checks its sections through RenderedPageExtensions.Section, which finds a
 * demo section by its h2 title. Most tests click the controls inside a section and then query that
 * section again. Two tests render SbProgress directly to check how it clamps its value.
 */
using Bunit;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Feedback pages: each page's main example, and the rules under them.</summary>
public class FeedbackPagesTests
{
    [Fact]
    public async Task Alert_page_dismisses_its_alert_and_shows_it_again()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<AlertPage>();
        // Found again on every call because the dismiss and re-show clicks re-render the section.
        var section = () => cut.Section("Dismissible");

        await section().QuerySelector(".sb-alert__close")!.ClickAsync(new());
        Assert.Null(section().QuerySelector(".sb-alert"));

        // The section's example button shows the alert again after it was dismissed.
        await section().QuerySelector(".demo-section__example button")!.ClickAsync(new());
        Assert.Contains("Close this alert with its button.", section().QuerySelector(".sb-alert")!.TextContent);
        Assert.Equal(4, cut.Section("Severities").QuerySelectorAll(".sb-alert").Length);
    }

    [Fact]
    public async Task Banner_page_closes_dismissible_banners_only()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<BannerPage>();

        await cut.Section("Basic banner").QuerySelector(".sb-alert__close")!.ClickAsync(new());

        // Closing removes the whole banner, not just its close button.
        Assert.Null(cut.Section("Basic banner").QuerySelector(".sb-banner"));
        Assert.Null(cut.Section("Not dismissible").QuerySelector(".sb-alert__close"));
        Assert.NotNull(cut.Section("Severity types").QuerySelector(".sb-alert--error"));
    }

    [Fact]
    public void Badge_page_caps_counts_over_their_max()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<BadgePage>();

        // The counts above the badges' maximum show "99+"; the first two show their counts as
        // given.
        Assert.Equal(new[] { "5", "25", "99+", "99+" }, cut.Section("Basic badges").QuerySelectorAll(".sb-badge").Select(b => b.TextContent.Trim()));
        Assert.Equal(3, cut.Section("Dot badges").QuerySelectorAll(".sb-badge--dot").Length);
        Assert.Equal("New", cut.Section("Custom content").QuerySelector(".sb-badge.sb-color-primary")!.TextContent.Trim());
    }

    [Fact]
    public async Task Toast_page_closes_a_toast_with_its_button()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ToastPage>();

        await cut.Section("Basic toasts").QuerySelector(".sb-alert__close")!.ClickAsync(new());

        // One toast is left after closing the other.
        Assert.Single(cut.Section("Basic toasts").QuerySelectorAll(".sb-toast"));
        Assert.Null(cut.Section("Without a close button").QuerySelector(".sb-alert__close"));
        Assert.Equal("Ada Lovelace", cut.Section("Custom content").QuerySelector(".sb-toast strong")!.TextContent);
    }

    [Fact]
    public async Task Snackbar_page_shows_a_snackbar_and_closes_it()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SnackbarPage>();
        var basic = () => cut.Section("Basic snackbar");

        await basic().QuerySelector(".demo-section__example button")!.ClickAsync(new());
        Assert.Equal("This is a snackbar.", basic().QuerySelector(".sb-snackbar__message")!.TextContent);

        await basic().QuerySelector(".sb-snackbar__close")!.ClickAsync(new());
        Assert.Null(basic().QuerySelector(".sb-snackbar"));

        // Button index 2 opens the bottom-end position, which adds the --bottomend modifier.
        await cut.Section("Positions").QuerySelectorAll(".demo-section__example button")[2].ClickAsync(new());
        Assert.NotNull(cut.Section("Positions").QuerySelector(".sb-snackbar--bottomend"));
    }

    [Fact]
    public async Task Snackbar_hides_by_itself_and_its_action_runs()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SnackbarPage>();
        var actions = () => cut.Section("With actions");

        await actions().QuerySelector(".demo-section__example button")!.ClickAsync(new());
        // Running the action performs the undo and also closes the snackbar.
        await actions().QuerySelector(".sb-snackbar__actions button")!.ClickAsync(new());
        Assert.Contains("The profile update was undone.", actions().TextContent);
        Assert.Null(actions().QuerySelector(".sb-snackbar"));

        await cut.Section("Basic snackbar").QuerySelector(".demo-section__example button")!.ClickAsync(new());
        // The basic snackbar hides without a click. The wait allows up to 8 seconds for that.
        cut.WaitForAssertion(() => Assert.Null(cut.Section("Basic snackbar").QuerySelector(".sb-snackbar")), TimeSpan.FromSeconds(8));
    }

    [Fact]
    public void Progress_page_fills_bars_to_their_value_with_labels()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ProgressPage>();

        var labelled = cut.Section("With a label").QuerySelectorAll(".sb-progress");
        Assert.Equal("35", labelled[0].GetAttribute("aria-valuenow"));
        // The fill's inline width follows the value: 35 gives "width: 35%;".
        Assert.Equal("width: 35%;", labelled[0].QuerySelector(".sb-progress__fill")!.GetAttribute("style"));
        Assert.Equal(new[] { "35%", "70%" }, labelled.Select(p => p.QuerySelector(".sb-progress__label")!.TextContent));
        // An indeterminate bar has no value, so it omits aria-valuenow.
        Assert.Null(cut.Section("Indeterminate").QuerySelector(".sb-progress")!.GetAttribute("aria-valuenow"));
        Assert.NotEmpty(cut.Section("Circular progress").QuerySelectorAll(".sb-progress--circular"));
    }

    [Fact]
    public void Progress_keeps_its_value_within_0_and_100()
    {
        using var ctx = new DemoTestContext();

        // 150 and -20 lie outside 0..100, so they test both ends of the clamp.
        var over = ctx.Render<SbProgress>(p => p.Add(c => c.Value, 150).Add(c => c.ShowLabel, true));
        var under = ctx.Render<SbProgress>(p => p.Add(c => c.Value, -20).Add(c => c.Type, SbProgressType.Circular).Add(c => c.ShowLabel, true));

        Assert.Equal("100%", over.Find(".sb-progress__label").TextContent);
        Assert.Equal("width: 100%;", over.Find(".sb-progress__fill").GetAttribute("style"));
        Assert.Equal("0%", under.Find(".sb-progress__label").TextContent);
        // The circular fill's dash array puts the clamped 0 against 100, so no arc is drawn.
        Assert.Equal("0 100", under.Find(".sb-progress__fill").GetAttribute("stroke-dasharray"));
    }

    [Fact]
    public void Spinner_page_shows_each_spinner_type()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SpinnerPage>();

        Assert.Equal(3, cut.Section("Bubbles").QuerySelectorAll(".sb-spinner-indicator--bubbles").Length);
        Assert.Equal(3, cut.Section("Ring").QuerySelectorAll(".sb-spinner-indicator--ring").Length);
        Assert.NotNull(cut.Section("Sizes").QuerySelector(".sb-spinner-indicator--lg"));
        Assert.NotNull(cut.Section("Colors").QuerySelector(".sb-color-danger"));
    }

    [Fact]
    public void Skeleton_page_draws_shapes_and_stops_animating_when_asked()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<SkeletonPage>();

        Assert.NotEmpty(cut.Section("Text lines").QuerySelectorAll(".sb-skeleton--animated"));
        Assert.Empty(cut.Section("Without animation").QuerySelectorAll(".sb-skeleton--animated"));
        // The circular skeleton's size shows up as equal width and height in its inline style.
        Assert.Equal("width: 40px; height: 40px;", cut.Section("Circular").QuerySelector(".sb-skeleton--circular")!.GetAttribute("style"));
    }
}
