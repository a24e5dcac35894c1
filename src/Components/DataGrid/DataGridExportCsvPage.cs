/*
 * Builds a routable demo page by writing the component render tree directly: a localized page
 * title, a heading and description, a sample section and a documentation viewer for SbDataGrid.
 * OnInitialized fills the employee list before the first render. BuildRenderTree passes that same
 * list to a five-row-per-page grid and captures the grid instance into _exportGrid. The two button
 * handlers later call that captured grid to export CSV files. DemoSection shows the two constant
 * strings as sample source text; they are not executed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

[Route("/demo/velnenix/data-grid/export-csv")]
public class DataGridExportCsvPage : ComponentBase
{
    /// <summary>
    /// Set by dependency injection before OnInitialized or any render, so the null-forgiving
    /// initializer only silences the compiler.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Starts as an empty list so the field is never null, then is replaced once in OnInitialized.
    /// </summary>
    private List<Employee> _employees = new();
    /// <summary>
    /// Stays null until the grid's reference capture runs during rendering, which is why both
    /// export handlers check it before use.
    /// </summary>
    private SbDataGrid<Employee> _exportGrid;

    /// <summary>
    /// Sequence numbers are fixed literals, not counters, so the diffing step can match frames
    /// between renders. Every Open call needs its matching Close, and attributes must come before
    /// any child content of the same frame.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            // Produces a title like "DataGrid - Export CSV - Demo", joining three localized
            // strings with " - ".
            title.AddContent(2, L["Menu:Demo:DataGrid"].Value + " - " + L["Demo:DataGridExportCsv"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:DataGrid"].Value);
                heading.AddContent(10, " - ");
                heading.AddContent(11, L["Demo:DataGridExportCsv"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(12, "\n    ");

            layout.OpenComponent<SbText>(13);
            layout.AddComponentParameter(14, "Color", SbColor.Muted);
            layout.AddAttribute(15, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(16, L["Demo:DataGridExportCsvDescription"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            layout.OpenComponent<SbDivider>(18);
            layout.CloseComponent();
            layout.AddMarkupContent(19, "\n\n    ");

            layout.OpenComponent<DemoSection>(20);
            layout.AddComponentParameter(21, "Title", L["Demo:DataGridExportCsv"].Value);
            // Display-only text: the sample markup uses literal English column titles, whereas the
            // live grid below uses localized titles.
            layout.AddComponentParameter(22, "SourceCode", exportCsvCode);
            layout.AddComponentParameter(23, "RelatedCode", exportCsvCodeBehind);
            layout.AddAttribute(24, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(25);
                example.AddComponentParameter(26, "Gap", 3);
                example.AddAttribute(27, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbStack>(28);
                    stack.AddComponentParameter(29, "Direction", SbStackDirection.Row);
                    stack.AddComponentParameter(30, "Gap", 2);
                    stack.AddAttribute(31, "ChildContent", (RenderFragment)(buttons =>
                    {
                        buttons.OpenComponent<SbButton>(32);
                        buttons.AddComponentParameter(33, "Variant", SbButtonVariant.Outline);
                        // Creating the callback with this as receiver makes the page re-render
                        // after the returned Task completes.
                        buttons.AddComponentParameter(34, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ExportCurrentPage));
                        buttons.AddAttribute(35, "ChildContent", (RenderFragment)(label =>
                        {
                            label.AddContent(36, L["Demo:DataGridExportCurrentPage"].Value);
                        }));
                        buttons.CloseComponent();
                        buttons.AddMarkupContent(37, "\n                    ");

                        buttons.OpenComponent<SbButton>(38);
                        buttons.AddComponentParameter(39, "Variant", SbButtonVariant.Outline);
                        buttons.AddComponentParameter(40, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ExportAllData));
                        buttons.AddAttribute(41, "ChildContent", (RenderFragment)(label =>
                        {
                            label.AddContent(42, L["Demo:DataGridExportAllData"].Value);
                        }));
                        buttons.CloseComponent();
                    }));
                    stack.CloseComponent();
                    stack.AddMarkupContent(43, "\n                ");

                    stack.OpenComponent<SbDataGrid<Employee>>(44);
                    // Hands over the same list instance held in _employees, not a copy.
                    stack.AddComponentParameter(45, "Items", _employees);
                    stack.AddComponentParameter(46, "KeySelector", new Func<Employee, string>(e => e.Id.ToString()));
                    // With the 18 generated rows this gives pages of 5, 5, 5 and 3 rows, so four
                    // pages.
                    stack.AddComponentParameter(47, "PageSize", 5);
                    stack.AddAttribute(48, "ChildContent", (RenderFragment)(columns =>
                    {
                        columns.OpenComponent<SbColumn<Employee>>(49);
                        columns.AddComponentParameter(50, "Field", "Id");
                        columns.AddComponentParameter(51, "Title", L["Demo:Id"].Value);
                        columns.CloseComponent();
                        columns.AddMarkupContent(52, "\n                        ");

                        columns.OpenComponent<SbColumn<Employee>>(53);
                        columns.AddComponentParameter(54, "Field", "Name");
                        columns.AddComponentParameter(55, "Title", L["Demo:Name"].Value);
                        columns.CloseComponent();
                        columns.AddMarkupContent(56, "\n                        ");

                        columns.OpenComponent<SbColumn<Employee>>(57);
                        columns.AddComponentParameter(58, "Field", "Email");
                        columns.AddComponentParameter(59, "Title", L["Demo:Email"].Value);
                        columns.CloseComponent();
                        columns.AddMarkupContent(60, "\n                        ");

                        columns.OpenComponent<SbColumn<Employee>>(61);
                        columns.AddComponentParameter(62, "Field", "Department");
                        columns.AddComponentParameter(63, "Title", L["Demo:DataGridDepartment"].Value);
                        columns.CloseComponent();
                        columns.AddMarkupContent(64, "\n                        ");

                        columns.OpenComponent<SbColumn<Employee>>(65);
                        columns.AddComponentParameter(66, "Field", "Salary");
                        columns.AddComponentParameter(67, "Title", L["Demo:Salary"].Value);
                        // Replaces the default cell output for Salary only. "N0" rounds to no
                        // decimals and adds group separators for the current culture, so 87654
                        // shows as "87,654" under en-US.
                        columns.AddAttribute(68, "CellTemplate", (RenderFragment<SbCellContext<Employee>>)(context => cell =>
                        {
                            cell.AddContent(69, context.Item.Salary.ToString("N0"));
                        }));
                        columns.CloseComponent();
                    }));
                    // The capture has to follow the grid's attributes and come before
                    // CloseComponent. It runs again on each render, so _exportGrid always points
                    // to the live instance.
                    stack.AddComponentReferenceCapture(70, value => _exportGrid = (SbDataGrid<Employee>)value);
                    stack.CloseComponent();
                    stack.AddMarkupContent(71, "\n                ");

                    stack.OpenComponent<SbText>(72);
                    stack.AddComponentParameter(73, "Variant", SbTextVariant.Caption);
                    stack.AddComponentParameter(74, "Color", SbColor.Muted);
                    stack.AddAttribute(75, "ChildContent", (RenderFragment)(caption =>
                    {
                        // The arguments fill the localized caption's placeholders with the row
                        // count (18) and the page size. This 5 repeats the PageSize value above,
                        // so changing one means changing the other.
                        caption.AddContent(76, L["Demo:DataGridExportCsvCaption", _employees.Count, 5].Value);
                    }));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(77, "\n\n    ");

            layout.OpenComponent<SbDivider>(78);
            layout.CloseComponent();
            layout.AddMarkupContent(79, "\n\n    ");

            layout.OpenComponent<DocViewer>(80);
            layout.AddComponentParameter(81, "DocName", "SbDataGrid");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs once, before the first BuildRenderTree, so the grid never renders the empty initial
    /// list.
    /// </summary>
    protected override void OnInitialized()
    {
        // Eighteen rows at five per page makes the last page partial, with three rows.
        _employees = GenerateEmployees(18);
    }

    /// <summary>
    /// Does nothing if the button is clicked before the grid reference exists. Otherwise it awaits
    /// the grid's ExportToCsvAsync call with the file name employees_page.csv.
    /// </summary>
    private async Task ExportCurrentPage()
    {
        if (_exportGrid != null)
            await _exportGrid.ExportToCsvAsync("employees_page.csv");
    }

    /// <summary>
    /// Uses the same null guard as ExportCurrentPage, but calls ExportAllToCsvAsync on the grid.
    /// </summary>
    private async Task ExportAllData()
    {
        if (_exportGrid != null)
            await _exportGrid.ExportAllToCsvAsync("employees_all.csv");
    }

    /// <summary>
    /// Ids run from 1 to count, and a count of 0 returns an empty list. The fixed seed 42 makes
    /// names, departments, salaries and flags repeat on every run, but only while the draw order
    /// stays the same. Reordering or adding random draws changes all later values.
    /// </summary>
    private static List<Employee> GenerateEmployees(int count)
    {
        var departments = new[] { "Engineering", "Marketing", "Sales", "HR", "Finance", "Operations" };
        var firstNames = new[] { "John", "Jane", "Mike", "Sarah", "David", "Emily", "Chris", "Lisa", "Tom", "Anna" };
        var lastNames = new[] { "Smith", "Johnson", "Williams", "Brown", "Jones", "Garcia", "Miller", "Davis", "Rodriguez", "Martinez" };
        // A single Random instance is shared by every row, so each row's values depend on how many
        // draws came before it.
        var random = new Random(42);

        // ToList runs the query at once, so each random draw happens exactly once. A lazy sequence
        // would draw new values every time it was enumerated.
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
    /// Shown in DemoSection as the related code-behind text. Inside this verbatim string, doubled
    /// quotes stand for single quotes.
    /// </summary>
    private const string exportCsvCodeBehind = @"private SbDataGrid<Employee>? _exportGrid;
private List<Employee> _employees = new();

private async Task ExportCurrentPage()
{
    if (_exportGrid != null)
        await _exportGrid.ExportToCsvAsync(""employees_page.csv"");
}

private async Task ExportAllData()
{
    if (_exportGrid != null)
        await _exportGrid.ExportAllToCsvAsync(""employees_all.csv"");
}

private class Employee { /* ... */ }";

    /// <summary>
    /// Shown in DemoSection as the sample markup. It mirrors the grid and buttons that
    /// BuildRenderTree builds.
    /// </summary>
    private const string exportCsvCode = @"<SbStack Gap=""3"">
    <SbStack Direction=""SbStackDirection.Row"" Gap=""2"">
        <SbButton Variant=""SbButtonVariant.Outline"" OnClick=""ExportCurrentPage"">Export Current Page</SbButton>
        <SbButton Variant=""SbButtonVariant.Outline"" OnClick=""ExportAllData"">Export All Data</SbButton>
    </SbStack>
    <SbDataGrid @ref=""_exportGrid""
                TItem=""Employee""
                Items=""@_employees""
                KeySelector=""@(e => e.Id.ToString())""
                PageSize=""5"">
        <ChildContent>
            <SbColumn TItem=""Employee"" Field=""Id"" Title=""ID"" />
            <SbColumn TItem=""Employee"" Field=""Name"" Title=""Name"" />
            <SbColumn TItem=""Employee"" Field=""Email"" Title=""Email"" />
            <SbColumn TItem=""Employee"" Field=""Department"" Title=""Department"" />
            <SbColumn TItem=""Employee"" Field=""Salary"" Title=""Salary"" />
        </ChildContent>
    </SbDataGrid>
</SbStack>";

    /// <summary>
    /// The row type for the grid. HireDate and IsActive are generated but never bound to a column,
    /// so they appear in neither the grid nor its column set.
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
