/*
 * Code-behind for a page of date picker examples in Blazor. Each example pairs a nullable field
 * that holds its selection with two constant strings: one holds the field declaration and the
 * other holds markup that binds that field. The disabled example has no field of its own. The
 * range examples use two separate range fields.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Utilities.DateUtils;
namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class DatePickerPage : ComponentBase
{
    /// <summary>
    /// The property is set by component injection before the component's lifecycle methods run, so
    /// the null-forgiving default only silences the nullable warning.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;
    
    /// <summary>
    /// Null means nothing has been picked yet. Each field name matches the declaration in its
    /// code-behind snippet.
    /// </summary>
    private DateOnly? _selectedDate;
    private DateOnly? _checkInDate;
    private DateOnly? _appointmentDate;
    private DateOnly? _eventDate;
    private DateOnly? _dueDate;
    /// <summary>
    /// These are separate fields, so the preset and no-preset range examples never share a
    /// selection.
    /// </summary>
    private SbDateRange? _dateRange;
    private SbDateRange? _dateRangeNoPresets;

    /// <summary>
    /// In these raw string literals, the indentation before the closing quotes is stripped from
    /// every content line, so the snippet text starts at column zero.
    /// </summary>
    private const string basicCodeBehind = """
        private DateOnly? _selectedDate;
        """;

    private const string basicCode = """
        <SbDatePicker @bind-Value="_selectedDate" Label="Birth Date" />
        """;

    private const string constraintsCodeBehind = """
        private DateOnly? _checkInDate;
        """;

    /// <summary>
    /// The bounds come from the current day, so the allowed window runs from today to the same day
    /// six months later.
    /// </summary>
    private const string constraintsCode = """
        <SbDatePicker @bind-Value="_checkInDate" 
                        Label="Check-in Date"
                        Min="@DateOnly.FromDateTime(DateTime.Today)"
                        Max="@DateOnly.FromDateTime(DateTime.Today.AddMonths(6))" />
        """;

    private const string disableWeekendsCodeBehind = """
        private DateOnly? _appointmentDate;
        """;

    private const string disableWeekendsCode = """
        <SbDatePicker @bind-Value="_appointmentDate" 
                        Label="Appointment Date"
                        DisableWeekends="true" />
        """;

    private const string customFormatCodeBehind = """
        private DateOnly? _eventDate;
        """;

    private const string customFormatCode = """
        <SbDatePicker @bind-Value="_eventDate" 
                        Label="Event Date"
                        Format="MMMM dd, yyyy" />
        """;

    private const string requiredCodeBehind = """
        private DateOnly? _dueDate;
        """;

    private const string requiredCode = """
        <SbDatePicker @bind-Value="_dueDate" 
                        Label="Due Date"
                        Clearable="false"
                        Placeholder="Select due date (required)" />
        """;

    /// <summary>
    /// This snippet holds only a comment because the disabled example shows a fixed value and binds
    /// no field.
    /// </summary>
    private const string disabledCodeBehind = """
        // Fixed value for disabled demo; no binding needed
        """;

    private const string disabledCode = """
        <SbDatePicker Value="@DateOnly.FromDateTime(DateTime.Today)" 
                        Label="Registration Date"
                        Disabled="true" />
        """;

    private const string dateRangeCodeBehind = """
        private SbDateRange? _dateRange;
        """;

    private const string dateRangeCode = """
        <SbDateRangePicker @bind-Value="_dateRange" Label="Trip Dates" />
        """;

    private const string dateRangeNoPresetsCodeBehind = """
        private SbDateRange? _dateRangeNoPresets;
        """;

    /// <summary>
    /// Setting ShowPresets to false gives the plain version of the range example above it.
    /// </summary>
    private const string dateRangeNoPresetsCode = """
        <SbDateRangePicker @bind-Value="_dateRangeNoPresets" 
                        Label="Custom Range"
                        ShowPresets="false" />
        """;
}
