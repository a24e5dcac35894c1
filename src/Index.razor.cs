/*
 * Renders the demo's landing page at a fixed route by building the render tree in code rather than
 * Razor markup. BuildRenderTree sets the browser title and wraps the page in DemoLayout, whose
 * content BuildPage fills with three sections: hero, capability cards and feature cards. The cards
 * come from two static tables of link or icon plus localization keys, and nearly all visible text
 * goes through the injected localizer. Each section and each text element opens its own region, so
 * sequence numbers restart at zero inside it and can repeat across loop iterations.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages;

[Route("/demo/velnenix")]
public class Index : ComponentBase
{
    /// <summary>
    /// Each entry becomes one link card in the capabilities grid, in array order. The title and
    /// description keys are resolved on every render, so a culture change alters the card text
    /// without touching this table.
    /// </summary>
    private static readonly (string Href, string TitleKey, string DescriptionKey)[] Capabilities =
    {
        ("/demo/velnenix/button", "Menu:Demo:Actions", "Demo:IntroCapabilityActions"),
        ("/demo/velnenix/text-field", "Menu:Demo:Forms", "Demo:IntroCapabilityForms"),
        ("/demo/velnenix/data-grid", "Menu:Demo:Data", "Demo:IntroCapabilityData"),
        ("/demo/velnenix/stack", "Menu:Demo:Layout", "Demo:IntroCapabilityLayout"),
        ("/demo/velnenix/tabs", "Menu:Demo:Navigation", "Demo:IntroCapabilityNavigation"),
        ("/demo/velnenix/dialog", "Menu:Demo:Overlays", "Demo:IntroCapabilityOverlays"),
        ("/demo/velnenix/alert", "Menu:Demo:Feedback", "Demo:IntroCapabilityFeedback"),
        ("/demo/velnenix/card", "Menu:Demo:Surfaces", "Demo:IntroCapabilitySurfaces"),
        ("/demo/velnenix/text", "Menu:Demo:Typography", "Demo:IntroCapabilityTypography")
    };

    /// <summary>
    /// Icon names go unchanged to SbIcon's Name parameter; the title and description keys are
    /// resolved through the localizer, just as in Capabilities.
    /// </summary>
    private static readonly (string Icon, string TitleKey, string DescriptionKey)[] Features =
    {
        ("palette", "Demo:FeatureTheming", "Demo:FeatureThemingDesc"),
        ("globe", "Demo:FeatureRtl", "Demo:FeatureRtlDesc"),
        ("shield-check", "Demo:FeatureA11y", "Demo:FeatureA11yDesc"),
        ("package", "Demo:FeatureSelfContained", "Demo:FeatureSelfContainedDesc"),
        ("clipboard-check", "Demo:FeatureTested", "Demo:FeatureTestedDesc"),
        ("smartphone", "Demo:FeatureResponsive", "Demo:FeatureResponsiveDesc")
    };

    /// <summary>
    /// Set by dependency injection before rendering. The null! initializer only silences
    /// nullability warnings, so the property is not usable if the page is created outside the
    /// component framework.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title is the localized introduction menu text, then " - ", then the localized page
        // title.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(0, L["Menu:Demo:Introduction"].Value + " - " + L["Demo:PageTitle"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\n\n");
        builder.OpenComponent<DemoLayout>(3);
        // BuildPage is passed as a RenderFragment delegate. It runs when DemoLayout renders its
        // ChildContent, using the layout's builder, not during this method.
        builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildPage);
        builder.CloseComponent();
    }

    private void BuildPage(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "docs-home");
        // The three helpers get distinct sequences 2, 3 and 4. Each opens a region under its
        // number, so their inner numbering cannot clash.
        BuildHero(builder, 2);
        BuildCapabilities(builder, 3);
        BuildFeatures(builder, 4);
        builder.CloseElement();
    }

    private void BuildHero(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "section");
        builder.AddAttribute(1, "class", "docs-hero");
        AddText(builder, 2, "h1", "docs-hero-title", "Demo:HeroTitle");
        AddText(builder, 3, "p", "docs-hero-tagline", "Demo:IntroTagline");
        AddText(builder, 4, "p", "docs-hero-lead", "Demo:IntroLead");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "docs-hero-badges");
        // These three badges are literal markup inserted verbatim and never localized. The fourth
        // badge, built next inside the same div, is the only localized one.
        builder.AddMarkupContent(7,
            "<span class=\"docs-badge docs-badge--primary\">v0.1.0-alpha</span>\n" +
            "<span class=\"docs-badge docs-badge--secondary\">.NET 10</span>\n" +
            "<span class=\"docs-badge docs-badge--secondary\">Blazor</span>\n");
        builder.OpenElement(8, "span");
        builder.AddAttribute(9, "class", "docs-badge docs-badge--secondary");
        builder.AddContent(10, L["Demo:IntroComponentsCount"].Value);
        builder.CloseElement();
        builder.CloseElement();
        // NavLink renders an anchor and can add an active CSS class when the current URL matches
        // its href.
        builder.OpenComponent<NavLink>(11);
        builder.AddAttribute(12, "href", "/demo/velnenix/getting-started");
        builder.AddAttribute(13, "class", "docs-hero-cta");
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(link =>
            link.AddContent(0, L["Menu:Demo:GettingStarted"].Value)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    private void BuildCapabilities(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "section");
        builder.AddAttribute(1, "class", "docs-capabilities");
        AddText(builder, 2, "h2", "docs-section-title", "Demo:IntroCapabilitiesTitle");
        AddText(builder, 3, "p", "docs-section-lead", "Demo:IntroCapabilitiesLead");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "docs-capabilities-grid");
        // Every card reuses sequences 6 to 10, and the diff matches cards by position. This stays
        // stable only because the table is static and never reorders.
        foreach (var capability in Capabilities)
        {
            builder.OpenElement(6, "a");
            builder.AddAttribute(7, "href", capability.Href);
            builder.AddAttribute(8, "class", "demo-category-card");
            AddText(builder, 9, "h3", null, capability.TitleKey);
            AddText(builder, 10, "p", null, capability.DescriptionKey);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    private void BuildFeatures(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "section");
        builder.AddAttribute(1, "class", "docs-features");
        AddText(builder, 2, "h2", "docs-section-title", "Demo:IntroWhyTitle");
        AddText(builder, 3, "p", "docs-section-lead", "Demo:IntroWhyLead");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "docs-features-grid");
        foreach (var feature in Features)
        {
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "docs-feature-card");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "docs-feature-icon");
            // The icon is drawn at ExtraLarge size, with a class for styling inside the
            // docs-feature-icon wrapper.
            builder.OpenComponent<SbIcon>(10);
            builder.AddComponentParameter(11, "Name", feature.Icon);
            builder.AddComponentParameter(12, "Size", SbSize.ExtraLarge);
            builder.AddComponentParameter(13, "Class", "docs-feature-icon__svg");
            builder.CloseComponent();
            builder.CloseElement();
            AddText(builder, 14, "h3", null, feature.TitleKey);
            AddText(builder, 15, "p", null, feature.DescriptionKey);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Emits one element holding localized text. The region lets callers pass a single sequence
    /// number while the fixed inner numbers 0 to 2 stay separate from theirs. A null cssClass omits
    /// the class attribute entirely, as the card headings and descriptions do.
    /// </summary>
    private void AddText(RenderTreeBuilder builder, int sequence, string element, string? cssClass, string key)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, element);
        if (cssClass != null)
        {
            builder.AddAttribute(1, "class", cssClass);
        }
        // AddContent with a string HTML-encodes it, so markup inside a resource value appears as
        // literal text.
        builder.AddContent(2, L[key].Value);
        builder.CloseElement();
        builder.CloseRegion();
    }
}
