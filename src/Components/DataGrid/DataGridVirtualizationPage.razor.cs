/*
 * Renders a routed demo page that shows a virtualized data grid of 10,000 generated employees next
 * to the code that produces it. BuildRenderTree sets the browser title and wraps
 * BuildLayoutContent in DemoLayout. BuildLayoutContent passes BuildExampleContent to a DemoSection
 * as its example tab, with the two code strings as its source tab. The page first renders with a
 * progress indicator. OnAfterRenderAsync then fills _largeDataset on a background task, clears the
 * loading flag and requests a second render, which swaps the indicator for the grid built by
 * BuildColumns.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

[Route("/demo/velnenix/data-grid/virtualization")]
public class DataGridVirtualizationPage : ComponentBase
{
    /// <summary>
    /// Displayed text only, passed as DemoSection's RelatedCode; it is never compiled, and each
    /// doubled quote in this verbatim string prints as a single quote.
    /// </summary>
    private const string virtualizationCodeBehind = @"private List<Employee> _largeDataset = new();
private bool _isLargeDatasetLoading = true;

protected override async Task OnAfterRenderAsync(bool firstRender)
{
    if (!firstRender || !_isLargeDatasetLoading) return;
    var data = await Task.Run(() => GenerateEmployees(10000));
    _largeDataset = data;
    _isLargeDatasetLoading = false;
    await InvokeAsync(StateHasChanged);
}

private static List<Employee> GenerateEmployees(int count) { /* ... */ }

private class Employee
{
    public int Id { get; set; }
    public string Name { get; set; } = """";
    public string Email { get; set; } = """";
    public string Department { get; set; } = """";
    public decimal Salary { get; set; }
    public DateTime HireDate { get; set; }
    public bool IsActive { get; set; }
}";

    /// <summary>
    /// Markup text shown as DemoSection's SourceCode below the related code block; like the string
    /// above, it is shown verbatim and never rendered.
    /// </summary>
    private const string virtualizationCode = @"<SbAlert Severity=""SbAlertSeverity.Info"" Class=""mb-3"">
    This grid contains 10,000 rows but only renders visible rows. Scroll to see smooth performance.
</SbAlert>
@if (_isLargeDatasetLoading) { <SbProgress Indeterminate=""true"" /> }
else
{
    <SbDataGrid TItem=""Employee""
                Items=""@_largeDataset""
                KeySelector=""@(e => e.Id.ToString())""
                VirtualizationEnabled=""true""
                RowHeight=""48""
                Height=""400px""
                ShowPagination=""false"">
        <ChildContent>
            <SbColumn TItem=""Employee"" Field=""Id"" Title=""ID"" />
            <SbColumn TItem=""Employee"" Field=""Name"" Title=""Name"" />
            <SbColumn TItem=""Employee"" Field=""Department"" Title=""Department"" />
            <SbColumn TItem=""Employee"" Field=""Salary"" Title=""Salary"" />
            <SbColumn TItem=""Employee"" Field=""HireDate"" Title=""Hire Date"" />
        </ChildContent>
    </SbDataGrid>
}";
    /// <summary>
    /// Localizer used for every visible label, looked up again on each render.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// State shared by OnAfterRenderAsync, which replaces this list once, and BuildExampleContent,
    /// which hands it to the grid.
    /// </summary>
    private List<Employee> _largeDataset = new();
    /// <summary>
    /// Starts true so the first render shows the progress indicator and OnAfterRenderAsync knows
    /// generation is still pending.
    /// </summary>
    private bool _isLargeDatasetLoading = true;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder =>
        {
            // Three localized strings joined with " - ", giving a title of the form grid name,
            // then page name, then demo name.
            titleBuilder.AddContent(2, L["Menu:Demo:DataGrid"].Value + " - " + L["Demo:DataGridVirtualization"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");
        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutContent);
        builder.CloseComponent();
    }

    private void BuildLayoutContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(6);
        builder.AddComponentParameter(7, "Level", 1);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(headingBuilder =>
        {
            headingBuilder.AddContent(9, L["Menu:Demo:DataGrid"].Value);
            headingBuilder.AddContent(10, " - ");
            headingBuilder.AddContent(11, L["Demo:DataGridVirtualization"].Value);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(12, "\n    ");
        builder.OpenComponent<SbText>(13);
        builder.AddComponentParameter(14, "Color", SbColor.Secondary);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(textBuilder =>
        {
            textBuilder.AddContent(16, L["Demo:DataGridVirtualizationDescription"].Value);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(17, "\n\n    ");
        builder.OpenComponent<SbDivider>(18);
        builder.CloseComponent();
        builder.AddMarkupContent(19, "\n\n    ");
        builder.OpenComponent<DemoSection>(20);
        builder.AddComponentParameter(21, "Title", L["Demo:DataGridVirtualization"].Value);
        // Markup goes to SourceCode and the C# to RelatedCode; DemoSection shows RelatedCode first
        // and labels both blocks only when RelatedCode is non-empty.
        builder.AddComponentParameter(22, "SourceCode", virtualizationCode);
        builder.AddComponentParameter(23, "RelatedCode", virtualizationCodeBehind);
        // The example fragment runs only while DemoSection's example tab is active, and reads the
        // loading flag each time it runs.
        builder.AddAttribute(24, "ExampleContent", (RenderFragment)BuildExampleContent);
        builder.CloseComponent();
        // Sequence numbers jump from 24 to 76 because 25–75 are used inside the example and column
        // fragments; they stay constant per call site so the renderer can diff frames.
        builder.AddMarkupContent(76, "\n\n    ");
        builder.OpenComponent<SbDivider>(77);
        builder.CloseComponent();
        builder.AddMarkupContent(78, "\n\n    ");
        builder.OpenComponent<DocViewer>(79);
        builder.AddComponentParameter(80, "DocName", "SbDataGrid");
        builder.CloseComponent();
    }

    private void BuildExampleContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbAlert>(25);
        builder.AddComponentParameter(26, "Severity", SbAlertSeverity.Info);
        builder.AddComponentParameter(27, "Class", "mb-3");
        builder.AddAttribute(28, "ChildContent", (RenderFragment)(alertBuilder =>
        {
            alertBuilder.AddContent(29, L["Demo:DataGridVirtualizationAlert"].Value);
        }));
        builder.CloseComponent();

        // Until OnAfterRenderAsync finishes, this branch shows a small spinner and a localized
        // message instead of the grid.
        if (_isLargeDatasetLoading)
        {
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "style", "display: flex; align-items: center; justify-content: center; padding: var(--sb-space-6); gap: var(--sb-space-2);");
            builder.OpenComponent<SbProgress>(32);
            builder.AddComponentParameter(33, "Indeterminate", true);
            builder.AddComponentParameter(34, "Size", SbSize.Small);
            builder.CloseComponent();
            builder.AddMarkupContent(35, "\n                    ");
            builder.OpenComponent<SbText>(36);
            builder.AddAttribute(37, "ChildContent", (RenderFragment)(textBuilder =>
            {
                textBuilder.AddContent(38, L["Demo:DataGridVirtualizationGenerating"].Value);
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
        else
        {
            builder.OpenComponent<SbDataGrid<Employee>>(39);
            builder.AddComponentParameter(40, "Items", _largeDataset);
            // Ids run from 1 to the row count with no repeats, so each row gets a distinct string
            // key.
            builder.AddComponentParameter(41, "KeySelector", (Func<Employee, string>)(e => e.Id.ToString()));
            builder.AddComponentParameter(42, "VirtualizationEnabled", true);
            builder.AddComponentParameter(43, "RowHeight", 48f);
            builder.AddComponentParameter(44, "Height", "400px");
            builder.AddComponentParameter(45, "ShowPagination", false);
            builder.AddAttribute(46, "ChildContent", (RenderFragment)BuildColumns);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Five columns whose Field strings match Employee property names; Email and IsActive are
    /// generated but get no column.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbColumn<Employee>>(47);
        builder.AddComponentParameter(48, "Field", "Id");
        builder.AddComponentParameter(49, "Title", L["Demo:Id"].Value);
        builder.AddComponentParameter(50, "Width", "80px");
        builder.CloseComponent();
        builder.AddMarkupContent(51, "\n                        ");
        builder.OpenComponent<SbColumn<Employee>>(52);
        builder.AddComponentParameter(53, "Field", "Name");
        builder.AddComponentParameter(54, "Title", L["Demo:Name"].Value);
        builder.AddComponentParameter(55, "Width", "140px");
        builder.CloseComponent();
        builder.AddMarkupContent(56, "\n                        ");
        builder.OpenComponent<SbColumn<Employee>>(57);
        builder.AddComponentParameter(58, "Field", "Department");
        builder.AddComponentParameter(59, "Title", L["Demo:DataGridDepartment"].Value);
        builder.AddComponentParameter(60, "Width", "120px");
        builder.CloseComponent();
        builder.AddMarkupContent(61, "\n                        ");
        builder.OpenComponent<SbColumn<Employee>>(62);
        builder.AddComponentParameter(63, "Field", "Salary");
        builder.AddComponentParameter(64, "Title", L["Demo:Salary"].Value);
        builder.AddComponentParameter(65, "Width", "100px");
        builder.AddComponentParameter(66, "Align", SbColumnAlign.Right);
        // Salary is formatted with "N0": grouping separators and no decimals in the current
        // culture, so 87500 shows as "87,500" under en-US.
        builder.AddAttribute(67, "CellTemplate", (RenderFragment<SbCellContext<Employee>>)(context => cellBuilder =>
        {
            cellBuilder.AddContent(68, context.Item.Salary.ToString("N0"));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(69, "\n                        ");
        builder.OpenComponent<SbColumn<Employee>>(70);
        builder.AddComponentParameter(71, "Field", "HireDate");
        builder.AddComponentParameter(72, "Title", L["Demo:Date"].Value);
        builder.AddComponentParameter(73, "Width", "110px");
        builder.AddAttribute(74, "CellTemplate", (RenderFragment<SbCellContext<Employee>>)(context => cellBuilder =>
        {
            // "MMM dd, yyyy" gives the culture's abbreviated month name, a two-digit day and a
            // four-digit year.
            cellBuilder.AddContent(75, context.Item.HireDate.ToString("MMM dd, yyyy"));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Generation waits until after the first render so the spinner appears before the 10,000-row
    /// list is built.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Later renders, and a first render after loading has already cleared the flag, skip
        // generation, so it runs at most once per component instance.
        if (!firstRender || !_isLargeDatasetLoading)
        {
            return;
        }

        // Task.Run keeps list construction off the render dispatcher, so the page stays responsive
        // while rows are built.
        _largeDataset = await Task.Run(() => GenerateEmployees(10000));
        _isLargeDatasetLoading = false;
        // Lifecycle methods called after a render do not trigger another render by themselves.
        // Without this call the spinner would stay until something else re-rendered; InvokeAsync
        // makes sure the call runs on the renderer's dispatcher.
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// The fixed seed 42 makes names, departments, salaries and flags the same on every run, as
    /// long as each row keeps making its six random calls in this order. HireDate is relative to
    /// DateTime.Today, so dates shift by day. A count of 0 yields an empty list, and a negative
    /// count makes Enumerable.Range throw.
    /// </summary>
    private static List<Employee> GenerateEmployees(int count)
    {
        var departments = new[] { "Engineering", "Marketing", "Sales", "HR", "Finance", "Operations" };
        var firstNames = new[] { "John", "Jane", "Mike", "Sarah", "David", "Emily", "Chris", "Lisa", "Tom", "Anna" };
        var lastNames = new[] { "Smith", "Johnson", "Williams", "Brown", "Jones", "Garcia", "Miller", "Davis", "Rodriguez", "Martinez" };
        var random = new Random(42);

        // The upper bounds of Random.Next are exclusive. Salary therefore falls in 50,000–149,999,
        // hire dates lie 30–1,999 days before today, and IsActive is true for draws 3–9, about 70%
        // of rows.
        return Enumerable.Range(1, count).Select(i => new Employee
        {
            Id = i,
            Name = $"{firstNames[random.Next(firstNames.Length)]} {lastNames[random.Next(lastNames.Length)]}",
            Email = $"employee{i}@company.com",
            Department = departments[random.Next(departments.Length)],
            Salary = random.Next(50000, 150000),
            HireDate = DateTime.Today.AddDays(-random.Next(30, 2000)),
            IsActive = random.Next(10) > 2
        }).ToList();
    }

    /// <summary>
    /// Mutable row type private to this page; the grid reads its properties through the column
    /// Field names.
    /// </summary>
    private class Employee
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public string Email { get; set; } = "";
        public string Department { get; set; } = "";
        public decimal Salary { get; set; }
        public DateTime HireDate { get; set; }
        public bool IsActive { get; set; }
    }
}
