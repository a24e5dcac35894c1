/*
 * Renders a demo panel with an optional heading and description above a tab strip that switches
 * between a live example, its source code and optional markdown docs. Each tab button's click
 * handler sets the private activeTab string. On the next render, only the branch matching that
 * string is added to the content area. The docs tab and its content appear only when DocContent
 * holds non-whitespace text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.EvlarelAbp.UI.Blazor;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.DemoComponents;

public class DemoSection : EvlarelAbpComponentBase
{
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
    /// <summary>
    /// One of "example", "source" or "docs", compared as exact strings; it starts on the example
    /// tab.
    /// </summary>
    private string activeTab = "example";

    [Parameter] public string? Title { get; set; }
    [Parameter] public string? Description { get; set; }
    [Parameter] public RenderFragment? ExampleContent { get; set; }
    [Parameter] public string? SourceCode { get; set; }
    [Parameter] public string? RelatedCode { get; set; }
    [Parameter] public string? DocContent { get; set; }

    /// <summary>
    /// Whitespace-only DocContent counts as absent and hides the docs tab.
    /// </summary>
    private bool ShowDocsTab => !string.IsNullOrWhiteSpace(DocContent);

    private void ShowExample() => activeTab = "example";

    private void ShowSource() => activeTab = "source";

    private void ShowDocs() => activeTab = "docs";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "demo-section");

        // Title and Description are skipped only when null or empty; a whitespace string still
        // renders an element.
        if (!string.IsNullOrEmpty(Title))
        {
            builder.OpenComponent<SbHeading>(2);
            builder.AddComponentParameter(3, "Level", 2);
            builder.AddComponentParameter(4, "Size", (int?)4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(headingBuilder =>
            {
                headingBuilder.AddContent(6, Title);
            }));
            builder.CloseComponent();
        }

        if (!string.IsNullOrEmpty(Description))
        {
            builder.OpenComponent<SbText>(7);
            builder.AddComponentParameter(8, "Color", SbColor.Secondary);
            builder.AddComponentParameter(9, "Class", "demo-section__description");
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(textBuilder =>
            {
                textBuilder.AddContent(11, Description);
            }));
            builder.CloseComponent();
        }

        builder.OpenElement(12, "div");
        builder.AddAttribute(13, "class", "demo-section__container");

        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "demo-section__tabs");
        builder.OpenElement(16, "button");
        builder.AddAttribute(17, "class", "demo-section__tab " + (activeTab == "example" ? "demo-section__tab--active" : ""));
        // The handler runs with this component as the EventCallback receiver and only sets
        // activeTab; the chosen content appears when the component re-renders.
        builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowExample));
        builder.AddContent(19, L["Demo:TabExample"].Value);
        builder.CloseElement();
        builder.AddMarkupContent(20, "\n            ");
        builder.OpenElement(21, "button");
        builder.AddAttribute(22, "class", "demo-section__tab " + (activeTab == "source" ? "demo-section__tab--active" : ""));
        builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowSource));
        builder.AddContent(24, L["Demo:TabViewSource"].Value);
        builder.CloseElement();
        if (ShowDocsTab)
        {
            builder.OpenElement(25, "button");
            builder.AddAttribute(26, "class", "demo-section__tab " + (activeTab == "docs" ? "demo-section__tab--active" : ""));
            builder.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowDocs));
            builder.AddContent(28, L["Demo:TabDocs"].Value);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.AddMarkupContent(29, "\n\n        ");

        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "class", "demo-section__content");
        // Components inside ExampleContent leave the tree while another tab is active and are
        // created anew on return. State held by the page that owns the fragment, such as a loaded
        // dataset, survives the switch.
        if (activeTab == "example")
        {
            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "demo-section__example");
            builder.AddContent(34, ExampleContent);
            builder.CloseElement();
        }
        else if (activeTab == "source")
        {
            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "demo-section__source");
            // With RelatedCode present, it gets its own labelled block first and SourceCode is
            // labelled as markup. Without it, SourceCode appears alone and unlabelled.
            if (!string.IsNullOrEmpty(RelatedCode))
            {
                builder.OpenElement(37, "div");
                builder.AddAttribute(38, "class", "demo-section__source-block");
                builder.OpenElement(39, "span");
                builder.AddAttribute(40, "class", "demo-section__source-label");
                builder.AddContent(41, L["Demo:SourceLabelCodeBlock"].Value);
                builder.CloseElement();
                builder.AddMarkupContent(42, "\n                            ");
                builder.OpenElement(43, "pre");
                builder.OpenElement(44, "code");
                builder.AddContent(45, RelatedCode);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "demo-section__source-block");
            if (!string.IsNullOrEmpty(RelatedCode))
            {
                builder.OpenElement(48, "span");
                builder.AddAttribute(49, "class", "demo-section__source-label");
                builder.AddContent(50, L["Demo:SourceLabelMarkup"].Value);
                builder.CloseElement();
            }
            builder.OpenElement(51, "pre");
            builder.OpenElement(52, "code");
            // AddContent with a string adds text, not markup, so the source is HTML-encoded and
            // shown literally instead of parsed.
            builder.AddContent(53, SourceCode);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        else if (activeTab == "docs" && ShowDocsTab)
        {
            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "class", "demo-section__docs");
            builder.OpenComponent<SbMarkdownViewer>(56);
            builder.AddComponentParameter(57, "Content", DocContent);
            builder.AddComponentParameter(58, "Class", "demo-section__docs-content");
            builder.CloseComponent();
            builder.CloseElement();
        }
        // Closes, in order, the content div, the tab container and the outer demo-section div.
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }
}
