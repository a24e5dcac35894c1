/*
 * Builds the demo page for the SbTimePicker component in C# with RenderTreeBuilder calls instead
 * of Razor markup. BuildRenderTree sets the page title and places RenderContent inside DemoLayout.
 * RenderContent writes a heading, a description and a divider, then six example sections through
 * RenderSection, and ends with a DocViewer. Each section pairs a live picker with source strings
 * that are shown to the reader. Five nullable TimeOnly fields hold the picker values. Each bound
 * example reads its field as Value and writes it back through ValueChanged, so the page re-renders
 * with the new value.
 */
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

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/time-picker")]
public class TimePickerPage : ComponentBase
{
    /// <summary>
    /// The framework fills this in before the first render. `default!` only silences the nullable
    /// warning.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Each field backs one live example, and null means no time is chosen. Only _selectedTime is
    /// echoed back as text, by RenderBasicExample.
    /// </summary>
    private TimeOnly? _selectedTime;
    private TimeOnly? _meetingTime;
    private TimeOnly? _preciseTime;
    private TimeOnly? _appointmentTime;
    private TimeOnly? _deadline;

    /// <summary>
    /// These constant pairs go to DemoSection as SourceCode and RelatedCode. They are display text
    /// only: nothing links them to the pickers rendered below, and they use fixed English labels
    /// where the live pickers use localized ones.
    /// </summary>
    private const string basicCodeBehind = "private TimeOnly? _selectedTime;";
    private const string basicCode = """
        <SbTimePicker @bind-Value="_selectedTime" Label="Appointment Time" />
        """;

    private const string twelveHourCodeBehind = "private TimeOnly? _meetingTime;";
    private const string twelveHourCode = """
        <SbTimePicker @bind-Value="_meetingTime" 
                Use24Hour="false"
                Label="Meeting Time" />
        """;

    private const string withSecondsCodeBehind = "private TimeOnly? _preciseTime;";
    private const string withSecondsCode = """
        <SbTimePicker @bind-Value="_preciseTime" 
                ShowSeconds="true"
                Label="Exact Time" />
        """;

    private const string stepCodeBehind = "private TimeOnly? _appointmentTime;";
    private const string stepCode = """
        <SbTimePicker @bind-Value="_appointmentTime" 
                MinuteStep="15"
                Label="Book Appointment" />
        """;

    private const string requiredCodeBehind = "private TimeOnly? _deadline;";
    private const string requiredCode = """
        <SbTimePicker @bind-Value="_deadline" 
                Label="Deadline"
                Required="true"
                Clearable="false" />
        """;

    /// <summary>
    /// The disabled example has no backing field, so its code-behind string is just a comment.
    /// </summary>
    private const string disabledCodeBehind = "// Fixed value for disabled demo; no binding needed";
    private const string disabledCode = """
        <SbTimePicker Value="@TimeOnly.FromTimeSpan(TimeSpan.FromHours(14).Add(TimeSpan.FromMinutes(30)))" 
                Label="Fixed Time"
                Disabled="true" />
        """;

    /// <summary>
    /// Sequence numbers are literal constants so the diff can match frames between renders. They
    /// must stay fixed for each call site and must not be computed in loops.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title joins two localized strings, e.g. "Time Picker - VelneNix Demo", and reads
        // them again on every render.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:TimePicker"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");
        builder.OpenComponent<DemoLayout>(4);
        // The method group becomes a RenderFragment that runs with DemoLayout's own child builder,
        // so RenderContent starts its sequence numbers again at 0.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderContent);
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(heading => heading.AddContent(3, L["Menu:Demo:TimePicker"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\n    ");

        builder.OpenComponent<SbText>(5);
        builder.AddComponentParameter(6, "Color", SbColor.Muted);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(8, L["Demo:TimePickerPageDescription"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(9, "\n\n    ");

        builder.OpenComponent<SbDivider>(10);
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\n\n    ");

        // Each section takes one outer sequence number (12, 14, … 22). RenderSection opens a
        // region with it, so the numbers inside the section do not collide with these.
        RenderSection(builder, 12, "Demo:TimePickerBasic", basicCode, basicCodeBehind, RenderBasicExample);
        builder.AddMarkupContent(13, "\n\n    ");

        // Each lambda is the example fragment and renders into the SbStack's child builder, so
        // picker sequence numbers restart at 0.
        RenderSection(builder, 14, "Demo:TimePicker12Hour", twelveHourCode, twelveHourCodeBehind, picker =>
        {
            picker.OpenComponent<SbTimePicker>(0);
            picker.AddComponentParameter(1, "Use24Hour", false);
            picker.AddComponentParameter(2, "Label", L["Demo:TimePickerMeetingTime"].Value);
            picker.AddComponentParameter(3, "Value", _meetingTime);
            // Setting Value and ValueChanged together is what `@bind-Value` in the snippet expands
            // to. Because the callback's receiver is this page, invoking it re-renders the page,
            // and the new field value flows back in as Value.
            picker.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<TimeOnly?>(this, value => _meetingTime = value));
            picker.CloseComponent();
        });
        builder.AddMarkupContent(15, "\n\n    ");

        RenderSection(builder, 16, "Demo:TimePickerWithSeconds", withSecondsCode, withSecondsCodeBehind, picker =>
        {
            picker.OpenComponent<SbTimePicker>(0);
            picker.AddComponentParameter(1, "ShowSeconds", true);
            picker.AddComponentParameter(2, "Label", L["Demo:TimePickerExactTime"].Value);
            picker.AddComponentParameter(3, "Value", _preciseTime);
            picker.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<TimeOnly?>(this, value => _preciseTime = value));
            picker.CloseComponent();
        });
        builder.AddMarkupContent(17, "\n\n    ");

        RenderSection(builder, 18, "Demo:TimePickerMinuteSteps", stepCode, stepCodeBehind, picker =>
        {
            picker.OpenComponent<SbTimePicker>(0);
            picker.AddComponentParameter(1, "MinuteStep", 15);
            picker.AddComponentParameter(2, "Label", L["Demo:TimePickerBookAppointment"].Value);
            picker.AddComponentParameter(3, "Value", _appointmentTime);
            picker.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<TimeOnly?>(this, value => _appointmentTime = value));
            picker.CloseComponent();
        });
        builder.AddMarkupContent(19, "\n\n    ");

        RenderSection(builder, 20, "Demo:TimePickerRequired", requiredCode, requiredCodeBehind, picker =>
        {
            picker.OpenComponent<SbTimePicker>(0);
            picker.AddComponentParameter(1, "Label", L["Demo:TimePickerDeadline"].Value);
            picker.AddComponentParameter(2, "Required", true);
            picker.AddComponentParameter(3, "Clearable", false);
            picker.AddComponentParameter(4, "Value", _deadline);
            picker.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<TimeOnly?>(this, value => _deadline = value));
            picker.CloseComponent();
        });
        builder.AddMarkupContent(21, "\n\n    ");

        RenderSection(builder, 22, "Demo:TimePickerDisabled", disabledCode, disabledCodeBehind, picker =>
        {
            picker.OpenComponent<SbTimePicker>(0);
            // The time is fixed at 14:30:00, from 14 hours plus 30 minutes. With no ValueChanged,
            // the value is rebuilt on every render and no change could be stored. The cast matches
            // the nullable type the other examples pass.
            picker.AddComponentParameter(1, "Value", (TimeOnly?)TimeOnly.FromTimeSpan(TimeSpan.FromHours(14).Add(TimeSpan.FromMinutes(30))));
            picker.AddComponentParameter(2, "Label", L["Demo:TimePickerFixedTime"].Value);
            picker.AddComponentParameter(3, "Disabled", true);
            picker.CloseComponent();
        });
        builder.AddMarkupContent(23, "\n\n    ");

        builder.OpenComponent<SbDivider>(24);
        builder.CloseComponent();
        builder.AddMarkupContent(25, "\n\n    ");

        // Shows the reference documentation selected by the name "SbTimePicker".
        builder.OpenComponent<DocViewer>(26);
        builder.AddComponentParameter(27, "DocName", "SbTimePicker");
        builder.CloseComponent();
    }

    /// <summary>
    /// This is the only example that echoes its value: the caption re-renders with the page after
    /// every ValueChanged.
    /// </summary>
    private void RenderBasicExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbTimePicker>(0);
        builder.AddComponentParameter(1, "Label", L["Demo:TimePickerAppointmentTime"].Value);
        builder.AddComponentParameter(2, "Value", _selectedTime);
        builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<TimeOnly?>(this, value => _selectedTime = value));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\n                ");

        builder.OpenComponent<SbText>(5);
        builder.AddComponentParameter(6, "Variant", SbTextVariant.Caption);
        builder.AddComponentParameter(7, "Color", SbColor.Muted);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(text =>
        {
            text.AddContent(9, L["Demo:TimePickerSelected"].Value);
            text.AddContent(10, ": ");
            // "HH:mm" gives a two-digit 24-hour time, so 9:05 PM shows as "21:05" and any seconds
            // are dropped. A null selection falls back to the localized "none" text.
            text.AddContent(11, _selectedTime?.ToString("HH:mm") ?? L["Demo:TimePickerNone"].Value);
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps one example in a DemoSection. The localized title comes from titleKey, the two code
    /// strings are shown beside the example, and the example fragment is placed in a narrow
    /// SbStack.
    /// </summary>
    private void RenderSection(RenderTreeBuilder builder, int sequence, string titleKey, string sourceCode, string relatedCode, RenderFragment example)
    {
        // The region scopes the inner sequence numbers 0–8, so every call can reuse them while the
        // caller passes a distinct outer sequence.
        builder.OpenRegion(sequence);
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", L[titleKey].Value);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        builder.AddComponentParameter(3, "RelatedCode", relatedCode);
        builder.AddAttribute(4, "ExampleContent", (RenderFragment)(content =>
        {
            content.OpenComponent<SbStack>(5);
            // The gap of 4 and the 300px max-width apply to every example. Each example fragment
            // becomes the stack's ChildContent, so a fragment that renders several items, like the
            // basic example, has them spaced by the gap.
            content.AddComponentParameter(6, "Gap", 4);
            content.AddComponentParameter(7, "Style", "max-width: 300px;");
            content.AddAttribute(8, "ChildContent", example);
            content.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
