/*
 * Shows one markdown documentation page, fetched over HTTP from a static content folder under the
 * app's base URI, inside a block with a fixed heading. When parameters are set,
 * OnParametersSetAsync resets the state fields, fetches the file and stores either its text or an
 * error message. BuildRenderTree reads those same fields to choose between a loading note, the
 * rendered markdown and the error. Each load takes a number from a counter, and a load writes
 * state only while that number is still the latest.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.DemoComponents
{
    public class DocViewer : ComponentBase
    {
        private string? markdownContent;
        private string? error;
        private bool loading = true;
        // Counts the loads, so a reply to a load that a newer one replaced is dropped.
        private int request;

        [Parameter] public string? DocName { get; set; }
        
        /// <summary>
        /// Module/demo app name where docs/*.md are stored (under _content/{name}/).
        /// </summary>
        [Parameter] public string? ContentAssembly { get; set; }

        [Inject] private HttpClient Http { get; set; } = null!;
        [Inject] private NavigationManager Navigation { get; set; } = null!;
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // This check passes a whitespace-only name, which OnParametersSetAsync treats as no
            // name: loading ends with no content and no error, so the block shows an empty scroll
            // area.
            if (string.IsNullOrEmpty(DocName))
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "demo-docs-block");
            // The docs are English, so direction and language are fixed here whatever culture the
            // page uses.
            builder.AddAttribute(2, "dir", "ltr");
            builder.AddAttribute(3, "lang", "en");

            // Sequence numbers are constants, and each branch below has its own, so Blazor's
            // diffing can match frames between renders.
            builder.OpenComponent<SbHeading>(4);
            builder.AddComponentParameter(5, "Level", 2);
            builder.AddComponentParameter(6, "Size", (int?)4);
            builder.AddComponentParameter(7, "Class", "demo-docs-block__heading");
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(content => content.AddContent(9, "Documentation")));
            builder.CloseComponent();

            builder.AddMarkupContent(10, "\n        ");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "demo-docs-block__scroll");
            // Loading takes priority, then content, then error. An empty markdown file leaves both
            // fields empty, so nothing appears inside the scroll area.
            if (loading)
            {
                builder.OpenComponent<SbText>(13);
                builder.AddComponentParameter(14, "Color", SbColor.Secondary);
                builder.AddAttribute(15, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(16, "Loading documentation…")));
                builder.CloseComponent();
            }
            else if (!string.IsNullOrEmpty(markdownContent))
            {
                builder.OpenComponent<SbMarkdownViewer>(17);
                builder.AddComponentParameter(18, "Content", markdownContent);
                builder.AddComponentParameter(19, "Class", "demo-docs-block__content");
                builder.CloseComponent();
            }
            else if (!string.IsNullOrEmpty(error))
            {
                builder.OpenComponent<SbText>(20);
                builder.AddComponentParameter(21, "Color", SbColor.Danger);
                builder.AddAttribute(22, "ChildContent", (RenderFragment)(content => content.AddContent(23, error)));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.CloseElement();
        }

        protected override async Task OnParametersSetAsync()
        {
            // The counter goes up before the early return, so clearing DocName also makes any load
            // still in flight drop its reply.
            var current = ++request;
            if (string.IsNullOrWhiteSpace(DocName))
            {
                loading = false;
                return;
            }
            // The fields are reset before the await, so the render that happens during the fetch
            // shows the loading note and not the previous page.
            loading = true;
            error = null;
            markdownContent = null;

            try
            {
                // Without a content assembly, docs come from the demo app's own static folder,
                // e.g. "intro" becomes _content/ValdeRa.VelneNix.Demo/docs/intro.md under the
                // base URI.
                var asm = string.IsNullOrWhiteSpace(ContentAssembly)
                    ? "ValdeRa.VelneNix.Demo"
                    : ContentAssembly.Trim();
                var url = new System.Uri(new System.Uri(Navigation.BaseUri), $"_content/{asm}/docs/{DocName.Trim()}.md");
                // A non-success status throws, and the catch below turns it into the error text.
                var markdown = await Http.GetStringAsync(url);
                if (current == request) markdownContent = markdown;
            }
            catch (System.Exception ex)
            {
                if (current == request) error = "Could not load documentation: " + ex.Message;
            }
            finally
            {
                // Runs on success and failure alike, so the loading note never stays up after the
                // request ends. A request that a newer one replaced changes nothing.
                if (current == request) loading = false;
            }
        }
    }
}
