/*
 * Renders a demo page for cell-by-cell editing in a data grid, building its whole render tree by
 * hand instead of from markup. BuildRenderTree sets the browser title and wraps BuildPageContent
 * in the demo layout. That method hands BuildExample to a demo section, and BuildExample hands
 * BuildColumns to the grid as its child content. The only state is the employee list, filled once
 * in OnInitialized and read by the grid on each render. When the grid reports a finished row edit,
 * OnRowEdited finds the row by the same string key the grid was given and puts a fresh copy of the
 * edited employee in its place.
 */
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

/// <summary>
/// Registers the component as a routable page at this path, so the router can reach it without a
/// .razor file.
/// </summary>
[Route("/demo/velnenix/data-grid/inline-edit")]
public class DataGridInlineEditPage : ComponentBase
{
    /// <summary>
    /// Injected by the framework after construction, and the null-forgiving initial value only
    /// silences nullable warnings, so L must not be read in the constructor.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;
    
    /// <summary>
    /// Shown as related source text in the demo section beside the live grid; it is only a string
    /// and is never compiled or run.
    /// </summary>
    private const string inlineEditCodeBehind = """
        private List<Employee> _editableEmployees = new();

        protected override void OnInitialized()
        {
            _editableEmployees = GenerateEmployees(12);
        }

        private Task OnRowEdited(SbRowEditCompletedEventArgs<Employee> args)
        {
            var index = _editableEmployees.FindIndex(e => e.Id.ToString() == args.RowKey);
            if (index >= 0)
                _editableEmployees[index] = args.Item;
            return Task.CompletedTask;
        }
        
        private static List<Employee> GenerateEmployees(int count) { /* ... */ }
        
        private class Employee { /* ... */ }
        """;
    
    /// <summary>
    /// Markup shown as the example's source text; the live grid is built separately in BuildExample
    /// and BuildColumns, so editing this string does not change what renders.
    /// </summary>
    private const string inlineEditCode = """
        <SbDataGrid TItem="Employee"
                    Items="@_editableEmployees"
                    KeySelector="@(e => e.Id.ToString())"
                    PageSize="5"
                    EditMode="SbEditMode.Cell"
                    OnRowEdited="OnRowEdited">
            <ChildContent>
                <SbColumn TItem="Employee" Field="Id" Title="ID" />
                <SbColumn TItem="Employee" Field="Name" Title="Name" Editable="true" />
                <SbColumn TItem="Employee" Field="Department" Title="Department" Editable="true" />
                <SbColumn TItem="Employee" Field="Salary" Title="Salary" Editable="true" />
                <SbColumn TItem="Employee" Field="IsActive" Title="Active" Editable="true" />
            </ChildContent>
        </SbDataGrid>
        <SbText Color="SbColor.Muted" Class="mt-3">Click on a cell to edit. Press Enter to save or Escape to cancel.</SbText>
        """;
    
    /// <summary>
    /// Holds the rows the grid displays and edits; replaced as a whole in OnInitialized and updated
    /// one row at a time in OnRowEdited.
    /// </summary>
    private List<Employee> _editableEmployees = new();

    /// <summary>
    /// Sequence numbers are fixed literals so the renderer can diff frames between renders, and
    /// each nested fragment restarts at 0 because it gets its own builder.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title joins three localized strings with " - ": grid name, example name, then demo
        // name.
        builder.AddAttribute(1, "ChildContent", new RenderFragment(title =>
            title.AddContent(0, $"{L["Menu:Demo:DataGrid"].Value} - {L["Demo:DataGridInlineEdit"].Value} - {L["Menu:Demo:VelneNixDemo"].Value}")));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(2);
        builder.AddAttribute(3, "ChildContent", new RenderFragment(BuildPageContent));
        builder.CloseComponent();
    }

    private void BuildPageContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", new RenderFragment(heading =>
        {
            heading.AddContent(0, L["Menu:Demo:DataGrid"].Value);
            heading.AddContent(1, " - ");
            heading.AddContent(2, L["Demo:DataGridInlineEdit"].Value);
        }));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(3);
        builder.AddComponentParameter(4, "Color", SbColor.Muted);
        builder.AddAttribute(5, "ChildContent", new RenderFragment(text =>
            text.AddContent(0, L["Demo:DataGridInlineEditDescription"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(6);
        builder.CloseComponent();

        // The section receives the source strings and the live example as separate parameters;
        // ExampleContent is a delegate, so BuildExample runs whenever the section renders it and
        // reads the current list each time.
        builder.OpenComponent<DemoSection>(7);
        builder.AddComponentParameter(8, "Title", L["Demo:DataGridInlineEdit"].Value);
        builder.AddComponentParameter(9, "SourceCode", inlineEditCode);
        builder.AddComponentParameter(10, "RelatedCode", inlineEditCodeBehind);
        builder.AddAttribute(11, "ExampleContent", new RenderFragment(BuildExample));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(12);
        builder.CloseComponent();

        // Appends the component documentation looked up by the name "SbDataGrid".
        builder.OpenComponent<DocViewer>(13);
        builder.AddComponentParameter(14, "DocName", "SbDataGrid");
        builder.CloseComponent();
    }

    private void BuildExample(RenderTreeBuilder builder)
    {
        // Each row's key is its Id as text, so Id 7 becomes "7"; OnRowEdited compares RowKey
        // against that same string, so the two must change together.
        builder.OpenComponent<SbDataGrid<Employee>>(0);
        builder.AddComponentParameter(1, "Items", _editableEmployees);
        builder.AddComponentParameter(2, "KeySelector", new Func<Employee, string>(e => e.Id.ToString()));
        builder.AddComponentParameter(3, "PageSize", 5);
        builder.AddComponentParameter(4, "EditMode", SbEditMode.Cell);
        // Creating the callback with this as receiver lets the framework re-render this page after
        // the handler's task completes.
        builder.AddComponentParameter(5, "OnRowEdited",
            EventCallback.Factory.Create<SbRowEditCompletedEventArgs<Employee>>(this, OnRowEdited));
        builder.AddAttribute(6, "ChildContent", new RenderFragment(BuildColumns));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(7);
        builder.AddComponentParameter(8, "Variant", SbTextVariant.Caption);
        builder.AddComponentParameter(9, "Color", SbColor.Muted);
        builder.AddComponentParameter(10, "Class", "mt-3");
        builder.AddAttribute(11, "ChildContent", new RenderFragment(text =>
            text.AddContent(0, L["Demo:DataGridInlineEditHint"].Value)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Only the Id column leaves Editable unset, so four of the five columns accept edits.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbColumn<Employee>>(0);
        builder.AddComponentParameter(1, "Field", "Id");
        builder.AddComponentParameter(2, "Title", L["Demo:Id"].Value);
        builder.AddComponentParameter(3, "Width", "80px");
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(4);
        builder.AddComponentParameter(5, "Field", "Name");
        builder.AddComponentParameter(6, "Title", L["Demo:Name"].Value);
        builder.AddComponentParameter(7, "Editable", true);
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(8);
        builder.AddComponentParameter(9, "Field", "Department");
        builder.AddComponentParameter(10, "Title", L["Demo:DataGridDepartment"].Value);
        builder.AddComponentParameter(11, "Editable", true);
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(12);
        builder.AddComponentParameter(13, "Field", "Salary");
        builder.AddComponentParameter(14, "Title", L["Demo:Salary"].Value);
        builder.AddComponentParameter(15, "Align", SbColumnAlign.Right);
        builder.AddComponentParameter(16, "Editable", true);
        // Replaces the plain cell text with the salary formatted by "N0", which groups digits and
        // drops decimals in the current culture, e.g. 87500 shows as 87,500 under en-US.
        builder.AddAttribute(17, "CellTemplate", new RenderFragment<SbCellContext<Employee>>(context => cell =>
            cell.AddContent(0, context.Item.Salary.ToString("N0"))));
        builder.CloseComponent();

        builder.OpenComponent<SbColumn<Employee>>(18);
        builder.AddComponentParameter(19, "Field", "IsActive");
        builder.AddComponentParameter(20, "Title", L["Demo:Active"].Value);
        builder.AddComponentParameter(21, "Editable", true);
        builder.AddComponentParameter(22, "Align", SbColumnAlign.Center);
        // Shows a badge instead of raw true or false: the Success color with the localized yes
        // text when active, and Danger with the no text when not.
        builder.AddAttribute(23, "CellTemplate", new RenderFragment<SbCellContext<Employee>>(context => cell =>
        {
            cell.OpenComponent<SbBadge>(0);
            cell.AddComponentParameter(1, "Color", context.Item.IsActive ? SbColor.Success : SbColor.Danger);
            cell.AddAttribute(2, "ChildContent", new RenderFragment(badge =>
                badge.AddContent(0, context.Item.IsActive ? L["Demo:Yes"].Value : L["Demo:No"].Value)));
            cell.CloseComponent();
        }));
        builder.CloseComponent();
    }
    
    /// <summary>
    /// Runs once before the first render, so the grid never sees the empty list from the field
    /// initializer.
    /// </summary>
    protected override void OnInitialized()
    {
        _editableEmployees = GenerateEmployees(12);
    }

    private Task OnRowEdited(SbRowEditCompletedEventArgs<Employee> args)
    {
        // FindIndex returns -1 when no Id matches the key, and the edit is then dropped without
        // error.
        var index = _editableEmployees.FindIndex(e => e.Id.ToString() == args.RowKey);
        // A new Employee copies every field from args.Item, so the list holds its own instance and
        // not the one the grid handed back.
        if (index >= 0)
        {
            // Create a new item to trigger re-render
            _editableEmployees[index] = new Employee
            {
                Id = args.Item.Id,
                Name = args.Item.Name,
                Email = args.Item.Email,
                Department = args.Item.Department,
                Salary = args.Item.Salary,
                HireDate = args.Item.HireDate,
                IsActive = args.Item.IsActive
            };
        }
        // The handler does no asynchronous work, so it returns an already completed task.
        return Task.CompletedTask;
    }

    private static List<Employee> GenerateEmployees(int count)
    {
        var departments = new[] { "Engineering", "Marketing", "Sales", "HR", "Finance", "Operations" };
        var firstNames = new[] { "John", "Jane", "Mike", "Sarah", "David", "Emily", "Chris", "Lisa", "Tom", "Anna" };
        var lastNames = new[] { "Smith", "Johnson", "Williams", "Brown", "Jones", "Garcia", "Miller", "Davis", "Rodriguez", "Martinez" };
        
        // A fixed seed makes the generated rows the same on every load on the same runtime, so the
        // demo data stays stable between visits.
        var random = new Random(42);
        
        // Ids run from 1 to count, so 12 gives Ids 1 through 12 and every key is unique.
        // Next(50000, 150000) excludes its upper bound, so salaries fall from 50000 to 149999.
        // Hire dates fall 30 to 999 days before today. Next(10) > 2 holds for 3 through 9, so
        // about seven rows in ten are active.
        return Enumerable.Range(1, count)
            .Select(i => new Employee
            {
                Id = i,
                Name = $"{firstNames[random.Next(firstNames.Length)]} {lastNames[random.Next(lastNames.Length)]}",
                Email = $"employee{i}@company.com",
                Department = departments[random.Next(departments.Length)],
                Salary = random.Next(50000, 150000),
                HireDate = DateTime.Today.AddDays(-random.Next(30, 1000)),
                IsActive = random.Next(10) > 2
            })
            .ToList();
    }

    /// <summary>
    /// Row type for the demo; Email and HireDate have no column, but OnRowEdited's copy still
    /// carries them through edits.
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
