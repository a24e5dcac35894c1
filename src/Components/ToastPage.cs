/*
 * Renders a demo page for the SbToast component: it sets the browser tab title, then fills a
 * DemoLayout with a heading, a description, four DemoSection examples and a DocViewer at the end.
 * Each DemoSection receives two things: a fixed markup snippet to display as source, and a
 * RenderFragment that renders live SbToast instances. All visible text comes from the injected
 * localizer. The nested RenderFragment lambdas do not run while BuildRenderTree runs; each one
 * runs when the component receiving it renders its ChildContent or ExampleContent, on that
 * component's own builder.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The route attribute makes this class reachable by URL; the PageTitle and DemoLayout wrapping
/// below are done in code rather than by a layout attribute.
/// </summary>
[Route("/demo/velnenix/toast")]
public class ToastPage : ComponentBase
{
    /// <summary>
    /// The framework sets this before the first render, so BuildRenderTree and every nested
    /// fragment can read it without a null check.
    /// </summary>
    [Inject] IStringLocalizer<VelneNixDemoResource> L { get; set; }

    /// <summary>
    /// Snippet strings are shown to readers as source only and never rendered. Editing a live
    /// example below does not update its snippet; the two must be kept in step by hand.
    /// </summary>
    const string basicCode = """
        <SbToast Title="Success" 
                Message="Your changes have been saved." 
                Severity="SbToastSeverity.Success" />
        """;

    const string severityCode = """
        <SbToast Title="Info" Message="..." Severity="SbToastSeverity.Info" />
        <SbToast Title="Success" Message="..." Severity="SbToastSeverity.Success" />
        <SbToast Title="Warning" Message="..." Severity="SbToastSeverity.Warning" />
        <SbToast Title="Error" Message="..." Severity="SbToastSeverity.Error" />
        """;

    /// <summary>
    /// The live example this snippet describes also passes a Title and an Info severity, which this
    /// snippet leaves out.
    /// </summary>
    const string noCloseCode = """
        <SbToast Message="Auto-dismiss toast" ShowCloseButton="false" />
        """;

    /// <summary>
    /// The live example adds a colon, a line break and an italic quote that this snippet does not
    /// show.
    /// </summary>
    const string customCode = """
        <SbToast Title="New Message">
            <strong>John</strong> sent you a message
        </SbToast>
        """;

    /// <summary>
    /// Sequence numbers are fixed literals that rise through the method so the diff can match
    /// frames across renders. New frames need fresh numbers; reusing or reordering them makes the
    /// diff match frames less precisely.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The interpolation calls ToString on each LocalizedString, which yields its Value, so the
        // title reads "Toast - VelneNix demo" in whatever form the resources give.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, $"{L["Menu:Demo:Toast"]} - {L["Menu:Demo:VelneNixDemo"]}")));
        builder.CloseComponent();
        // Whitespace markup only keeps the output spacing; removing it changes no component
        // behaviour.
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(page =>
        {
            page.OpenComponent<SbHeading>(6);
            // Level 1 makes this the page's top heading; the DemoSection titles sit beneath it.
            page.AddComponentParameter(7, "Level", 1);
            page.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
                heading.AddContent(9, L["Demo:Toast"].Value)));
            page.CloseComponent();
            page.AddMarkupContent(10, "\n    ");

            page.OpenComponent<SbText>(11);
            page.AddComponentParameter(12, "Color", SbColor.Secondary);
            page.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                text.AddContent(14, L["Demo:ToastDescription"].Value)));
            page.CloseComponent();
            page.AddMarkupContent(15, "\n\n    ");

            page.OpenComponent<SbDivider>(16);
            page.CloseComponent();
            page.AddMarkupContent(17, "\n\n    ");

            // Basic usage
            page.OpenComponent<DemoSection>(18);
            // Passing .Value hands the section a plain string rather than a LocalizedString.
            page.AddComponentParameter(19, "Title", L["Demo:ToastBasic"].Value);
            page.AddComponentParameter(20, "SourceCode", basicCode);
            page.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(22);
                example.AddComponentParameter(23, "Gap", 4);
                example.AddAttribute(24, "ChildContent", (RenderFragment)(stack =>
                {
                    // The first toast shows a title, message and Success severity. The second has
                    // no title, so the example shows how a toast looks with only a message.
                    stack.OpenComponent<SbToast>(25);
                    stack.AddComponentParameter(26, "Title", L["Demo:ToastSuccessTitle"].Value);
                    stack.AddComponentParameter(27, "Message", L["Demo:ToastChangesSaved"].Value);
                    stack.AddComponentParameter(28, "Severity", SbToastSeverity.Success);
                    stack.CloseComponent();
                    stack.AddMarkupContent(29, "\n                ");

                    stack.OpenComponent<SbToast>(30);
                    stack.AddComponentParameter(31, "Message", L["Demo:ToastInfoMessage"].Value);
                    stack.AddComponentParameter(32, "Severity", SbToastSeverity.Info);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(33, "\n\n    ");

            // Severity types
            page.OpenComponent<DemoSection>(34);
            page.AddComponentParameter(35, "Title", L["Demo:ToastSeverityTypes"].Value);
            page.AddComponentParameter(36, "SourceCode", severityCode);
            page.AddAttribute(37, "ExampleContent", (RenderFragment)(example =>
            {
                // All four severities are stacked in the same order as in severityCode (Info,
                // Success, Warning, Error), so the snippet and the live output line up.
                example.OpenComponent<SbStack>(38);
                example.AddComponentParameter(39, "Gap", 4);
                example.AddAttribute(40, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbToast>(41);
                    stack.AddComponentParameter(42, "Title", L["Demo:Information"].Value);
                    stack.AddComponentParameter(43, "Message", L["Demo:ToastInformationalMessage"].Value);
                    stack.AddComponentParameter(44, "Severity", SbToastSeverity.Info);
                    stack.CloseComponent();
                    stack.AddMarkupContent(45, "\n                ");

                    stack.OpenComponent<SbToast>(46);
                    stack.AddComponentParameter(47, "Title", L["Demo:ToastSuccessTitle"].Value);
                    stack.AddComponentParameter(48, "Message", L["Demo:ToastOperationSuccess"].Value);
                    stack.AddComponentParameter(49, "Severity", SbToastSeverity.Success);
                    stack.CloseComponent();
                    stack.AddMarkupContent(50, "\n                ");

                    stack.OpenComponent<SbToast>(51);
                    stack.AddComponentParameter(52, "Title", L["Demo:ToastWarningTitle"].Value);
                    stack.AddComponentParameter(53, "Message", L["Demo:ToastPleaseReview"].Value);
                    stack.AddComponentParameter(54, "Severity", SbToastSeverity.Warning);
                    stack.CloseComponent();
                    stack.AddMarkupContent(55, "\n                ");

                    stack.OpenComponent<SbToast>(56);
                    stack.AddComponentParameter(57, "Title", L["Demo:ToastErrorTitle"].Value);
                    stack.AddComponentParameter(58, "Message", L["Demo:ToastErrorProcessing"].Value);
                    stack.AddComponentParameter(59, "Severity", SbToastSeverity.Error);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(60, "\n\n    ");

            // Without close button
            page.OpenComponent<DemoSection>(61);
            page.AddComponentParameter(62, "Title", L["Demo:ToastWithoutClose"].Value);
            page.AddComponentParameter(63, "SourceCode", noCloseCode);
            page.AddAttribute(64, "ExampleContent", (RenderFragment)(example =>
            {
                // This example places a single toast directly in ExampleContent with no SbStack,
                // because there is nothing to space apart.
                example.OpenComponent<SbToast>(65);
                example.AddComponentParameter(66, "Title", L["Demo:ToastAutoDismissTitle"].Value);
                example.AddComponentParameter(67, "Message", L["Demo:ToastAutoDismissMessage"].Value);
                example.AddComponentParameter(68, "Severity", SbToastSeverity.Info);
                // Only the close button is turned off here; whether and when the toast dismisses
                // itself is left to SbToast.
                example.AddComponentParameter(69, "ShowCloseButton", false);
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(70, "\n\n    ");

            // Custom content
            page.OpenComponent<DemoSection>(71);
            page.AddComponentParameter(72, "Title", L["Demo:ToastCustomContent"].Value);
            page.AddComponentParameter(73, "SourceCode", customCode);
            page.AddAttribute(74, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbToast>(75);
                example.AddComponentParameter(76, "Title", L["Demo:ToastNewMessageTitle"].Value);
                example.AddComponentParameter(77, "Severity", SbToastSeverity.Info);
                // Supplying ChildContent replaces the Message parameter, so this toast has a Title
                // but no Message.
                example.AddAttribute(78, "ChildContent", (RenderFragment)(content =>
                {
                    // Localized text goes through AddContent, which HTML-encodes it, so
                    // translations cannot inject markup; only the strong and em elements add
                    // formatting.
                    content.OpenElement(79, "strong");
                    content.AddContent(80, L["Demo:ToastCustomSender"].Value);
                    content.CloseElement();
                    content.AddContent(81, " ");
                    content.AddContent(82, L["Demo:ToastSentYouMessage"].Value);
                    // AddMarkupContent inserts raw HTML, so the br here becomes a real line break,
                    // unlike text passed to AddContent.
                    content.AddMarkupContent(83, ":<br>\n                ");
                    content.OpenElement(84, "em");
                    content.AddContent(85, L["Demo:ToastCustomQuote"].Value);
                    content.CloseElement();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(86, "\n\n    ");

            page.OpenComponent<SbDivider>(87);
            page.CloseComponent();
            page.AddMarkupContent(88, "\n    ");

            page.OpenComponent<DocViewer>(89);
            // The DocName string picks which document DocViewer displays. It must match the name
            // of the toast documentation exactly.
            page.AddComponentParameter(90, "DocName", "SbToast");
            page.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
