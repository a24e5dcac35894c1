/*
 * Renders a demo page showing the data grid in compact density with row hover: a localized title,
 * heading and description, a DemoSection pairing a live grid with two display-only source strings,
 * then the grid's docs viewer. The three employees are set in the field initializer, so no
 * lifecycle override is needed and the grid gets the same list on every render. The render tree is
 * built by hand with fixed sequence numbers and nested RenderFragment lambdas, like the column
 * filter page, but with three plain columns and no key selector or paging.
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

[Route("/demo/velnenix/data-grid/compact")]
public class DataGridCompactPage : ComponentBase
{
    /// <summary>
    /// Display-only code-behind text passed as RelatedCode. It is never compiled and is not linked
    /// to the field below.
    /// </summary>
    private const string compactCodeBehind = "private List<Employee> _employees = new()\n{\n    new Employee { Name = \"Alice\", Department = \"Engineering\", Salary = 95000 }\n};\n\nprivate class Employee\n{\n    public string Name { get; set; } = \"\";\n    public string Department { get; set; } = \"\";\n    public int Salary { get; set; }\n}";

    /// <summary>
    /// Markup shown as SourceCode. Its columns sit directly inside the grid tag, which Razor passes
    /// as ChildContent, matching the ChildContent fragment built below.
    /// </summary>
    private const string compactCode = "<SbDataGrid TItem=\"Employee\" \n              Items=\"@_employees\"\n              Density=\"SbDataGridDensity.Compact\"\n              Hoverable=\"true\">\n    <SbColumn TItem=\"Employee\" Field=\"Name\" Title=\"Name\" />\n    <SbColumn TItem=\"Employee\" Field=\"Department\" Title=\"Department\" />\n    <SbColumn TItem=\"Employee\" Field=\"Salary\" Title=\"Salary\" Format=\"C0\" />\n</SbDataGrid>";

    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Filled at construction, before any render, so the grid receives this same list instance on
    /// each render.
    /// </summary>
    private List<Employee> _employees = new()
    {
        new Employee { Name = "Alice", Department = "Engineering", Salary = 95000 },
        new Employee { Name = "Bob", Department = "Sales", Salary = 70000 },
        new Employee { Name = "Charlie", Department = "Marketing", Salary = 80000 }
    };

    /// <summary>
    /// Sequence numbers are scoped to this component, so reusing values that the column filter page
    /// also uses is fine. They must still remain literals in source order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, $"{L["Menu:Demo:DataGrid"]} - {L["Demo:DataGridCompactDensity"]} - {L["Menu:Demo:VelneNixDemo"]}")));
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
                heading.AddContent(11, L["Demo:DataGridCompactDensity"]);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(12, "\n    ");

            layout.OpenComponent<SbText>(13);
            layout.AddComponentParameter(14, "Color", SbColor.Muted);
            layout.AddAttribute(15, "ChildContent", (RenderFragment)(text =>
                text.AddContent(16, L["Demo:DataGridCompactDescription"])));
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            layout.OpenComponent<SbDivider>(18);
            layout.CloseComponent();
            layout.AddMarkupContent(19, "\n\n    ");

            layout.OpenComponent<DemoSection>(20);
            // The section title uses its own localized key, separate from the key used in the
            // heading and page title.
            layout.AddComponentParameter(21, "Title", (string)L["Demo:CompactDensity"]);
            layout.AddComponentParameter(22, "SourceCode", compactCode);
            layout.AddComponentParameter(23, "RelatedCode", compactCodeBehind);
            layout.AddAttribute(24, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbDataGrid<Employee>>(25);
                example.AddComponentParameter(26, "Items", _employees);
                // Items is passed without a KeySelector, since this Employee type has no Id
                // property to key on.
                example.AddComponentParameter(27, "Density", SbDataGridDensity.Compact);
                example.AddComponentParameter(28, "Hoverable", true);
                example.AddAttribute(29, "ChildContent", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<SbColumn<Employee>>(30);
                    columns.AddComponentParameter(31, "Field", "Name");
                    columns.AddComponentParameter(32, "Title", (string)L["Demo:Name"]);
                    columns.CloseComponent();
                    columns.AddMarkupContent(33, "\n                ");

                    columns.OpenComponent<SbColumn<Employee>>(34);
                    columns.AddComponentParameter(35, "Field", "Department");
                    columns.AddComponentParameter(36, "Title", (string)L["Demo:Department"]);
                    columns.CloseComponent();
                    columns.AddMarkupContent(37, "\n                ");

                    columns.OpenComponent<SbColumn<Employee>>(38);
                    columns.AddComponentParameter(39, "Field", "Salary");
                    columns.AddComponentParameter(40, "Title", (string)L["Demo:Salary"]);
                    // C0 is the .NET standard currency format with no decimal places; the grid
                    // receives it only as a string.
                    columns.AddComponentParameter(41, "Format", "C0");
                    columns.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(42, "\n\n    ");

            layout.OpenComponent<SbDivider>(43);
            layout.CloseComponent();
            layout.AddMarkupContent(44, "\n\n    ");

            layout.OpenComponent<DocViewer>(45);
            layout.AddComponentParameter(46, "DocName", "SbDataGrid");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Salary is an int here, unlike the decimal in the column filter page, and it is formatted
    /// only through the column's Format string.
    /// </summary>
    private class Employee
    {
        public string Name { get; set; } = "";
        public string Department { get; set; } = "";
        public int Salary { get; set; }
    }
}
