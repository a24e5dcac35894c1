/*
 * Renders each page that the demo module's assembly declares as routed. It checks that
 * documentation finished loading and that no raw text keys are left. Routes supplies one theory
 * case per route template, in sorted order.
 */
using System.Reflection;
using Bunit;
using Microsoft.AspNetCore.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Every routed page of the module renders in full, with its texts rather than their keys.</summary>
public class PagesSmokeTests : IClassFixture<HostFactory>
{
    private readonly HostFactory host;

    public PagesSmokeTests(HostFactory host) => this.host = host;

    public static TheoryData<string> Routes()
    {
        var data = new TheoryData<string>();
        // A type with several route attributes adds one case for each of its templates.
        foreach (var route in typeof(VelneNixDemoModule).Assembly.GetTypes()
            .SelectMany(t => t.GetCustomAttributes<RouteAttribute>()).Select(r => r.Template).Order())
        {
            data.Add(route);
        }
        return data;
    }

    [Theory]
    [MemberData(nameof(Routes))]
    public void Page_renders_its_texts_and_docs(string route)
    {
        using var ctx = new DemoTestContext(host);
        // Single throws if two types share the same template.
        var page = typeof(VelneNixDemoModule).Assembly.GetTypes()
            .Single(t => t.GetCustomAttributes<RouteAttribute>().Any(r => r.Template == route));

        // The page type is known only at run time, so it is rendered through a builder.
        var cut = ctx.Render(b => { b.OpenComponent(0, page); b.CloseComponent(); });

        cut.WaitForAssertion(() => Assert.DoesNotContain("Loading documentation", cut.Markup), TimeSpan.FromSeconds(10));
        Assert.DoesNotContain("Could not load documentation", cut.Markup);
        // Fails on a key left untranslated, such as "Demo:Title" or "Menu:Open".
        Assert.DoesNotMatch(@"(Demo|Menu):[A-Z]", cut.Markup);
        Assert.NotEmpty(cut.FindAll(".demo-layout__content > *"));
    }
}
