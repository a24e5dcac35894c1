/*
 * Renders a demo page for the markdown editor at a fixed route: a title, an intro text, five
 * example sections and then generated documentation. Each section pairs a live SbMarkdownEditor
 * with snippet text shown only for display. The render tree is built by hand in BuildRenderTree,
 * and every localized label is read through the injected L at render time. Each editor's text
 * lives in a private field of this page. The editor reports edits through a callback that writes
 * that field, and the next render passes the field back in as the editor's value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Contracts.Editors;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/markdown-editor")]
public class MarkdownEditorPage : ComponentBase
{
    /// <summary>
    /// Snippet strings are plain text handed to DemoSection as SourceCode and RelatedCode. They are
    /// never compiled, so editing them changes only what the page displays, not how the live
    /// editors below are configured.
    /// </summary>
    private const string toolbarCodeBehind = @"private string _toolbarContent = ""# Toolbar demo"";";

    private const string toolbarCode = @"<SbMarkdownEditor @bind-Value=""_toolbarContent""
                  MinHeight=""360px""
                  UseToolbarContributors=""true""
                  EnableMermaid=""true""
                  EnableHighlight=""true"" />";

    private const string previewCodeBehind = @"private string _previewContent = ""# Mermaid & highlight.js..."";";

    private const string previewCode = @"<SbMarkdownEditor @bind-Value=""_previewContent""
                  MinHeight=""420px""
                  UseToolbarContributors=""true""
                  EnableMermaid=""true""
                  EnableHighlight=""true"" />";

    private const string sourceCodeBehind = @"private string _sourceContent = ""<div>...</div>"";";

    private const string sourceCode = @"<SbMarkdownEditor @bind-Value=""_sourceContent""
                  EditorMode=""SbMarkdownEditorMode.Source""
                  EnablePreview=""false""
                  UseToolbarContributors=""true"" />";

    /// <summary>
    /// The verbatim string spans two lines, and its line break and unindented second line are part
    /// of the displayed snippet text.
    /// </summary>
    private const string diffCodeBehind = @"private string _originalContent = ""..."";
private string _suggestedContent = ""..."";";

    private const string diffCode = @"<SbMarkdownEditor IsDiffReview=""true""
                  OriginalValue=""@_originalContent""
                  SuggestedValue=""@_suggestedContent""
                  SuggestedValueChanged=""@((string v) => _suggestedContent = v)"" />";

    private const string noToolbarCodeBehind = @"private string _plainContent = ""Plain markdown"";";

    private const string noToolbarCode = @"<SbMarkdownEditor @bind-Value=""_plainContent""
                  HideToolbar=""true""
                  EnablePreview=""false"" />";

    /// <summary>
    /// Filled by the component activator before the first render. The null-forgiving initializer
    /// only silences the nullable warning, so any use of L before injection, such as in a
    /// constructor, would see null.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Initial editor contents. Each field is the single store for one editor's text and is
    /// overwritten by that editor's change callback.
    /// </summary>
    private string _toolbarContent = "# Toolbar demo\n\nUse the toolbar for **bold**, _italic_, lists, links, and preview modes.";

    /// <summary>
    /// Holds csharp, javascript, mermaid, note and tip fenced blocks, so the editor that has
    /// EnableMermaid and EnableHighlight set has diagram and code content to render in its preview
    /// modes.
    /// </summary>
    private string _previewContent = "# Mermaid & highlight.js\n\nToggle **Preview** or **Side by Side** in the toolbar to render diagrams and code blocks.\n\n## Syntax highlighting\n\n```csharp\npublic sealed class OrderService\n{\n    public async Task ConfirmAsync(Guid orderId, CancellationToken ct = default)\n    {\n        await _repository.UpdateStatusAsync(orderId, OrderStatus.Confirmed, ct);\n    }\n}\n```\n\n```javascript\nexport function renderDiagram(source) {\n    return mermaid.render('diagram', source);\n}\n```\n\n## Mermaid flowchart\n\n```mermaid\nflowchart LR\n    Draft --> Review\n    Review -->|Approve| Publish\n    Review -->|Reject| Draft\n```\n\n## Alert callouts\n\n```note\nNotes render as styled callouts in preview.\n```\n\n```tip\nUse side-by-side mode while editing long documents.\n```";

    /// <summary>
    /// The double-brace placeholders are ordinary characters to the editor, and nothing on this
    /// page substitutes them.
    /// </summary>
    private string _sourceContent = "<div class=\"email-template\">\n  <h1>{{ subject }}</h1>\n  <p>Hello {{ user.name }},</p>\n</div>";

    /// <summary>
    /// Diff pair: the suggested text differs from the original only by the bold order id, and only
    /// the suggested side receives edits.
    /// </summary>
    private string _originalContent = "Hello {{ user.name }},\nYour order is confirmed.";

    private string _suggestedContent = "Hello {{ user.name }},\nYour order **#{{ order.id }}** is confirmed.";

    private string _plainContent = "Plain markdown textarea fallback with toolbar hidden.";

    /// <summary>
    /// Sequence numbers run from 0 to 116 across the whole method, including those inside nested
    /// fragments, and each is a literal tied to one source position. Blazor's diff matches frames
    /// by these numbers, so a new frame needs a fresh unique literal, and reused or computed
    /// numbers can make updates attach to the wrong frame.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // Joins the page's menu label and the demo's menu label with " - ". Both are looked up on
        // every render.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, $"{L["Menu:Demo:MarkdownEditor"].Value} - {L["Menu:Demo:VelneNixDemo"].Value}")));
        builder.CloseComponent();
        // Whitespace-only markup frames reproduce the spacing a Razor template would emit between
        // elements. They carry no layout meaning but still take their own sequence numbers.
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
                heading.AddContent(9, L["Menu:Demo:MarkdownEditor"].Value)));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                text.AddContent(14, L["Demo:MarkdownEditorPageDescription"].Value)));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            // Toolbar
            layout.OpenComponent<DemoSection>(18);
            // Title and both snippets go to DemoSection as plain values, while the live example is
            // passed as the ExampleContent fragment.
            layout.AddComponentParameter(19, "Title", L["Demo:MarkdownEditorToolbar"].Value);
            layout.AddComponentParameter(20, "SourceCode", toolbarCode);
            layout.AddComponentParameter(21, "RelatedCode", toolbarCodeBehind);
            // The fragment captures this page, so it reads the current field values each time
            // DemoSection renders it, not the values at the time the lambda was created.
            layout.AddAttribute(22, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(23);
                example.AddComponentParameter(24, "Gap", 3);
                example.AddAttribute(25, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbText>(26);
                    stack.AddComponentParameter(27, "Color", SbColor.Muted);
                    stack.AddAttribute(28, "ChildContent", (RenderFragment)(hint =>
                        hint.AddContent(29, L["Demo:MarkdownEditorToolbarHint"].Value)));
                    stack.CloseComponent();
                    stack.AddMarkupContent(30, "\n                ");

                    stack.OpenComponent<SbMarkdownEditor>(31);
                    stack.AddComponentParameter(32, "MinHeight", "360px");
                    stack.AddComponentParameter(33, "UseToolbarContributors", true);
                    stack.AddComponentParameter(34, "EnableMermaid", true);
                    stack.AddComponentParameter(35, "EnableHighlight", true);
                    // Value and ValueChanged together form the two-way binding that the snippet
                    // writes as @bind-Value. Without ValueChanged the field, and therefore the
                    // value passed on each re-render, would stay at its initial text.
                    stack.AddComponentParameter(36, "Value", _toolbarContent);
                    // Creating the callback with this as receiver routes it through this page's
                    // event handling, which re-renders the page after the field is assigned.
                    stack.AddComponentParameter(37, "ValueChanged",
                        EventCallback.Factory.Create<string>(this, value => _toolbarContent = value));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(38, "\n\n    ");

            // Mermaid & highlight.js
            layout.OpenComponent<DemoSection>(39);
            layout.AddComponentParameter(40, "Title", L["Demo:MarkdownEditorMermaidHighlight"].Value);
            layout.AddComponentParameter(41, "SourceCode", previewCode);
            layout.AddComponentParameter(42, "RelatedCode", previewCodeBehind);
            layout.AddAttribute(43, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(44);
                example.AddComponentParameter(45, "Gap", 3);
                example.AddAttribute(46, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbText>(47);
                    stack.AddComponentParameter(48, "Color", SbColor.Muted);
                    stack.AddAttribute(49, "ChildContent", (RenderFragment)(hint =>
                        hint.AddContent(50, L["Demo:MarkdownEditorMermaidHighlightHint"].Value)));
                    stack.CloseComponent();
                    stack.AddMarkupContent(51, "\n                ");

                    stack.OpenComponent<SbMarkdownEditor>(52);
                    // A taller minimum height than the toolbar example leaves room for the
                    // rendered diagram and code blocks.
                    stack.AddComponentParameter(53, "MinHeight", "420px");
                    stack.AddComponentParameter(54, "UseToolbarContributors", true);
                    stack.AddComponentParameter(55, "EnableMermaid", true);
                    stack.AddComponentParameter(56, "EnableHighlight", true);
                    stack.AddComponentParameter(57, "Value", _previewContent);
                    stack.AddComponentParameter(58, "ValueChanged",
                        EventCallback.Factory.Create<string>(this, value => _previewContent = value));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(59, "\n\n    ");

            // Source mode
            layout.OpenComponent<DemoSection>(60);
            layout.AddComponentParameter(61, "Title", L["Demo:MarkdownEditorSourceMode"].Value);
            layout.AddComponentParameter(62, "SourceCode", sourceCode);
            layout.AddComponentParameter(63, "RelatedCode", sourceCodeBehind);
            layout.AddAttribute(64, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(65);
                example.AddComponentParameter(66, "Gap", 3);
                example.AddAttribute(67, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbText>(68);
                    stack.AddComponentParameter(69, "Color", SbColor.Muted);
                    stack.AddAttribute(70, "ChildContent", (RenderFragment)(hint =>
                        hint.AddContent(71, L["Demo:MarkdownEditorSourceModeHint"].Value)));
                    stack.CloseComponent();
                    stack.AddMarkupContent(72, "\n                ");

                    stack.OpenComponent<SbMarkdownEditor>(73);
                    // Source mode with preview turned off suits the HTML-with-placeholders content
                    // held in _sourceContent.
                    stack.AddComponentParameter(74, "EditorMode", SbMarkdownEditorMode.Source);
                    stack.AddComponentParameter(75, "EnablePreview", false);
                    stack.AddComponentParameter(76, "MinHeight", "240px");
                    stack.AddComponentParameter(77, "UseToolbarContributors", true);
                    stack.AddComponentParameter(78, "Value", _sourceContent);
                    stack.AddComponentParameter(79, "ValueChanged",
                        EventCallback.Factory.Create<string>(this, value => _sourceContent = value));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(80, "\n\n    ");

            // Diff review
            layout.OpenComponent<DemoSection>(81);
            layout.AddComponentParameter(82, "Title", L["Demo:MarkdownEditorDiffReview"].Value);
            layout.AddComponentParameter(83, "SourceCode", diffCode);
            layout.AddComponentParameter(84, "RelatedCode", diffCodeBehind);
            layout.AddAttribute(85, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(86);
                example.AddComponentParameter(87, "Gap", 3);
                example.AddAttribute(88, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbText>(89);
                    stack.AddComponentParameter(90, "Color", SbColor.Muted);
                    stack.AddAttribute(91, "ChildContent", (RenderFragment)(hint =>
                        hint.AddContent(92, L["Demo:MarkdownEditorDiffReviewHint"].Value)));
                    stack.CloseComponent();
                    stack.AddMarkupContent(93, "\n                ");

                    stack.OpenComponent<SbMarkdownEditor>(94);
                    // Diff review passes OriginalValue and SuggestedValue instead of Value. Only
                    // SuggestedValue has a change callback, so edits never update
                    // _originalContent.
                    stack.AddComponentParameter(95, "IsDiffReview", true);
                    stack.AddComponentParameter(96, "OriginalValue", _originalContent);
                    stack.AddComponentParameter(97, "SuggestedValue", _suggestedContent);
                    // The lambda's explicit string parameter matches the displayed snippet.
                    // Create<string> would infer the same type without it.
                    stack.AddComponentParameter(98, "SuggestedValueChanged",
                        EventCallback.Factory.Create<string>(this, (string v) => _suggestedContent = v));
                    stack.AddComponentParameter(99, "MinHeight", "280px");
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(100, "\n\n    ");

            // No toolbar
            layout.OpenComponent<DemoSection>(101);
            layout.AddComponentParameter(102, "Title", L["Demo:MarkdownEditorNoToolbar"].Value);
            layout.AddComponentParameter(103, "SourceCode", noToolbarCode);
            layout.AddComponentParameter(104, "RelatedCode", noToolbarCodeBehind);
            layout.AddAttribute(105, "ExampleContent", (RenderFragment)(example =>
            {
                // Unlike the other sections, this editor sits directly in ExampleContent, with no
                // stack and no hint text.
                example.OpenComponent<SbMarkdownEditor>(106);
                example.AddComponentParameter(107, "HideToolbar", true);
                example.AddComponentParameter(108, "MinHeight", "180px");
                example.AddComponentParameter(109, "EnablePreview", false);
                example.AddComponentParameter(110, "Value", _plainContent);
                example.AddComponentParameter(111, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => _plainContent = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(112, "\n\n    ");

            layout.OpenComponent<SbDivider>(113);
            layout.CloseComponent();
            layout.AddMarkupContent(114, "\n\n    ");

            // DocName is a lookup string, not a type reference, so renaming the editor component
            // does not change which documentation entry is shown.
            layout.OpenComponent<DocViewer>(115);
            layout.AddComponentParameter(116, "DocName", "SbMarkdownEditor");
            layout.CloseComponent();
        }));
        // Closes DemoLayout. Every OpenComponent needs a matching CloseComponent on the same
        // builder, or the render tree's frame nesting is broken.
        builder.CloseComponent();
    }
}
