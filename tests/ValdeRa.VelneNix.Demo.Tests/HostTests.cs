/*
 * Sends real HTTP requests through a client from the shared in-memory host and checks the served
 * HTML, the static stylesheet and markdown, and the not-found response.
 */
using System.Net;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>
/// The host is booted once for this class through IClassFixture, and each test opens its own
/// client.
/// </summary>
public class HostTests : IClassFixture<HostFactory>
{
    private readonly HostFactory host;

    public HostTests(HostFactory host) => this.host = host;

    [Fact]
    public async Task Root_leads_to_the_introduction_with_its_localized_title_and_menu()
    {
        var client = host.CreateClient();

        var html = await client.GetStringAsync("/");

        Assert.Contains("<title>Introduction - VelneNix Demo</title>", html);
        Assert.Contains("href=\"/demo/velnenix/button\"", html);
        // The rendered menu must not contain unlocalized "Menu:Demo:" keys.
        Assert.DoesNotContain("Menu:Demo:", html);
    }

    [Fact]
    public async Task Serves_the_component_stylesheet_and_the_docs()
    {
        var client = host.CreateClient();

        // The component library's stylesheet and the demo's markdown docs are served as static web
        // assets under their packages' _content paths.
        Assert.Contains("--sb-space-4", await client.GetStringAsync("/_content/ValdeRa.VelneNix/velnenix.css"));
        Assert.StartsWith("# SbButton", await client.GetStringAsync("/_content/ValdeRa.VelneNix.Demo/docs/SbButton.md"));
    }

    [Fact]
    public async Task Unknown_route_shows_the_not_found_view()
    {
        var response = await host.CreateClient().GetAsync("/demo/velnenix/no-such-page");

        // An unknown route returns a 404 status and still renders a page with the Not found
        // heading.
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Contains("<h1>Not found</h1>", await response.Content.ReadAsStringAsync());
    }
}
