/*
 * Drives the demo overlay pages through rendered markup and checks which elements appear and
 * disappear, and what text each page reports after the user answers. Each test renders one page in
 * a fresh context. It finds a page section by its heading through a lambda, so every use queries
 * the markup again after the latest render. Buttons are found by exact trimmed text inside that
 * section. Most clicks are awaited before asserting. The confirm dialogs are opened with a click
 * that is not awaited, followed by a wait for the dialog element.
 */
using AngleSharp.Dom;
using Bunit;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Overlay pages: opening and closing, the answers reported back, and the rules under them.</summary>
public class OverlayPagesTests
{
    /// <summary>
    /// Single throws when the section has no button with that exact trimmed text, or more than one.
    /// The click is sent with default mouse event arguments.
    /// </summary>
    private static Task Click(IElement section, string buttonText) =>
        section.QuerySelectorAll("button").Single(b => b.TextContent.Trim() == buttonText).ClickAsync(new());

    /// <summary>
    /// Clicks a button whose handler waits for the user's answer, without waiting for it; the click
    /// may still be queued behind another render, so callers wait for the dialog.
    /// </summary>
    private static void Ask(IElement section, string buttonText) =>
        section.QuerySelectorAll("button").Single(b => b.TextContent.Trim() == buttonText).Click();

    [Fact]
    public async Task Dialog_page_opens_and_closes_its_dialogs_and_writes_back_the_flag()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DialogPage>();
        var basic = () => cut.Section("Basic dialog");

        // The basic dialog is closed twice: first through its close button, then, after reopening,
        // by a click on the overlay. Both routes must remove the dialog element.
        await Click(basic(), "Open dialog");
        Assert.Equal("Dialog title", basic().QuerySelector(".sb-dialog__title")!.TextContent);
        await basic().QuerySelector(".sb-dialog__close")!.ClickAsync(new());
        Assert.Null(basic().QuerySelector(".sb-dialog"));

        await Click(basic(), "Open dialog");
        await basic().QuerySelector(".sb-overlay")!.ClickAsync(new());
        Assert.Null(basic().QuerySelector(".sb-dialog"));

        var confirm = () => cut.Section("Confirmation");
        await Click(confirm(), "Delete item");
        // The match is exact, so "Delete" picks the dialog's button and not the "Delete item"
        // button that opened it.
        await Click(confirm(), "Delete");
        Assert.Null(confirm().QuerySelector(".sb-dialog"));
        Assert.Contains("The item was deleted.", confirm().TextContent);
    }

    [Fact]
    public async Task Confirm_dialog_page_reports_confirm_and_cancel()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ConfirmDialogPage>();
        var basic = () => cut.Section("Basic usage");
        var danger = () => cut.Section("Danger variant");

        // Each answer below is given only after the dialog element is found. The alert then
        // reports which answer the page received.
        Ask(basic(), "Show dialog");
        cut.WaitForElement(".sb-confirm-dialog");
        await Click(basic(), "Confirm");
        Assert.Contains("You confirmed.", basic().QuerySelector(".sb-alert")!.TextContent);

        Ask(danger(), "Delete item");
        cut.WaitForElement(".sb-confirm-dialog");
        // The danger variant is recognised only by an element with the danger colour class
        // somewhere in the section.
        Assert.NotNull(danger().QuerySelector(".sb-color-danger"));
        await Click(danger(), "Keep");
        Assert.Contains("The deletion was cancelled.", danger().QuerySelector(".sb-alert")!.TextContent);

        Ask(basic(), "Show dialog");
        cut.WaitForElement(".sb-confirm-dialog");
        // A click on the overlay counts as cancelling, so the basic section reports "You
        // cancelled." rather than leaving the earlier confirmation text.
        await basic().QuerySelector(".sb-overlay")!.ClickAsync(new());
        Assert.Contains("You cancelled.", basic().QuerySelector(".sb-alert")!.TextContent);
    }

    [Fact]
    public async Task Confirm_dialog_ignores_the_overlay_when_told_to_and_can_lack_a_cancel_button()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ConfirmDialogPage>();
        var prevent = () => cut.Section("Not closed by the overlay");

        await Click(prevent(), "Ask for a decision");
        // Here the overlay click must leave the dialog open. Only the "Go back" button closes it.
        await prevent().QuerySelector(".sb-overlay")!.ClickAsync(new());
        Assert.NotNull(prevent().QuerySelector(".sb-confirm-dialog"));
        await Click(prevent(), "Go back");
        Assert.Null(prevent().QuerySelector(".sb-confirm-dialog"));

        await Click(cut.Section("Without a cancel button"), "Show notice");
        // With no cancel button, the footer holds exactly one button. Assert.Single fails on zero
        // buttons or on two.
        Assert.Single(cut.Section("Without a cancel button").QuerySelectorAll(".sb-dialog__footer button"));
    }

    [Fact]
    public async Task Drawer_page_opens_drawers_on_each_side_and_closes_them()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<DrawerPage>();
        var placements = () => cut.Section("Placements");

        await Click(placements(), "Bottom");
        // The style attribute is compared as a whole string, so even spacing or the trailing
        // semicolon must match.
        Assert.Equal("height: 300px;", placements().QuerySelector(".sb-drawer--bottom")!.GetAttribute("style"));
        await placements().QuerySelector(".sb-dialog__close")!.ClickAsync(new());
        Assert.Null(placements().QuerySelector(".sb-drawer"));

        await Click(cut.Section("Custom width"), "Wide drawer");
        // The wide drawer opens on the end side, and its width appears in the same exact style
        // format as the bottom drawer's height.
        Assert.Equal("width: 600px;", cut.Section("Custom width").QuerySelector(".sb-drawer--end")!.GetAttribute("style"));

        await Click(cut.Section("With a footer"), "Open the form");
        // Submitting the footer form must also close the drawer, as the close button does in the
        // placements section.
        await Click(cut.Section("With a footer"), "Submit");
        Assert.Null(cut.Section("With a footer").QuerySelector(".sb-drawer"));
    }

    [Fact]
    public async Task Menu_page_runs_an_item_and_closes_the_menu()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<MenuPage>();
        var basic = () => cut.Section("Basic menu");

        await Click(basic(), "Open menu");
        // Only menu items are searched, and the text must equal "Open" exactly. Choosing it must
        // both close the menu and print the choice.
        await basic().QuerySelectorAll(".sb-menu__item").Single(i => i.TextContent.Trim() == "Open").ClickAsync(new());

        Assert.Null(basic().QuerySelector(".sb-menu"));
        Assert.Contains("You chose: Open", basic().TextContent);
    }

    [Fact]
    public async Task Menu_disables_items_and_closes_on_an_outside_click()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<MenuPage>();
        var disabled = () => cut.Section("With disabled items");

        await Click(disabled(), "Options");
        // Contains is used instead of an exact match, so extra text inside the item does not stop
        // "Paste" from being found.
        Assert.True(disabled().QuerySelectorAll(".sb-menu__item").Single(i => i.TextContent.Contains("Paste")).HasAttribute("disabled"));
        // QuerySelector returns the first shortcut in the section, so this checks that the first
        // item's shortcut reads "Ctrl+X".
        Assert.Equal("Ctrl+X", disabled().QuerySelector(".sb-menu__shortcut")!.TextContent);

        await disabled().QuerySelector(".sb-overlay")!.ClickAsync(new());
        Assert.Null(disabled().QuerySelector(".sb-menu"));
    }

    [Fact]
    public async Task Popover_page_opens_beside_its_anchor_and_closes_outside()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<PopoverPage>();
        var basic = () => cut.Section("Basic popover");

        await Click(basic(), "Open popover");
        Assert.Equal("Popover title", basic().QuerySelector(".sb-popover h5")!.TextContent);

        await basic().QuerySelector(".sb-overlay")!.ClickAsync(new());
        Assert.Null(basic().QuerySelector(".sb-popover"));
    }

    [Fact]
    public async Task Tooltip_page_shows_a_tooltip_on_hover_and_focus_and_hides_it()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<TooltipPage>();
        var anchor = () => cut.Section("With a delay").QuerySelector(".sb-tooltip-anchor")!;

        // In this section the mouse enter shows the tooltip in the same awaited event, so the next
        // line asserts without waiting.
        await anchor().TriggerEventAsync("onmouseenter", new Microsoft.AspNetCore.Components.Web.MouseEventArgs());
        Assert.Equal("Shown at once", anchor().QuerySelector(".sb-tooltip")!.TextContent);
        await anchor().TriggerEventAsync("onmouseleave", new Microsoft.AspNetCore.Components.Web.MouseEventArgs());
        Assert.Null(anchor().QuerySelector(".sb-tooltip"));

        var basic = () => cut.Section("Basic tooltip").QuerySelector(".sb-tooltip-anchor")!;
        await basic().TriggerEventAsync("onfocusin", new Microsoft.AspNetCore.Components.Web.FocusEventArgs());
        // Focus in the basic section is checked with WaitForAssertion, which retries until the
        // tooltip text appears instead of asserting once.
        cut.WaitForAssertion(() => Assert.Equal("This is a tooltip", basic().QuerySelector(".sb-tooltip")!.TextContent));
    }
}
