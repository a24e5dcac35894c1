/*
 * Renders a demo page for the file upload component by building the Blazor render tree by hand
 * rather than from markup. BuildRenderTree sets the browser title and, inside a DemoLayout, adds a
 * heading, a description and four DemoSection blocks: basic, image-only, multiple documents and
 * disabled. Each section pairs a live SbFileUpload with the markup and code-behind strings shown
 * as its source. Three uploads report selections through EventCallbacks into handlers that replace
 * a matching list field, and the basic section's caption reads its list on the next render. A
 * divider and a DocViewer close the page.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/file-upload")]
public class FileUploadPage : ComponentBase
{
    /// <summary>
    /// Every visible string on the page is resolved through this localizer. The default!
    /// initializer only silences the nullable warning, because injection assigns the property
    /// before the first render.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// This is the list the render tree reads: its count drives the caption in the basic section.
    /// HandleFiles replaces it on each selection rather than appending to it.
    /// </summary>
    private List<IBrowserFile> _selectedFiles = new();
    private List<IBrowserFile> _selectedImages = new();
    private List<IBrowserFile> _selectedDocuments = new();

    /// <summary>
    /// This is display text passed as RelatedCode, and nothing compiles it. It mirrors HandleFiles
    /// below, so editing the handler does not change what the page shows. The verbatim string keeps
    /// the line breaks as written.
    /// </summary>
    private const string basicCodeBehind = @"private List<IBrowserFile> _selectedFiles = new();

private void HandleFiles(IReadOnlyList<IBrowserFile> files)
{
    _selectedFiles = files.ToList();
}";

    private const string basicCode =
        "<SbFileUpload OnFilesSelected=\"HandleFiles\" />";

    private const string imageCodeBehind = @"private List<IBrowserFile> _selectedImages = new();

private void HandleImages(IReadOnlyList<IBrowserFile> files)
{
    _selectedImages = files.ToList();
}";

    private const string imageCode =
        "<SbFileUpload Accept=\"image/*\"\n" +
        "            MaxFileSizeBytes=\"@(5 * 1024 * 1024)\"\n" +
        "            OnFilesSelected=\"HandleImages\">\n" +
        "    <DragText>\n" +
        "        <SbStack Direction=\"SbStackDirection.Column\" Gap=\"2\" Align=\"SbAlign.Center\">\n" +
        "            <SbIcon Name=\"image\" Size=\"SbSize.Xl\" />\n" +
        "            <SbText>Drag & drop images here</SbText>\n" +
        "            <SbText Size=\"SbSize.Sm\" Color=\"SbColor.Muted\">\n" +
        "                or click to browse (max 5MB)\n" +
        "            </SbText>\n" +
        "        </SbStack>\n" +
        "    </DragText>\n" +
        "</SbFileUpload>";

    private const string multipleCodeBehind = @"private List<IBrowserFile> _selectedDocuments = new();

private void HandleDocuments(IReadOnlyList<IBrowserFile> files)
{
    _selectedDocuments = files.ToList();
}";

    private const string multipleCode =
        "<SbFileUpload Multiple=\"true\"\n" +
        "            MaxFiles=\"10\"\n" +
        "            Accept=\".pdf,.doc,.docx\"\n" +
        "            OnFilesSelected=\"HandleDocuments\">\n" +
        "    <DragText>\n" +
        "        <SbText>Upload documents (up to 10 files)</SbText>\n" +
        "    </DragText>\n" +
        "</SbFileUpload>";

    /// <summary>
    /// The disabled example binds no callback, so there is no handler to show as its related code.
    /// </summary>
    private const string disabledCodeBehind = @"// No binding; disabled display only";

    private const string disabledCode =
        "<SbFileUpload Disabled=\"true\">\n" +
        "    <DragText>\n" +
        "        <SbText>Upload disabled</SbText>\n" +
        "    </DragText>\n" +
        "</SbFileUpload>";

    /// <summary>
    /// The sequence numbers run as fixed constants from 0 to 106 and are unique per call site. The
    /// diffing algorithm matches frames across renders by these numbers, so they must not be
    /// computed or reused, and any new frame needs a fresh number. Every Open call is closed in the
    /// same nesting order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title text is two localized values joined by a dash. For example, if the keys
        // resolve to "File Upload" and "Demo", the tab reads "File Upload - Demo".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            title.AddContent(2, L["Menu:Demo:FileUpload"] + " - " + L["Menu:Demo:VelneNixDemo"]);
        }));
        builder.CloseComponent();
        // These whitespace markup frames only insert text nodes between components, which keeps
        // spacing between inline elements in the rendered HTML.
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:FileUpload"]);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, L["Demo:FileUploadPageDescription"]);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            // Basic
            layout.OpenComponent<DemoSection>(18);
            // The localizer returns a LocalizedString. Because AddComponentParameter takes an
            // object, the explicit string cast ensures the text itself is passed instead of the
            // LocalizedString wrapper.
            layout.AddComponentParameter(19, "Title", (string)L["Demo:FileUploadBasic"]);
            layout.AddComponentParameter(20, "SourceCode", basicCode);
            layout.AddComponentParameter(21, "RelatedCode", basicCodeBehind);
            // ExampleContent holds the live, working demo, while SourceCode and RelatedCode only
            // supply text to display.
            layout.AddAttribute(22, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(23);
                example.AddComponentParameter(24, "Gap", 4);
                example.AddComponentParameter(25, "Style", "max-width: 500px;");
                example.AddAttribute(26, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFileUpload>(27);
                    // The callback is created with this page as its receiver, so Blazor re-renders
                    // the page after HandleFiles runs. That re-render is what makes the caption
                    // below appear or update.
                    stack.AddComponentParameter(28, "OnFilesSelected",
                        EventCallback.Factory.Create<IReadOnlyList<IBrowserFile>>(this, HandleFiles));
                    stack.CloseComponent();

                    // The caption renders only when at least one file is selected. If a later
                    // selection arrives empty, the list is replaced with an empty one and the
                    // caption disappears on the next render. Because its frames keep their own
                    // numbers (29-33), it diffs cleanly whether present or absent.
                    if (_selectedFiles.Any())
                    {
                        stack.OpenComponent<SbText>(29);
                        stack.AddComponentParameter(30, "Variant", SbTextVariant.Caption);
                        stack.AddComponentParameter(31, "Color", SbColor.Muted);
                        stack.AddAttribute(32, "ChildContent", (RenderFragment)(count =>
                        {
                            // The indexer with an argument formats the localized template with the
                            // count. For example, selecting 3 files passes 3 into the template.
                            count.AddContent(33, L["Demo:FileUploadSelectedCount", _selectedFiles.Count]);
                        }));
                        stack.CloseComponent();
                    }
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(34, "\n\n    ");

            // Images
            layout.OpenComponent<DemoSection>(35);
            layout.AddComponentParameter(36, "Title", (string)L["Demo:FileUploadImage"]);
            layout.AddComponentParameter(37, "SourceCode", imageCode);
            layout.AddComponentParameter(38, "RelatedCode", imageCodeBehind);
            layout.AddAttribute(39, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(40);
                example.AddComponentParameter(41, "Gap", 4);
                example.AddComponentParameter(42, "Style", "max-width: 500px;");
                example.AddAttribute(43, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFileUpload>(44);
                    stack.AddComponentParameter(45, "Accept", "image/*");
                    // 5 * 1024 * 1024 equals 5,242,880 bytes, the 5 MB stated in the hint text.
                    // The cast boxes the value as a long rather than an int.
                    stack.AddComponentParameter(46, "MaxFileSizeBytes", (long?)(5 * 1024 * 1024));
                    stack.AddComponentParameter(47, "OnFilesSelected",
                        EventCallback.Factory.Create<IReadOnlyList<IBrowserFile>>(this, HandleImages));
                    // DragText replaces the drop zone's content with a centered column holding an
                    // icon, a prompt and a size hint.
                    stack.AddAttribute(48, "DragText", (RenderFragment)(drag =>
                    {
                        drag.OpenComponent<SbStack>(49);
                        drag.AddComponentParameter(50, "Direction", SbStackDirection.Column);
                        drag.AddComponentParameter(51, "Gap", 2);
                        drag.AddComponentParameter(52, "Align", SbAlign.Center);
                        drag.AddAttribute(53, "ChildContent", (RenderFragment)(inner =>
                        {
                            inner.OpenComponent<SbIcon>(54);
                            inner.AddComponentParameter(55, "Name", "image");
                            inner.AddComponentParameter(56, "Size", SbSize.Xl);
                            inner.CloseComponent();
                            inner.AddMarkupContent(57, "\n                            ");

                            inner.OpenComponent<SbText>(58);
                            inner.AddAttribute(59, "ChildContent", (RenderFragment)(text =>
                            {
                                text.AddContent(60, L["Demo:FileUploadDragImages"]);
                            }));
                            inner.CloseComponent();
                            inner.AddMarkupContent(61, "\n                            ");

                            inner.OpenComponent<SbText>(62);
                            // The cast makes the boxed value typed as SbSize rather than an int.
                            inner.AddComponentParameter(63, "Size", (SbSize?)SbSize.Sm);
                            inner.AddComponentParameter(64, "Color", SbColor.Muted);
                            inner.AddAttribute(65, "ChildContent", (RenderFragment)(text =>
                            {
                                text.AddContent(66, L["Demo:FileUploadBrowseMax5MB"]);
                            }));
                            inner.CloseComponent();
                        }));
                        drag.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(67, "\n\n    ");

            // Multiple documents
            layout.OpenComponent<DemoSection>(68);
            layout.AddComponentParameter(69, "Title", (string)L["Demo:FileUploadMultiple"]);
            layout.AddComponentParameter(70, "SourceCode", multipleCode);
            layout.AddComponentParameter(71, "RelatedCode", multipleCodeBehind);
            layout.AddAttribute(72, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(73);
                example.AddComponentParameter(74, "Gap", 4);
                example.AddComponentParameter(75, "Style", "max-width: 500px;");
                example.AddAttribute(76, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFileUpload>(77);
                    stack.AddComponentParameter(78, "Multiple", true);
                    stack.AddComponentParameter(79, "MaxFiles", (int?)10);
                    // Extensions are given as one comma-separated string, matching the text shown
                    // in multipleCode.
                    stack.AddComponentParameter(80, "Accept", ".pdf,.doc,.docx");
                    stack.AddComponentParameter(81, "OnFilesSelected",
                        EventCallback.Factory.Create<IReadOnlyList<IBrowserFile>>(this, HandleDocuments));
                    // Only a single localized line is shown here, in contrast to the icon-and-hint
                    // column used in the image section.
                    stack.AddAttribute(82, "DragText", (RenderFragment)(drag =>
                    {
                        drag.OpenComponent<SbText>(83);
                        drag.AddAttribute(84, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddContent(85, L["Demo:FileUploadDocumentsUpTo10"]);
                        }));
                        drag.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(86, "\n\n    ");

            // Disabled
            layout.OpenComponent<DemoSection>(87);
            layout.AddComponentParameter(88, "Title", (string)L["Demo:FileUploadDisabled"]);
            layout.AddComponentParameter(89, "SourceCode", disabledCode);
            layout.AddComponentParameter(90, "RelatedCode", disabledCodeBehind);
            layout.AddAttribute(91, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(92);
                example.AddComponentParameter(93, "Gap", 4);
                example.AddComponentParameter(94, "Style", "max-width: 500px;");
                example.AddAttribute(95, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFileUpload>(96);
                    // No OnFilesSelected is bound here, so no handler on this page receives files
                    // from this instance.
                    stack.AddComponentParameter(97, "Disabled", true);
                    stack.AddAttribute(98, "DragText", (RenderFragment)(drag =>
                    {
                        drag.OpenComponent<SbText>(99);
                        drag.AddAttribute(100, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddContent(101, L["Demo:FileUploadUploadDisabled"]);
                        }));
                        drag.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(102, "\n\n    ");

            layout.OpenComponent<SbDivider>(103);
            layout.CloseComponent();
            layout.AddMarkupContent(104, "\n\n    ");

            layout.OpenComponent<DocViewer>(105);
            // DocViewer is given the component name as a plain string, so renaming the component
            // does not update it.
            layout.AddComponentParameter(106, "DocName", "SbFileUpload");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// ToList copies the references into a new list that this page owns, separate from the
    /// read-only list the component passed in. Each call discards the previous selection instead of
    /// merging with it.
    /// </summary>
    private void HandleFiles(IReadOnlyList<IBrowserFile> files)
    {
        _selectedFiles = files.ToList();
    }

    /// <summary>
    /// This follows the same replace-on-select pattern as HandleFiles, for the image-only upload.
    /// </summary>
    private void HandleImages(IReadOnlyList<IBrowserFile> files)
    {
        _selectedImages = files.ToList();
    }

    /// <summary>
    /// This receives every file of a multiple selection in one call and stores them together,
    /// replacing the earlier set.
    /// </summary>
    private void HandleDocuments(IReadOnlyList<IBrowserFile> files)
    {
        _selectedDocuments = files.ToList();
    }
}
