/*
 * Tests the demo's shared frame: the introduction and getting-started pages, the button page, the
 * DemoSection tab switcher, the DocViewer, and the menu built by the registered contributors.
 * xUnit creates one HostFactory for the class and shares it across its tests. Only the tests that
 * fetch markdown docs hand that host to DemoTestContext. The menu test runs every configured
 * contributor against a fresh root item, flattens the resulting tree, and requires every route
 * template found in the router's additional assemblies to appear as a menu URL.
 */
using System.Reflection;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using ValdeRa.EvlarelAbp.UI.Navigation;
using ValdeRa.EvlarelAbp.UI.Routing;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Pages;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>The module's frame: introduction, getting started, button page, example sections, docs and menu.</summary>
public class FrameTests : IClassFixture<HostFactory>
{
    /// <summary>
    /// In-memory demo host injected through IClassFixture. It serves the docs that ButtonPage and
    /// DocViewer load.
    /// </summary>
    private readonly HostFactory host;

    public FrameTests(HostFactory host) => this.host = host;

    [Fact]
    public void Introduction_shows_its_texts_and_links_to_each_category()
    {
        using var ctx = new DemoTestContext();

        var cut = ctx.Render<Pages.Index>();

        // The nine category cards and six feature icons are exact counts. No "Demo:" text may
        // appear, which rules out raw localization keys in the markup.
        Assert.Equal("VelneNix components for Blazor", cut.Find("h1.docs-hero-title").TextContent);
        Assert.Equal("/demo/velnenix/getting-started", cut.Find("a.docs-hero-cta").GetAttribute("href"));
        Assert.Equal(9, cut.FindAll("a.demo-category-card").Count);
        Assert.Equal(6, cut.FindAll(".docs-feature-card svg.sb-icon").Count);
        Assert.DoesNotContain("Demo:", cut.Markup);
    }

    [Fact]
    public void Getting_started_shows_its_steps_and_links()
    {
        using var ctx = new DemoTestContext();

        var cut = ctx.Render<GettingStartedPage>();

        Assert.Equal("Getting started", cut.Find("h1").TextContent);
        Assert.Equal(4, cut.FindAll("h2.demo-docs-block__heading").Count);
        // Exactly two sb-button links, in this order: back to the introduction, then on to the
        // button page.
        Assert.Equal(new[] { "/demo/velnenix", "/demo/velnenix/button" }, cut.FindAll("a.sb-button").Select(a => a.GetAttribute("href")));
        Assert.DoesNotContain("Demo:", cut.Markup);
    }

    [Fact]
    public async Task Button_page_counts_clicks_and_loads_its_docs()
    {
        // The host is passed only to tests that wait for docs. The docs block arrives after the
        // first render, hence the WaitForAssertion below.
        using var ctx = new DemoTestContext(host);
        var cut = ctx.Render<ButtonPage>();
        var clickMe = cut.FindAll("button").Single(b => b.TextContent.Trim() == "Click me");
        Assert.Contains("Not clicked yet.", cut.Markup);

        await clickMe.ClickAsync(new());
        // The button is found again instead of reusing clickMe, so the second click goes to the
        // element in the markup rendered after the first click.
        await cut.FindAll("button").Single(b => b.TextContent.Trim() == "Click me").ClickAsync(new());

        Assert.Contains("Clicked 2 times.", cut.Markup);
        // The check is retried for up to 10 seconds until the SbButton markdown heading has been
        // fetched and rendered.
        cut.WaitForAssertion(() => Assert.Equal("SbButton", cut.Find(".demo-docs-block__content h1").TextContent), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public void Button_page_keeps_disabled_and_loading_buttons_from_clicks()
    {
        using var ctx = new DemoTestContext();

        var cut = ctx.Render<ButtonPage>();

        // The states are picked out by their trimmed labels. Exactly two must match, and both must
        // carry disabled.
        var states = cut.FindAll("button").Where(b => b.TextContent.Trim() is "Disabled" or "Loading").ToList();
        Assert.Equal(2, states.Count);
        Assert.All(states, b => Assert.True(b.HasAttribute("disabled")));
        // Single also proves the page has exactly one link-styled button.
        Assert.Equal("https://github.com", cut.FindAll("a.sb-button").Single().GetAttribute("href"));
    }

    [Fact]
    public async Task Demo_section_switches_to_its_source_and_back()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<ButtonPage>();
        // Looked up again on each call, because switching tabs re-renders the section.
        var section = () => cut.FindAll(".demo-section")[0];

        // The second tab shows the source view. The source code appears, the live example is
        // removed rather than hidden, and that tab gets the active class.
        await section().QuerySelectorAll(".demo-section__tab")[1].ClickAsync(new());

        Assert.Contains("<SbButton Variant=\"SbButtonVariant.Solid\">Solid</SbButton>", section().QuerySelector(".demo-section__source code")!.TextContent);
        Assert.Null(section().QuerySelector(".demo-section__example"));
        Assert.Contains("demo-section__tab--active", section().QuerySelectorAll(".demo-section__tab")[1].ClassName);

        // Going back to the first tab renders the live example again.
        await section().QuerySelectorAll(".demo-section__tab")[0].ClickAsync(new());

        Assert.NotNull(section().QuerySelector(".demo-section__example button"));
    }

    [Fact]
    public void Demo_section_shows_related_code_apart_and_docs_as_markdown()
    {
        using var ctx = new DemoTestContext();
        // DemoSection is rendered on its own with source, related code and markdown docs supplied
        // as parameters.
        var cut = ctx.Render<DemoSection>(p => p
            .Add(s => s.SourceCode, "<SbButton />")
            .Add(s => s.RelatedCode, "private int count;")
            .Add(s => s.DocContent, "# Title"));

        // With RelatedCode set, the source view shows two labeled blocks, related code first
        // ("Code") and then the markup.
        cut.FindAll(".demo-section__tab")[1].Click();
        Assert.Equal(new[] { "Code", "Markup" }, cut.FindAll(".demo-section__source-label").Select(l => l.TextContent));
        Assert.Equal(new[] { "private int count;", "<SbButton />" }, cut.FindAll(".demo-section__source code").Select(c => c.TextContent));

        // The third tab only exists when docs are given. It renders the markdown, so "# Title"
        // becomes an h1.
        cut.FindAll(".demo-section__tab")[2].Click();
        Assert.Equal("Title", cut.Find(".demo-section__docs h1").TextContent);
    }

    [Fact]
    public void Demo_section_without_docs_has_no_docs_tab()
    {
        using var ctx = new DemoTestContext();

        // DocContent made only of whitespace counts as no docs, so just the Example and View
        // source tabs are rendered.
        var cut = ctx.Render<DemoSection>(p => p.Add(s => s.SourceCode, "x").Add(s => s.DocContent, "  "));

        Assert.Equal(new[] { "Example", "View source" }, cut.FindAll(".demo-section__tab").Select(t => t.TextContent));
    }

    [Fact]
    public void Doc_viewer_says_when_a_document_is_missing()
    {
        using var ctx = new DemoTestContext(host);

        // A document name with no file behind it must end in an error message, not an empty block.
        // The message arrives asynchronously, hence the wait.
        var cut = ctx.Render<DocViewer>(p => p.Add(d => d.DocName, "NoSuchComponent"));

        cut.WaitForAssertion(() => Assert.StartsWith("Could not load documentation: ", cut.Find(".demo-docs-block__scroll p").TextContent), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task Menu_lists_every_routed_page_with_localized_texts()
    {
        using var ctx = new DemoTestContext();
        IServiceProvider services = ctx.Services;
        // A fresh root item that the contributors fill with child items.
        var menu = new ApplicationMenuItem("Main", "Main");
        foreach (var contributor in services.GetRequiredService<IOptions<EvlarelAbpNavigationOptions>>().Value.MenuContributors)
        {
            // Contributors run one after another, each awaited, against the same root.
            await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, services));
        }

        var items = Flatten(menu).ToList();
        // Collects every route template from every type in the router's additional assemblies. A
        // component with several RouteAttributes adds one template for each.
        var routes = services.GetRequiredService<IOptions<EvlarelAbpRouterOptions>>().Value.AdditionalAssemblies
            .SelectMany(a => a.GetTypes())
            .SelectMany(t => t.GetCustomAttributes<RouteAttribute>())
            .Select(r => r.Template);

        // Each route must match some menu URL exactly. Menu items without a route are not rejected
        // here.
        Assert.All(routes, route => Assert.Contains(route, items.Select(i => i.Url)));
        // No display name may keep the "Menu:" key prefix, so every label must have been
        // localized.
        Assert.All(items, i => Assert.DoesNotContain("Menu:", i.DisplayName));
        Assert.Equal("Button", items.Single(i => i.Url == "/demo/velnenix/button").DisplayName);
    }

    /// <summary>
    /// Depth-first walk that yields each child before its descendants and leaves out the root
    /// itself. For Main &gt; A &gt; B plus Main &gt; C it yields A, B, C.
    /// </summary>
    private static IEnumerable<ApplicationMenuItem> Flatten(ApplicationMenuItem item) =>
        item.Items.SelectMany(child => Flatten(child).Prepend(child));
}
