/*
 * Renders a routable demo page for the rich text editor component. The page shows a localized
 * title and intro, then five example sections, then a documentation viewer. Four examples bind an
 * editor two-way to a private string field, so typed content survives re-renders of the page. The
 * fifth example shows fixed markup in read-only mode. Each section pairs the live editor with
 * source snippets held in string constants.
 */
namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.Extensions.Localization;
    using ValdeRa.VelneNix.Components;
    using ValdeRa.VelneNix.Components.Forms;
    using ValdeRa.VelneNix.Components.Layout;
    using ValdeRa.VelneNix.Components.Surfaces;
    using ValdeRa.VelneNix.Components.Typography;
    using ValdeRa.VelneNix.Demo.DemoComponents;
    using ValdeRa.VelneNix.Demo.Localization;

    /// <summary>
    /// The page is served at this path. Changing the path breaks any navigation links that point to
    /// it.
    /// </summary>
    [Route("/demo/velnenix/rich-text-editor")]
    public class RichTextEditorPage : ComponentBase
    {
        /// <summary>
        /// Backing fields for the four editable examples, one field per editor. They start null, so
        /// each editor opens empty. The only thing that assigns each field is its own editor's
        /// ValueChanged callback in BuildRenderTree.
        /// </summary>
        private string? _content;
        private string? _description;
        private string? _articleContent;
        private string? _note;
        /// <summary>
        /// The read-only example's markup. Nothing reassigns it, so the editor always shows this
        /// text. The same initializer is repeated as text in readOnlyCodeBehind, so any change must
        /// be made in both places.
        /// </summary>
        private string _displayContent = "<p>This is <strong>read-only</strong> content that cannot be edited.</p>";

        /// <summary>
        /// Filled by dependency injection before the first render. The null! only silences the
        /// nullable warning and gives no real default.
        /// </summary>
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

        /// <summary>
        /// These constants are display text only: DemoSection receives them as SourceCode and
        /// RelatedCode, and they are never compiled or rendered. They are written by hand and
        /// differ from the live code, which uses localized labels, a localized placeholder and
        /// UseToolbarContributors. Editing a live example does not update its snippet.
        /// </summary>
        private const string basicCodeBehind = "private string? _content;";
private const string basicCode = "<SbFormField Label=\"Content\">\n    <SbRichTextEditor @bind-Value=\"_content\" />\n</SbFormField>";
private const string placeholderCodeBehind = "private string? _description;";
private const string placeholderCode = "<SbFormField Label=\"Description\">\n    <SbRichTextEditor @bind-Value=\"_description\" \n                  Placeholder=\"Enter description...\" />\n</SbFormField>";
private const string heightCodeBehind = "private string? _articleContent;";
private const string heightCode = "<SbFormField Label=\"Article Content\">\n    <SbRichTextEditor @bind-Value=\"_articleContent\" \n                  Height=\"400px\" />\n</SbFormField>";
private const string noToolbarCodeBehind = "private string? _note;";
private const string noToolbarCode = "<SbFormField Label=\"Simple Note\">\n    <SbRichTextEditor @bind-Value=\"_note\" \n                  HideToolbar=\"true\"\n                  Height=\"200px\" />\n</SbFormField>";
private const string readOnlyCodeBehind = "private string _displayContent = \"<p>This is <strong>read-only</strong> content that cannot be edited.</p>\";";
private const string readOnlyCode = "<SbFormField Label=\"Display Content\">\n    <SbRichTextEditor Value=\"@_displayContent\" ReadOnly=\"true\" />\n</SbFormField>";

        /// <summary>
        /// Builds the whole page by hand with RenderTreeBuilder. The sequence numbers run from 0 to
        /// 103 in source order, even inside nested fragments. The renderer's diff uses them to
        /// match frames between renders, so each must stay a literal tied to its call site. Do not
        /// compute them or reuse them for a different element.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // The page title joins two localized strings with " - ", for example "Rich Text Editor
            // - VelneNix Demo" when the resources hold those values.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
                title.AddContent(2, L["Menu:Demo:RichTextEditor"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
            builder.CloseComponent();
            // Whitespace between the title and the layout, kept as plain markup so no element
            // frame is needed.
            builder.AddMarkupContent(3, "\n\n");

            // Every visible element below lives inside DemoLayout's ChildContent fragment. That
            // fragment runs again on each page render and reads the current field values.
            builder.OpenComponent<DemoLayout>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<SbHeading>(6);
                // Level 1 makes this the page's main heading. The section titles are supplied
                // separately through DemoSection.
                layout.AddComponentParameter(7, "Level", 1);
                layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
                    heading.AddContent(9, L["Menu:Demo:RichTextEditor"].Value)));
                layout.CloseComponent();
                layout.AddMarkupContent(10, "\n    ");

                layout.OpenComponent<SbText>(11);
                // Secondary color sets the intro text apart from the heading above it.
                layout.AddComponentParameter(12, "Color", SbColor.Secondary);
                layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(14, L["Demo:RichTextEditorPageDescription"].Value)));
                layout.CloseComponent();
                layout.AddMarkupContent(15, "\n\n    ");

                // The divider separates the intro from the example sections. A second divider near
                // the end separates the examples from the docs.
                layout.OpenComponent<SbDivider>(16);
                layout.CloseComponent();
                layout.AddMarkupContent(17, "\n\n    ");

                // Basic usage
                layout.OpenComponent<DemoSection>(18);
                // Each DemoSection gets a localized title, the markup snippet and the code-behind
                // snippet. Its ExampleContent fragment renders the live editor next to them.
                layout.AddComponentParameter(19, "Title", L["Demo:RichTextEditorBasic"].Value);
                layout.AddComponentParameter(20, "SourceCode", basicCode);
                layout.AddComponentParameter(21, "RelatedCode", basicCodeBehind);
                layout.AddAttribute(22, "ExampleContent", (RenderFragment)(example =>
                {
                    example.OpenComponent<SbStack>(23);
                    // Every example uses the same stack with Gap 4, so all sections have matching
                    // spacing.
                    example.AddComponentParameter(24, "Gap", 4);
                    example.AddAttribute(25, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<SbFormField>(26);
                        stack.AddComponentParameter(27, "Label", L["Demo:RichTextEditorContent"].Value);
                        stack.AddAttribute(28, "ChildContent", (RenderFragment)(field =>
                        {
                            field.OpenComponent<SbRichTextEditor>(29);
                            // UseToolbarContributors is set on the first three editors only. The
                            // no-toolbar and read-only editors do not pass it.
                            field.AddComponentParameter(30, "UseToolbarContributors", true);
                            // Two-way binding is written out as a Value and ValueChanged pair. The
                            // callback is created with this as its receiver, so the page
                            // re-renders after _content is assigned. For example, typing "hi"
                            // raises ValueChanged with "<p>hi</p>", _content becomes that string,
                            // and the next render passes it back as Value.
                            field.AddComponentParameter(31, "Value", _content);
                            field.AddComponentParameter(32, "ValueChanged",
                                EventCallback.Factory.Create<string>(this, value => _content = value));
                            field.CloseComponent();
                        }));
                        stack.CloseComponent();
                    }));
                    example.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(33, "\n\n    ");

                // Placeholder
                layout.OpenComponent<DemoSection>(34);
                layout.AddComponentParameter(35, "Title", L["Demo:RichTextEditorPlaceholder"].Value);
                layout.AddComponentParameter(36, "SourceCode", placeholderCode);
                layout.AddComponentParameter(37, "RelatedCode", placeholderCodeBehind);
                layout.AddAttribute(38, "ExampleContent", (RenderFragment)(example =>
                {
                    example.OpenComponent<SbStack>(39);
                    example.AddComponentParameter(40, "Gap", 4);
                    example.AddAttribute(41, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<SbFormField>(42);
                        stack.AddComponentParameter(43, "Label", L["Demo:RichTextEditorDescription"].Value);
                        stack.AddAttribute(44, "ChildContent", (RenderFragment)(field =>
                        {
                            field.OpenComponent<SbRichTextEditor>(45);
                            // The live placeholder comes from the localizer, while placeholderCode
                            // shows a fixed English literal.
                            field.AddComponentParameter(46, "Placeholder", L["Demo:RichTextEditorPlaceholderText"].Value);
                            field.AddComponentParameter(47, "UseToolbarContributors", true);
                            // Bound the same way as the first example, but to _description, so the
                            // two editors keep separate content.
                            field.AddComponentParameter(48, "Value", _description);
                            field.AddComponentParameter(49, "ValueChanged",
                                EventCallback.Factory.Create<string>(this, value => _description = value));
                            field.CloseComponent();
                        }));
                        stack.CloseComponent();
                    }));
                    example.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(50, "\n\n    ");

                // Custom height
                layout.OpenComponent<DemoSection>(51);
                layout.AddComponentParameter(52, "Title", L["Demo:RichTextEditorCustomHeight"].Value);
                layout.AddComponentParameter(53, "SourceCode", heightCode);
                layout.AddComponentParameter(54, "RelatedCode", heightCodeBehind);
                layout.AddAttribute(55, "ExampleContent", (RenderFragment)(example =>
                {
                    example.OpenComponent<SbStack>(56);
                    example.AddComponentParameter(57, "Gap", 4);
                    example.AddAttribute(58, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<SbFormField>(59);
                        stack.AddComponentParameter(60, "Label", L["Demo:RichTextEditorArticleContent"].Value);
                        stack.AddAttribute(61, "ChildContent", (RenderFragment)(field =>
                        {
                            field.OpenComponent<SbRichTextEditor>(62);
                            // Height is a CSS length string. Here it is 400px, double the 200px
                            // used by the no-toolbar example.
                            field.AddComponentParameter(63, "Height", "400px");
                            field.AddComponentParameter(64, "UseToolbarContributors", true);
                            field.AddComponentParameter(65, "Value", _articleContent);
                            field.AddComponentParameter(66, "ValueChanged",
                                EventCallback.Factory.Create<string>(this, value => _articleContent = value));
                            field.CloseComponent();
                        }));
                        stack.CloseComponent();
                    }));
                    example.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(67, "\n\n    ");

                // Without toolbar
                layout.OpenComponent<DemoSection>(68);
                layout.AddComponentParameter(69, "Title", L["Demo:RichTextEditorNoToolbar"].Value);
                layout.AddComponentParameter(70, "SourceCode", noToolbarCode);
                layout.AddComponentParameter(71, "RelatedCode", noToolbarCodeBehind);
                layout.AddAttribute(72, "ExampleContent", (RenderFragment)(example =>
                {
                    example.OpenComponent<SbStack>(73);
                    example.AddComponentParameter(74, "Gap", 4);
                    example.AddAttribute(75, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<SbFormField>(76);
                        stack.AddComponentParameter(77, "Label", L["Demo:RichTextEditorSimpleNote"].Value);
                        stack.AddAttribute(78, "ChildContent", (RenderFragment)(field =>
                        {
                            field.OpenComponent<SbRichTextEditor>(79);
                            // HideToolbar removes the toolbar, and Height sets a 200px box. The
                            // two-way binding to _note works the same as in the editors above.
                            field.AddComponentParameter(80, "HideToolbar", true);
                            field.AddComponentParameter(81, "Height", "200px");
                            field.AddComponentParameter(82, "Value", _note);
                            field.AddComponentParameter(83, "ValueChanged",
                                EventCallback.Factory.Create<string>(this, value => _note = value));
                            field.CloseComponent();
                        }));
                        stack.CloseComponent();
                    }));
                    example.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(84, "\n\n    ");

                // Read-only
                layout.OpenComponent<DemoSection>(85);
                layout.AddComponentParameter(86, "Title", L["Demo:RichTextEditorReadOnly"].Value);
                layout.AddComponentParameter(87, "SourceCode", readOnlyCode);
                layout.AddComponentParameter(88, "RelatedCode", readOnlyCodeBehind);
                layout.AddAttribute(89, "ExampleContent", (RenderFragment)(example =>
                {
                    example.OpenComponent<SbStack>(90);
                    example.AddComponentParameter(91, "Gap", 4);
                    example.AddAttribute(92, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<SbFormField>(93);
                        stack.AddComponentParameter(94, "Label", L["Demo:RichTextEditorDisplayContent"].Value);
                        stack.AddAttribute(95, "ChildContent", (RenderFragment)(field =>
                        {
                            field.OpenComponent<SbRichTextEditor>(96);
                            // Only Value and ReadOnly are passed and no ValueChanged is given.
                            // Nothing can write back to _displayContent, so each render passes the
                            // same initializer markup.
                            field.AddComponentParameter(97, "Value", _displayContent);
                            field.AddComponentParameter(98, "ReadOnly", true);
                            field.CloseComponent();
                        }));
                        stack.CloseComponent();
                    }));
                    example.CloseComponent();
                }));
                layout.CloseComponent();
                // The same blank-line markup follows every section, keeping the rendered spacing
                // even.
                layout.AddMarkupContent(99, "\n\n    ");

                layout.OpenComponent<SbDivider>(100);
                layout.CloseComponent();
                layout.AddMarkupContent(101, "\n\n    ");

                layout.OpenComponent<DocViewer>(102);
                // DocViewer receives the component's name as a plain string, not a type. Renaming
                // the component does not update this value.
                layout.AddComponentParameter(103, "DocName", "SbRichTextEditor");
                layout.CloseComponent();
            }));
            // Closes DemoLayout. The title component is closed earlier, so the page ends up with
            // two top-level components: the title and the layout.
            builder.CloseComponent();
        }
    }
}
