/*
 * Renders a routed Blazor page of live alert examples, building its render tree by hand in C#
 * instead of from Razor markup. Each DemoSection gets a raw string of Razor source to display and
 * a RenderFragment that renders the matching live example, which uses localized text where the
 * snippet has English literals. The only mutable state is _showAlert. The dismissible example
 * reads it while rendering, and two callbacks set it: the alert's OnDismiss and the fallback
 * button's OnClick. Both callbacks are created with this page as receiver, so the page re-renders
 * after either runs and the example switches between alert and button.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The page is reachable only at this path. It takes no route parameters.
/// </summary>
[Route("/demo/velnenix/alert")]
public class AlertPage : ComponentBase
{
    /// <summary>
    /// Every visible string is looked up here by key. The cast to string uses LocalizedString's
    /// implicit conversion, which falls back to the key text itself when no resource is found.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Starts true so the dismissible alert is visible on first render. It is per page instance, so
    /// navigating away and back shows the alert again.
    /// </summary>
    private bool _showAlert = true;

    /// <summary>
    /// Display-only source text: it is never compiled or rendered, and the live example built below
    /// must be kept in step with it by hand. The raw string literal strips the indentation up to
    /// the closing quotes.
    /// </summary>
    private string severitiesCode = """
        <SbStack Gap="3">
            <SbAlert Severity="SbAlertSeverity.Info">This is an info alert.</SbAlert>
            <SbAlert Severity="SbAlertSeverity.Success">This is a success alert.</SbAlert>
            <SbAlert Severity="SbAlertSeverity.Warning">This is a warning alert.</SbAlert>
            <SbAlert Severity="SbAlertSeverity.Danger">This is an error alert.</SbAlert>
        </SbStack>
        """;

    private string withTitleCode = """
        <SbStack Gap="3">
            <SbAlert Severity="SbAlertSeverity.Info" Title="Information">
                This alert has a title above the message.
            </SbAlert>
            <SbAlert Severity="SbAlertSeverity.Danger" Title="An error occurred">
                The file could not be saved. Please try again.
            </SbAlert>
        </SbStack>
        """;

    private string dismissibleCodeBehind = """private bool _showAlert = true;""";

    private string dismissibleCode = """
        @if (_showAlert)
        {
            <SbAlert Severity="SbAlertSeverity.Success" Dismissible="true" OnDismiss="@(() => _showAlert = false)">
                This alert can be dismissed.
            </SbAlert>
        }
        """;

    private string withActionCode = """
        <SbAlert Severity="SbAlertSeverity.Warning">
            <SbStack Direction="SbStackDirection.Row" Gap="3" Align="SbAlign.Center" Justify="SbJustify.SpaceBetween">
                <span>Your session is about to expire.</span>
                <SbButton Size="SbSize.Sm" Variant="SbButtonVariant.Outline">Extend Session</SbButton>
            </SbStack>
        </SbAlert>
        """;

    /// <summary>
    /// Sequence numbers are literals unique within this method, including inside nested fragments.
    /// This keeps each frame at a stable position, so the renderer's diff can match frames between
    /// renders and patch only what changed.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sets the document title to the alert menu entry and the demo name joined by " - ". Both
        // parts are localized.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, (string)L["Menu:Demo:Alert"] + " - " + (string)L["Menu:Demo:VelneNixDemo"])));
        builder.CloseComponent();
        // Whitespace-only markup mirrors what compiled Razor would emit between elements. It has
        // no visual effect on layout beyond inline spacing.
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        // The lambda runs when DemoLayout renders its ChildContent, not when this attribute is
        // added, so _showAlert is read at that time.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            // Component parameters are passed as typed values such as the int 1 here. They are not
            // converted to strings.
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(h => h.AddContent(9, (string)L["Menu:Demo:Alert"])));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(t => t.AddContent(14, (string)L["Demo:AlertDescription"])));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            // Severities
            layout.OpenComponent<DemoSection>(18);
            layout.AddComponentParameter(19, "Title", (string)L["Demo:Severities"]);
            layout.AddComponentParameter(20, "SourceCode", severitiesCode);
            // ExampleContent is the live half of the section. SourceCode above supplies the text
            // shown beside it.
            layout.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(22);
                example.AddComponentParameter(23, "Gap", 3);
                // Four alerts in the order Info, Success, Warning, Danger match the order in
                // severitiesCode. Each alert's body is a localized message rather than the
                // snippet's literal sentence.
                example.AddAttribute(24, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbAlert>(25);
                    stack.AddComponentParameter(26, "Severity", SbAlertSeverity.Info);
                    stack.AddAttribute(27, "ChildContent", (RenderFragment)(a => a.AddContent(28, (string)L["Demo:AlertInfoMessage"])));
                    stack.CloseComponent();
                    // Separator frames sit only between alerts, so the last alert has none after
                    // it.
                    stack.AddMarkupContent(29, "\n                ");

                    stack.OpenComponent<SbAlert>(30);
                    stack.AddComponentParameter(31, "Severity", SbAlertSeverity.Success);
                    stack.AddAttribute(32, "ChildContent", (RenderFragment)(a => a.AddContent(33, (string)L["Demo:AlertSuccessMessage"])));
                    stack.CloseComponent();
                    stack.AddMarkupContent(34, "\n                ");

                    stack.OpenComponent<SbAlert>(35);
                    stack.AddComponentParameter(36, "Severity", SbAlertSeverity.Warning);
                    stack.AddAttribute(37, "ChildContent", (RenderFragment)(a => a.AddContent(38, (string)L["Demo:AlertWarningMessage"])));
                    stack.CloseComponent();
                    stack.AddMarkupContent(39, "\n                ");

                    stack.OpenComponent<SbAlert>(40);
                    stack.AddComponentParameter(41, "Severity", SbAlertSeverity.Danger);
                    stack.AddAttribute(42, "ChildContent", (RenderFragment)(a => a.AddContent(43, (string)L["Demo:AlertDangerMessage"])));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(44, "\n\n    ");

            // With title
            layout.OpenComponent<DemoSection>(45);
            layout.AddComponentParameter(46, "Title", (string)L["Demo:WithTitle"]);
            layout.AddComponentParameter(47, "SourceCode", withTitleCode);
            layout.AddAttribute(48, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(49);
                example.AddComponentParameter(50, "Gap", 3);
                example.AddAttribute(51, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbAlert>(52);
                    stack.AddComponentParameter(53, "Severity", SbAlertSeverity.Info);
                    // Title is a separate parameter from ChildContent, so the heading and the
                    // message are localized through different keys.
                    stack.AddComponentParameter(54, "Title", (string)L["Demo:Information"]);
                    stack.AddAttribute(55, "ChildContent", (RenderFragment)(a => a.AddContent(56, (string)L["Demo:AlertWithTitleMessage"])));
                    stack.CloseComponent();
                    stack.AddMarkupContent(57, "\n                ");

                    stack.OpenComponent<SbAlert>(58);
                    stack.AddComponentParameter(59, "Severity", SbAlertSeverity.Danger);
                    stack.AddComponentParameter(60, "Title", (string)L["Demo:ErrorOccurred"]);
                    stack.AddAttribute(61, "ChildContent", (RenderFragment)(a => a.AddContent(62, (string)L["Demo:AlertErrorDetail"])));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(63, "\n\n    ");

            // Dismissible
            layout.OpenComponent<DemoSection>(64);
            layout.AddComponentParameter(65, "Title", (string)L["Demo:Dismissible"]);
            // Only this section passes RelatedCode. The other sections show their markup snippet
            // alone.
            layout.AddComponentParameter(66, "SourceCode", dismissibleCode);
            layout.AddComponentParameter(67, "RelatedCode", dismissibleCodeBehind);
            layout.AddAttribute(68, "ExampleContent", (RenderFragment)(example =>
            {
                // When _showAlert is true the alert renders, and when it is false a button takes
                // its place. The two branches use different sequence numbers, so the diff replaces
                // one component with the other instead of updating it in place.
                if (_showAlert)
                {
                    example.OpenComponent<SbAlert>(69);
                    example.AddComponentParameter(70, "Severity", SbAlertSeverity.Success);
                    example.AddComponentParameter(71, "Dismissible", true);
                    // Using this page as the EventCallback receiver makes the page re-render after
                    // the lambda sets _showAlert to false. The else branch then runs.
                    example.AddComponentParameter(72, "OnDismiss", EventCallback.Factory.Create(this, () => _showAlert = false));
                    example.AddAttribute(73, "ChildContent", (RenderFragment)(a => a.AddContent(74, (string)L["Demo:AlertDismissMessage"])));
                    example.CloseComponent();
                }
                else
                {
                    example.OpenComponent<SbButton>(75);
                    // The callback is typed with MouseEventArgs but ignores the argument. Setting
                    // _showAlert back to true and re-rendering brings the alert back, so the demo
                    // can be repeated.
                    example.AddComponentParameter(76, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _showAlert = true));
                    example.AddAttribute(77, "ChildContent", (RenderFragment)(b => b.AddContent(78, (string)L["Demo:AlertShowAlert"])));
                    example.CloseComponent();
                }
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(79, "\n\n    ");

            // With action
            layout.OpenComponent<DemoSection>(80);
            layout.AddComponentParameter(81, "Title", (string)L["Demo:WithAction"]);
            layout.AddComponentParameter(82, "SourceCode", withActionCode);
            layout.AddAttribute(83, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbAlert>(84);
                example.AddComponentParameter(85, "Severity", SbAlertSeverity.Warning);
                // The alert's body is a horizontal stack rather than plain text, showing that
                // ChildContent can hold other components.
                example.AddAttribute(86, "ChildContent", (RenderFragment)(alert =>
                {
                    alert.OpenComponent<SbStack>(87);
                    alert.AddComponentParameter(88, "Direction", SbStackDirection.Row);
                    alert.AddComponentParameter(89, "Gap", 3);
                    alert.AddComponentParameter(90, "Align", SbAlign.Center);
                    // Row direction with SpaceBetween pushes the message to one end and the button
                    // to the other. Center alignment lines them up vertically.
                    alert.AddComponentParameter(91, "Justify", SbJustify.SpaceBetween);
                    alert.AddAttribute(92, "ChildContent", (RenderFragment)(row =>
                    {
                        // A plain span element holds the message text, matching the span in
                        // withActionCode.
                        row.OpenElement(93, "span");
                        row.AddContent(94, (string)L["Demo:AlertSessionExpire"]);
                        row.CloseElement();
                        row.AddMarkupContent(95, "\n                        ");

                        // No OnClick is passed, so this button has no handler and clicking it
                        // changes nothing on the page.
                        row.OpenComponent<SbButton>(96);
                        row.AddComponentParameter(97, "Size", SbSize.Sm);
                        row.AddComponentParameter(98, "Variant", SbButtonVariant.Outline);
                        row.AddAttribute(99, "ChildContent", (RenderFragment)(b => b.AddContent(100, (string)L["Demo:AlertExtendSession"])));
                        row.CloseComponent();
                    }));
                    alert.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(101, "\n\n    ");

            // The second divider separates the example sections from the documentation view that
            // follows.
            layout.OpenComponent<SbDivider>(102);
            layout.CloseComponent();
            layout.AddMarkupContent(103, "\n\n    ");

            // DocViewer is given the string "SbAlert" as DocName. It is the last frame inside
            // DemoLayout.
            layout.OpenComponent<DocViewer>(104);
            layout.AddComponentParameter(105, "DocName", "SbAlert");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
