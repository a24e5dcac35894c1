/*
 * Renders the error handling demo page in a DemoTestContext and checks the services it drives:
 * notifications, page blocking and page progress. ctx.Get reads those services from the same
 * provider the page uses, so their state shows what the page did. The last test instead sends an
 * HTTP request to the running host that HostFactory provides, with no login.
 */
using Bunit;
using ValdeRa.VelneNix.Demo.Pages.ErrorHandling;
using ValdeRa.ZalnoLor.UI.Blazor;
using ValdeRa.ZalnoLor.UI.Notifications;
using ValdeRa.ZalnoLor.UI.Progression;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Error handling pages: failed operations reported, notifications, page progress, and the denied page.</summary>
public class ErrorHandlingTests : IClassFixture<HostFactory>
{
    /// <summary>
    /// The xUnit class fixture is shared by every test in this class.
    /// </summary>
    private readonly HostFactory host;

    public ErrorHandlingTests(HostFactory host) => this.host = host;

    private static AngleSharp.Dom.IElement Button(IRenderedComponent<ErrorDemoPage> cut, string text) =>
        cut.FindAll("button").Single(b => b.TextContent.Trim() == text);

    /// <summary>
    /// Each row gives a button, the expected notification title and the expected message, compared
    /// by record equality below.
    /// </summary>
    [Theory]
    [InlineData("Simulate a backend error", "Error", "The operation could not be completed: Demo: simulated backend/API error")]
    [InlineData("Simulate a validation error", "Validation error", "Demo: simulated validation error - Name is required.")]
    [InlineData("Simulate a network error", "Network error", "The server could not be reached. Check the connection and try again.")]
    public async Task Failed_operation_is_reported_and_its_loading_state_cleared(string button, string title, string message)
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ErrorDemoPage>();

        await Button(cut, button).ClickAsync(new());

        // Single also asserts that the failure produced exactly one notification.
        var notification = ctx.Get<UiNotificationService>().Notifications.Single();
        Assert.Equal(new UiNotification(UiNotificationType.Error, message, title), notification);
        // An enabled button and an unblocked page show the loading state was cleared after the
        // failure.
        Assert.False(Button(cut, button).HasAttribute("disabled"));
        Assert.False(ctx.Get<UiPageBlockService>().Blocked);
    }

    [Fact]
    public async Task Notification_buttons_send_the_four_kinds()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ErrorDemoPage>();

        foreach (var text in new[] { "Success Toast", "Info Toast", "Warning Toast", "Error Toast" })
        {
            await Button(cut, text).ClickAsync(new());
        }

        // Notifications are listed in the order they were sent, which matches the click order.
        Assert.Equal(new[] { UiNotificationType.Success, UiNotificationType.Info, UiNotificationType.Warning, UiNotificationType.Error },
            ctx.Get<UiNotificationService>().Notifications.Select(n => n.Type));
    }

    [Fact]
    public async Task Progress_buttons_show_set_and_hide_the_page_progress()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ErrorDemoPage>();
        var progress = ctx.Get<UiPageProgressService>();

        Button(cut, "Show 50% Progress").Click();
        // WaitForAssertion retries until Visible turns true, so the check does not depend on when
        // the click's handler finishes.
        cut.WaitForAssertion(() => Assert.True(progress.Visible));
        Assert.Equal(50, progress.Value);

        await Button(cut, "Hide Progress").ClickAsync(new());
        Assert.False(progress.Visible);

        Button(cut, "Show Progress").Click();
        cut.WaitForAssertion(() => Assert.True(progress.Visible));
        // Plain Show Progress sets no value, leaving Value null.
        Assert.Null(progress.Value);
    }

    [Fact]
    public async Task Forbidden_page_is_denied_to_the_anonymous_visitor()
    {
        // A plain HttpClient request carries no credentials, so the host renders the page for an
        // anonymous visitor.
        var html = await host.CreateClient().GetStringAsync("/demo/forbidden-demo");

        Assert.Contains("<h1>Not authorized</h1>", html);
        Assert.DoesNotContain("ForbiddenDemoRole role", html);
    }
}
