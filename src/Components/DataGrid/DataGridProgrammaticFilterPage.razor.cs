/*
 * Renders a demo page where buttons filter a data grid through a captured component reference
 * rather than through column filter inputs. OnInitialized fills the employee list once,
 * BuildRenderTree wraps the content in the demo layout, and RenderExample places the button row
 * above the grid. Each filter handler awaits a call on _gridRef and then records a key in
 * _activeFilter. On the next render, GetVariant reads that key to show the matching button as
 * filled. The grid's OnFiltersChanged callback clears the key when the grid reports an empty
 * filter list, and the two string constants are shown as sample markup and code-behind beside the
 * live example.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Contracts.Data;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

/// <summary>
/// The page is reachable only at this route, since no other Route attribute is declared.
/// </summary>
[Route("/demo/velnenix/data-grid/programmatic-filter")]
public class DataGridProgrammaticFilterPage : ComponentBase
{
    /// <summary>
    /// Supplies every visible label, title and badge text on the page by resource key.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Filled by the reference capture in RenderGrid, so it stays null until the grid has rendered
    /// once; every filter handler checks it before use.
    /// </summary>
    private SbDataGrid<Employee>? _gridRef;
    private List<Employee> _employees = new();
    /// <summary>
    /// Holds the key of the last filter applied from a button. That key is the department name for
    /// the department buttons and "HighEarners" or "ActiveOnly" for the others; null means no
    /// button is highlighted.
    /// </summary>
    private string? _activeFilter;

    /// <summary>
    /// Passed to DemoSection as RelatedCode, so it is display text only and is never compiled or
    /// run.
    /// </summary>
    private const string programmaticFilterCodeBehind = "private SbDataGrid<Employee>? _gridRef;\nprivate string? _activeFilter;\nprivate List<Employee> _employees = new();\n\nprivate async Task FilterByDepartment(string department)\n{\n    if (_gridRef != null)\n    {\n        await _gridRef.SetOnlyFilterAsync(\"Department\", SbFilterOperator.Equals, department);\n        _activeFilter = department;\n    }\n}\n\nprivate async Task FilterHighEarners()\n{\n    if (_gridRef != null)\n        await _gridRef.SetOnlyFilterAsync(\"Salary\", SbFilterOperator.GreaterThanOrEqual, 100000m);\n}\n\nprivate async Task FilterActiveOnly()\n{\n    if (_gridRef != null)\n        await _gridRef.SetOnlyFilterAsync(\"IsActive\", SbFilterOperator.Equals, true);\n}\n\nprivate async Task ClearProgrammaticFilters()\n{\n    if (_gridRef != null)\n        await _gridRef.ClearAllFiltersAsync();\n}\n\nprivate void OnFiltersChanged(IReadOnlyList<SbFilter> filters)\n{\n    if (filters.Count == 0) _activeFilter = null;\n}";

    /// <summary>
    /// Passed to DemoSection as SourceCode alongside the live example; like the constant above, it
    /// is only shown.
    /// </summary>
    private const string programmaticFilterCode = "<SbStack Gap=\"3\">\n    <SbStack Direction=\"SbStackDirection.Row\" Gap=\"2\" Wrap=\"true\">\n        <SbButton OnClick=\"@(() => FilterByDepartment(\"Engineering\"))\">Engineering Only</SbButton>\n        <SbButton OnClick=\"@(() => FilterByDepartment(\"Sales\"))\">Sales Only</SbButton>\n        <SbButton OnClick=\"FilterHighEarners\">High Earners ($100K+)</SbButton>\n        <SbButton OnClick=\"FilterActiveOnly\">Active Only</SbButton>\n        <SbButton Variant=\"SbButtonVariant.Outline\" OnClick=\"ClearProgrammaticFilters\">Clear Filters</SbButton>\n    </SbStack>\n    <SbDataGrid @ref=\"_gridRef\"\n                TItem=\"Employee\"\n                Items=\"@_employees\"\n                KeySelector=\"@(e => e.Id.ToString())\"\n                PageSize=\"5\"\n                ShowColumnFilters=\"false\"\n                ShowFilterBar=\"true\"\n                OnFiltersChanged=\"OnFiltersChanged\">\n        <ChildContent>\n            <SbColumn TItem=\"Employee\" Field=\"Id\" Title=\"ID\" />\n            <SbColumn TItem=\"Employee\" Field=\"Name\" Title=\"Name\" />\n            <SbColumn TItem=\"Employee\" Field=\"Department\" Title=\"Department\" />\n            <SbColumn TItem=\"Employee\" Field=\"Salary\" Title=\"Salary\" />\n            <SbColumn TItem=\"Employee\" Field=\"IsActive\" Title=\"Status\" />\n        </ChildContent>\n    </SbDataGrid>\n</SbStack>";

    /// <summary>
    /// Emits the browser title first and then the layout. The sequence numbers are fixed literals
    /// so Blazor's diff can match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(b =>
            b.AddContent(2, $"{L["Menu:Demo:DataGrid"]} - {L["Demo:DataGridProgrammaticFilter"]} - {L["Menu:Demo:VelneNixDemo"]}")));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds the layout body in order: heading, muted description, divider, the demo section
    /// holding the live example, a second divider, and the SbDataGrid documentation viewer.
    /// </summary>
    private void RenderContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(b =>
        {
            b.AddContent(3, L["Menu:Demo:DataGrid"].Value);
            b.AddContent(4, " - ");
            b.AddContent(5, L["Demo:DataGridProgrammaticFilter"].Value);
        }));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(6);
        builder.AddComponentParameter(7, "Color", SbColor.Muted);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(b =>
            b.AddContent(9, L["Demo:DataGridProgrammaticFilterDescription"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(10);
        builder.CloseComponent();

        builder.OpenComponent<DemoSection>(11);
        builder.AddComponentParameter(12, "Title", L["Demo:DataGridProgrammaticFilter"].Value);
        builder.AddComponentParameter(13, "SourceCode", programmaticFilterCode);
        builder.AddComponentParameter(14, "RelatedCode", programmaticFilterCodeBehind);
        builder.AddAttribute(15, "ExampleContent", (RenderFragment)RenderExample);
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(16);
        builder.CloseComponent();

        builder.OpenComponent<DocViewer>(17);
        builder.AddComponentParameter(18, "DocName", "SbDataGrid");
        builder.CloseComponent();
    }

    /// <summary>
    /// Stacks the button row above the grid with a wider gap (3) than the gap between buttons (2).
    /// </summary>
    private void RenderExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 3);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(b =>
        {
            b.OpenComponent<SbStack>(3);
            b.AddComponentParameter(4, "Direction", SbStackDirection.Row);
            b.AddComponentParameter(5, "Gap", 2);
            b.AddComponentParameter(6, "Wrap", true);
            b.AddAttribute(7, "ChildContent", (RenderFragment)RenderFilterButtons);
            b.CloseComponent();

            // The region gives RenderGrid its own sequence space, so its numbers starting at 0
            // cannot collide with 0 to 7 in this fragment.
            b.OpenRegion(8);
            RenderGrid(b);
            b.CloseRegion();
        }));
        builder.CloseComponent();
    }

    private void RenderFilterButtons(RenderTreeBuilder builder)
    {
        // The strings given to GetVariant must equal what the handlers store in _activeFilter; a
        // mismatch would leave a button outlined even while its filter is active.
        AddFilterButton(builder, 0, GetVariant("Engineering"), SbColor.Primary, () => FilterByDepartment("Engineering"), "Demo:DataGridFilterEngineering");
        AddFilterButton(builder, 1, GetVariant("Sales"), SbColor.Primary, () => FilterByDepartment("Sales"), "Demo:DataGridFilterSales");
        AddFilterButton(builder, 2, GetVariant("HighEarners"), SbColor.Primary, FilterHighEarners, "Demo:DataGridFilterHighEarners");
        AddFilterButton(builder, 3, GetVariant("ActiveOnly"), SbColor.Primary, FilterActiveOnly, "Demo:DataGridFilterActiveOnly");
        // The clear button ignores _activeFilter and always renders outlined in the secondary
        // color.
        AddFilterButton(builder, 4, SbButtonVariant.Outline, SbColor.Secondary, ClearProgrammaticFilters, "Demo:DataGridClearFilters");
    }

    /// <summary>
    /// Returns Filled only for the button whose key matches _activeFilter. For example, after
    /// FilterHighEarners runs, GetVariant("HighEarners") is Filled and GetVariant("Sales") is
    /// Outline.
    /// </summary>
    private SbButtonVariant GetVariant(string filter)
    {
        return _activeFilter == filter ? SbButtonVariant.Filled : SbButtonVariant.Outline;
    }

    /// <summary>
    /// Renders one small button with a localized caption. The caller's sequence value becomes a
    /// region id, so every button reuses the inner numbers 0 to 6 without clashing.
    /// </summary>
    private void AddFilterButton(RenderTreeBuilder builder, int sequence, SbButtonVariant variant, SbColor color, Func<Task> onClick, string textKey)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbButton>(0);
        builder.AddComponentParameter(1, "Size", SbSize.Small);
        builder.AddComponentParameter(2, "Variant", variant);
        builder.AddComponentParameter(3, "Color", color);
        // With this page as the receiver, the page re-renders after the awaited handler completes,
        // which is when a changed _activeFilter shows up in the button variants.
        builder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(b => b.AddContent(6, L[textKey].Value)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void RenderGrid(RenderTreeBuilder builder)
    {
        // Builds the grid over _employees with paging, a filter bar, a change callback and a
        // reference capture.
        builder.OpenComponent<SbDataGrid<Employee>>(0);
        builder.AddComponentParameter(1, "Items", _employees);
        // Keys are the Id values, which GenerateEmployees makes unique (1 through count).
        builder.AddComponentParameter(2, "KeySelector", new Func<Employee, string>(e => e.Id.ToString()));
        // With the 24 generated rows and 5 per page, an unfiltered grid spans five pages, and the
        // last page holds four rows.
        builder.AddComponentParameter(3, "PageSize", 5);
        // Column filter inputs are hidden, so filters come from the buttons while the filter bar
        // still displays them.
        builder.AddComponentParameter(4, "ShowColumnFilters", false);
        builder.AddComponentParameter(5, "ShowFilterBar", true);
        builder.AddComponentParameter(6, "OnFiltersChanged", EventCallback.Factory.Create<IReadOnlyList<SbFilter>>(this, OnFiltersChanged));
        builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderColumns);
        // Each time the grid is rendered, the captured instance is stored in _gridRef for the
        // handlers to call.
        builder.AddComponentReferenceCapture(8, value => _gridRef = (SbDataGrid<Employee>)value);
        builder.CloseComponent();
    }

    /// <summary>
    /// Defines five columns bound by field name. Salary and Status use cell templates, and Status
    /// is the only column not marked sortable.
    /// </summary>
    private void RenderColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbColumn<Employee>>(0);
        builder.AddComponentParameter(1, "Field", "Id");
        builder.AddComponentParameter(2, "Title", L["Demo:Id"].Value);
        builder.AddComponentParameter(3, "Width", "80px");
        builder.AddComponentParameter(4, "Sortable", true);
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(5);
        builder.AddComponentParameter(6, "Field", "Name");
        builder.AddComponentParameter(7, "Title", L["Demo:Name"].Value);
        builder.AddComponentParameter(8, "Sortable", true);
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(9);
        builder.AddComponentParameter(10, "Field", "Department");
        builder.AddComponentParameter(11, "Title", L["Demo:DataGridDepartment"].Value);
        builder.AddComponentParameter(12, "Sortable", true);
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(13);
        builder.AddComponentParameter(14, "Field", "Salary");
        builder.AddComponentParameter(15, "Title", L["Demo:Salary"].Value);
        builder.AddComponentParameter(16, "Align", SbColumnAlign.Right);
        builder.AddComponentParameter(17, "Sortable", true);
        // Formats the salary as a whole number with group separators. For example, 123456 becomes
        // "123,456" under an en-US culture, because N0 follows the current culture.
        builder.AddAttribute(18, "CellTemplate", (RenderFragment<SbCellContext<Employee>>)(context => b =>
            b.AddContent(19, context.Item.Salary.ToString("N0"))));
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(20);
        builder.AddComponentParameter(21, "Field", "IsActive");
        builder.AddComponentParameter(22, "Title", L["Demo:Status"].Value);
        builder.AddComponentParameter(23, "Align", SbColumnAlign.Center);
        // Shows a green-colored Success badge for active employees and an Error badge otherwise,
        // each with localized text.
        builder.AddAttribute(24, "CellTemplate", (RenderFragment<SbCellContext<Employee>>)(context => b =>
        {
            b.OpenComponent<SbBadge>(25);
            b.AddComponentParameter(26, "Color", context.Item.IsActive ? SbColor.Success : SbColor.Error);
            b.AddAttribute(27, "ChildContent", (RenderFragment)(badge =>
                badge.AddContent(28, context.Item.IsActive ? L["Demo:Active"].Value : L["Demo:Inactive"].Value)));
            b.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs once per component instance, so the employee list is built before the first render and
    /// is not rebuilt on later renders.
    /// </summary>
    protected override void OnInitialized()
    {
        _employees = GenerateEmployees(24);
    }

    /// <summary>
    /// Filters the Department column to an exact match on the given name and then uses that name as
    /// the highlight key.
    /// </summary>
    private async Task FilterByDepartment(string department)
    {
        if (_gridRef != null)
        {
            await _gridRef.SetOnlyFilterAsync("Department", SbFilterOperator.Equals, department, null);
            // The key is set only after the awaited call returns, so a call that throws leaves the
            // previous highlight in place.
            _activeFilter = department;
        }
    }

    /// <summary>
    /// Keeps rows with a salary of at least 100000. The decimal literal matches the type of
    /// Employee.Salary.
    /// </summary>
    private async Task FilterHighEarners()
    {
        if (_gridRef != null)
        {
            await _gridRef.SetOnlyFilterAsync("Salary", SbFilterOperator.GreaterThanOrEqual, 100000m, null);
            _activeFilter = "HighEarners";
        }
    }

    private async Task FilterActiveOnly()
    {
        if (_gridRef != null)
        {
            // Passes a bool so the comparison matches the type of IsActive.
            await _gridRef.SetOnlyFilterAsync("IsActive", SbFilterOperator.Equals, true, null);
            _activeFilter = "ActiveOnly";
        }
    }

    /// <summary>
    /// Removes every grid filter and then drops the highlight, provided the grid has been captured.
    /// </summary>
    private async Task ClearProgrammaticFilters()
    {
        if (_gridRef != null)
        {
            await _gridRef.ClearAllFiltersAsync();
            _activeFilter = null;
        }
    }

    /// <summary>
    /// Clears the highlight only when the grid reports no filters, whatever emptied the list. A
    /// non-empty list leaves _activeFilter unchanged.
    /// </summary>
    private void OnFiltersChanged(IReadOnlyList<SbFilter> filters)
    {
        if (filters.Count == 0)
        {
            _activeFilter = null;
        }
    }

    /// <summary>
    /// Builds count employees with sequential ids starting at 1.
    /// </summary>
    private static List<Employee> GenerateEmployees(int count)
    {
        var departments = new[] { "Engineering", "Marketing", "Sales", "HR", "Finance", "Operations" };
        var firstNames = new[] { "John", "Jane", "Mike", "Sarah", "David", "Emily", "Chris", "Lisa", "Tom", "Anna" };
        var lastNames = new[] { "Smith", "Johnson", "Williams", "Brown", "Jones", "Garcia", "Miller", "Davis", "Rodriguez", "Martinez" };
        // The fixed seed makes the same sequence of random draws, and so the same names,
        // departments, salaries and status flags, on every run.
        var random = new Random(42);

        // Draws happen in property order for each employee. Salary ranges from 50000 to 149999
        // because the upper bound is exclusive. The hire date falls 30 to 999 days before today.
        // IsActive is true for draws 3 through 9, so about seven employees in ten are active.
        return Enumerable.Range(1, count).Select(i => new Employee
        {
            Id = i,
            Name = $"{firstNames[random.Next(firstNames.Length)]} {lastNames[random.Next(lastNames.Length)]}",
            Email = $"employee{i}@company.com",
            Department = departments[random.Next(departments.Length)],
            Salary = random.Next(50000, 150000),
            HireDate = DateTime.Today.AddDays(-random.Next(30, 1000)),
            IsActive = random.Next(10) > 2
        }).ToList();
    }

    /// <summary>
    /// A private row type for the demo grid. Column fields refer to its properties by name, so
    /// renaming a property here requires changing the matching Field string.
    /// </summary>
    private class Employee
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public string Email { get; set; } = "";
        public string Department { get; set; } = "";
        /// <summary>
        /// Declared as decimal, so the high-earner filter compares against 100000m and the cell
        /// template can format it with N0.
        /// </summary>
        public decimal Salary { get; set; }
        public DateTime HireDate { get; set; }
        public bool IsActive { get; set; }
    }
}
