/*
 * Renders a demo page for a data grid with per-column filters: a localized page title, a heading
 * and description, a DemoSection that pairs a live grid with two display-only source strings, then
 * the grid's docs viewer. OnInitialized fills _employees with 24 generated rows before the first
 * render, and BuildRenderTree hands that list to the grid. The render tree is built by hand, with
 * fixed sequence numbers and a nested RenderFragment lambda for each level of child content. Row
 * data comes from a seeded Random, so the same rows appear on every load.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

[Route("/demo/velnenix/data-grid/column-filter")]
public class DataGridColumnFilterPage : ComponentBase
{
    /// <summary>
    /// Display-only text passed to DemoSection as RelatedCode. It is never compiled and is not tied
    /// to the members below, and its generator body is shown as a placeholder comment.
    /// </summary>
    private const string columnFilterCodeBehind = "private List<Employee> _employees = new();\n\nprotected override void OnInitialized()\n{\n    _employees = GenerateEmployees(24);\n}\n\nprivate static List<Employee> GenerateEmployees(int count) { /* ... */ }\n\nprivate class Employee\n{\n    public int Id { get; set; }\n    public string Name { get; set; } = \"\";\n    public string Email { get; set; } = \"\";\n    public string Department { get; set; } = \"\";\n    public decimal Salary { get; set; }\n    public DateTime HireDate { get; set; }\n    public bool IsActive { get; set; }\n}";

    /// <summary>
    /// Markup shown as SourceCode. It describes the same grid and four columns that BuildRenderTree
    /// builds, but nothing links the two, so a change to one has to be copied to the other by hand.
    /// </summary>
    private const string columnFilterCode = "<SbDataGrid TItem=\"Employee\"\n                Items=\"@_employees\"\n                KeySelector=\"@(e => e.Id.ToString())\"\n                PageSize=\"5\"\n                ShowColumnFilters=\"true\">\n    <ChildContent>\n        <SbColumn TItem=\"Employee\" Field=\"Id\" Title=\"ID\" Width=\"80px\" Sortable=\"true\" Filterable=\"true\" />\n        <SbColumn TItem=\"Employee\" Field=\"Name\" Title=\"Name\" Sortable=\"true\" Filterable=\"true\" />\n        <SbColumn TItem=\"Employee\" Field=\"Department\" Title=\"Department\" Sortable=\"true\" Filterable=\"true\" />\n        <SbColumn TItem=\"Employee\" Field=\"Salary\" Title=\"Salary\" Align=\"SbColumnAlign.End\" Sortable=\"true\" Filterable=\"true\">\n            <CellTemplate Context=\"context\">\n                @context.Item.Salary.ToString(\"N0\")\n            </CellTemplate>\n        </SbColumn>\n    </ChildContent>\n</SbDataGrid>";

    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Starts empty and is replaced in OnInitialized. That method runs before the first
    /// BuildRenderTree, so the first render already has 24 rows.
    /// </summary>
    private List<Employee> _employees = new();

    /// <summary>
    /// Sequence numbers are literals in source order, and the renderer diffs frames by them, so
    /// they must stay constant per call site rather than be computed. Each nested fragment lambda
    /// writes through its own builder.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title text is three localized strings joined with " - ": the grid menu name, then
        // the page name, then the demo name.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, $"{L["Menu:Demo:DataGrid"]} - {L["Demo:DataGridColumnFilter"]} - {L["Menu:Demo:VelneNixDemo"]}")));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:DataGrid"]);
                heading.AddContent(10, " - ");
                heading.AddContent(11, L["Demo:DataGridColumnFilter"]);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(12, "\n    ");

            layout.OpenComponent<SbText>(13);
            layout.AddComponentParameter(14, "Color", SbColor.Muted);
            layout.AddAttribute(15, "ChildContent", (RenderFragment)(text =>
                text.AddContent(16, L["Demo:DataGridColumnFilterDescription"])));
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            layout.OpenComponent<SbDivider>(18);
            layout.CloseComponent();
            layout.AddMarkupContent(19, "\n\n    ");

            layout.OpenComponent<DemoSection>(20);
            // The cast turns the LocalizedString into its string value. Without it,
            // AddComponentParameter would pass the LocalizedString object itself to a string
            // parameter.
            layout.AddComponentParameter(21, "Title", (string)L["Demo:DataGridColumnFilter"]);
            layout.AddComponentParameter(22, "SourceCode", columnFilterCode);
            layout.AddComponentParameter(23, "RelatedCode", columnFilterCodeBehind);
            layout.AddAttribute(24, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbDataGrid<Employee>>(25);
                // The grid reads whatever _employees holds at render time.
                example.AddComponentParameter(26, "Items", _employees);
                // Ids run from 1 to 24 with no repeats, so every string key is unique; for
                // example, row 7 gets the key "7".
                example.AddComponentParameter(27, "KeySelector", new Func<Employee, string>(e => e.Id.ToString()));
                example.AddComponentParameter(28, "PageSize", 5);
                example.AddComponentParameter(29, "ShowColumnFilters", true);
                example.AddAttribute(30, "ChildContent", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<SbColumn<Employee>>(31);
                    // Field strings spell Employee property names. Nothing here checks them at
                    // compile time, so renaming a property leaves these strings stale.
                    columns.AddComponentParameter(32, "Field", "Id");
                    columns.AddComponentParameter(33, "Title", (string)L["Demo:Id"]);
                    columns.AddComponentParameter(34, "Width", "80px");
                    columns.AddComponentParameter(35, "Sortable", true);
                    columns.AddComponentParameter(36, "Filterable", true);
                    columns.CloseComponent();
                    columns.AddMarkupContent(37, "\n                    ");

                    columns.OpenComponent<SbColumn<Employee>>(38);
                    columns.AddComponentParameter(39, "Field", "Name");
                    columns.AddComponentParameter(40, "Title", (string)L["Demo:Name"]);
                    columns.AddComponentParameter(41, "Sortable", true);
                    columns.AddComponentParameter(42, "Filterable", true);
                    columns.CloseComponent();
                    columns.AddMarkupContent(43, "\n                    ");

                    columns.OpenComponent<SbColumn<Employee>>(44);
                    columns.AddComponentParameter(45, "Field", "Department");
                    columns.AddComponentParameter(46, "Title", (string)L["Demo:DataGridDepartment"]);
                    columns.AddComponentParameter(47, "Sortable", true);
                    columns.AddComponentParameter(48, "Filterable", true);
                    columns.CloseComponent();
                    columns.AddMarkupContent(49, "\n                    ");

                    columns.OpenComponent<SbColumn<Employee>>(50);
                    columns.AddComponentParameter(51, "Field", "Salary");
                    columns.AddComponentParameter(52, "Title", (string)L["Demo:Salary"]);
                    columns.AddComponentParameter(53, "Align", SbColumnAlign.End);
                    columns.AddComponentParameter(54, "Sortable", true);
                    columns.AddComponentParameter(55, "Filterable", true);
                    // For each row, the template formats the decimal Salary with N0, which uses
                    // group separators and no decimal places in the current culture; 95000 shows
                    // as 95,000 under en-US.
                    columns.AddAttribute(56, "CellTemplate", (RenderFragment<SbCellContext<Employee>>)(context => cell =>
                        cell.AddContent(57, context.Item.Salary.ToString("N0"))));
                    columns.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(58, "\n\n    ");

            layout.OpenComponent<SbDivider>(59);
            layout.CloseComponent();
            layout.AddMarkupContent(60, "\n\n    ");

            layout.OpenComponent<DocViewer>(61);
            layout.AddComponentParameter(62, "DocName", "SbDataGrid");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        // Runs once per component instance, and because the seed is fixed, each instance gets
        // identical rows.
        _employees = GenerateEmployees(24);
    }

    /// <summary>
    /// Builds count employees with Ids from 1 to count; a count of zero yields an empty list, and a
    /// negative count makes Enumerable.Range throw. Each row draws from one shared Random in a
    /// fixed order (first name, last name, department, salary, hire offset, active flag), so
    /// reordering or adding a draw changes every later row.
    /// </summary>
    private static List<Employee> GenerateEmployees(int count)
    {
        var departments = new[] { "Engineering", "Marketing", "Sales", "HR", "Finance", "Operations" };
        var firstNames = new[] { "John", "Jane", "Mike", "Sarah", "David", "Emily", "Chris", "Lisa", "Tom", "Anna" };
        var lastNames = new[] { "Smith", "Johnson", "Williams", "Brown", "Jones", "Garcia", "Miller", "Davis", "Rodriguez", "Martinez" };
        // A fixed seed makes the sequence repeat on each call on the same runtime, so the demo
        // rows stay stable across reloads.
        var random = new Random(42);

        // Salary falls between 50000 and 149999 because the upper bound is exclusive. HireDate
        // lies 30 to 999 days before today. IsActive is true when the draw is 3 through 9, which
        // is seven of the ten possible values.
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
    /// Private row type seen only by this page. Email, HireDate and IsActive are filled in but are
    /// not shown by any column.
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
