/*
 * Builds a demo employee list for a data grid page and maps each department name to a chip color.
 * OnInitialized fills the list once from a fixed-seed generator, so names, departments and
 * salaries repeat on each load, while hire dates count back from today. The two string constants
 * hold sample markup and code-behind as text only.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

public partial class DataGridCellTemplatesPage
{
    /// <summary>
    /// The Blazor dependency injection container sets this property, so no constructor is involved.
    /// </summary>
    [Inject]
    IStringLocalizer<VelneNixDemoResource> L { get; set; }

    /// <summary>
    /// Starts empty so the field is never null before OnInitialized replaces it.
    /// </summary>
    private List<Employee> _employees = new();

    protected override void OnInitialized()
    {
        // Twelve rows at the sample's page size of five give three pages of 5, 5 and 2 rows.
        _employees = GenerateEmployees(12);
    }

    /// <summary>
    /// The sample markup wires this to the Edit button, passing the row's item.
    /// </summary>
    private void EditEmployee(Employee employee)
    {
    }

    private void DeleteEmployee(Employee employee)
    {
    }

    /// <summary>
    /// Ids run from 1 to count, and a count of zero gives an empty list. Each row takes six draws
    /// from the shared Random in property order, so reordering the properties changes every later
    /// row. Names can repeat, but Id and Email cannot.
    /// </summary>
    private static List<Employee> GenerateEmployees(int count)
    {
        var departments = new[] { "Engineering", "Marketing", "Sales", "HR", "Finance", "Operations" };
        var firstNames = new[] { "John", "Jane", "Mike", "Sarah", "David", "Emily", "Chris", "Lisa", "Tom", "Anna" };
        var lastNames = new[] { "Smith", "Johnson", "Williams", "Brown", "Jones", "Garcia", "Miller", "Davis", "Rodriguez", "Martinez" };
        var random = new Random(42);

        // Next excludes its upper bound. Salaries fall from 50000 to 149999, hire dates from 30 to
        // 999 days ago, and Next(10) > 2 holds for 3 through 9, so about seven rows in ten are
        // active.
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
    /// Matching is exact and case-sensitive, and Operations or any unknown name takes the default
    /// arm, the same Secondary color as Finance.
    /// </summary>
    private static SbColor GetDepartmentColor(string department) => department switch
    {
        "Engineering" => SbColor.Primary,
        "Marketing" => SbColor.Success,
        "Sales" => SbColor.Warning,
        "HR" => SbColor.Info,
        "Finance" => SbColor.Secondary,
        _ => SbColor.Secondary
    };

    /// <summary>
    /// String properties default to empty, never null, and generated names always have two parts,
    /// so reading Name[0] finds a character.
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

    /// <summary>
    /// In this verbatim string each doubled quote stands for one quote character, and the text is
    /// not compiled.
    /// </summary>
    private const string cellTemplatesCodeBehind = @"private List<Employee> _employees = new();

private static SbColor GetDepartmentColor(string department) => department switch
{
    ""Engineering"" => SbColor.Primary,
    ""Marketing"" => SbColor.Success,
    ""Sales"" => SbColor.Warning,
    _ => SbColor.Secondary
};

private void EditEmployee(Employee employee) { /* open edit dialog */ }
private void DeleteEmployee(Employee employee) { /* confirm and delete */ }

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
    /// The sample grid keys rows by Id and shows five per page. Its columns show an initial avatar
    /// with email, a department chip colored by GetDepartmentColor, a status badge, and Edit and
    /// Delete buttons.
    /// </summary>
    private const string cellTemplatesCode = @"<SbDataGrid TItem=""Employee"" Items=""@_employees"" KeySelector=""@(e => e.Id.ToString())"" PageSize=""5"">
    <ChildContent>
        <SbColumn TItem=""Employee"" Field=""Name"" Title=""Employee"">
            <CellTemplate Context=""context"">
                <SbStack Direction=""SbStackDirection.Row"" Gap=""2"" Align=""SbAlign.Center"">
                    <span class=""datagrid-demo-avatar"">@context.Item.Name[0]</span>
                    <SbStack Gap=""0"">
                        <span style=""font-weight: 500;"">@context.Item.Name</span>
                        <SbText Variant=""SbTextVariant.Caption"" Color=""SbColor.Muted"">@context.Item.Email</SbText>
                    </SbStack>
                </SbStack>
            </CellTemplate>
        </SbColumn>
        <SbColumn TItem=""Employee"" Field=""Department"" Title=""Department"">
            <CellTemplate Context=""context"">
                <SbChip Size=""SbSize.Sm"" Color=""@GetDepartmentColor(context.Item.Department)"">
                    @context.Item.Department
                </SbChip>
            </CellTemplate>
        </SbColumn>
        <SbColumn TItem=""Employee"" Field=""IsActive"" Title=""Status"" Align=""SbColumnAlign.Center"">
            <CellTemplate Context=""context"">
                <SbBadge Color=""@(context.Item.IsActive ? SbColor.Success : SbColor.Danger)"">
                    @(context.Item.IsActive ? ""Active"" : ""Inactive"")
                </SbBadge>
            </CellTemplate>
        </SbColumn>
        <SbColumn TItem=""Employee"" Title=""Actions"" Align=""SbColumnAlign.Center"">
            <CellTemplate Context=""context"">
                <SbStack Direction=""SbStackDirection.Row"" Gap=""1"" Justify=""SbJustify.Center"">
                    <SbButton Size=""SbSize.Sm"" Variant=""SbButtonVariant.Ghost"" OnClick=""@(() => EditEmployee(context.Item))"">Edit</SbButton>
                    <SbButton Size=""SbSize.Sm"" Variant=""SbButtonVariant.Ghost"" Color=""SbColor.Danger"" OnClick=""@(() => DeleteEmployee(context.Item))"">Delete</SbButton>
                </SbStack>
            </CellTemplate>
        </SbColumn>
    </ChildContent>
</SbDataGrid>";
}
