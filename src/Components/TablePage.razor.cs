/*
 * Holds the localizer and five SbTable source snippets for the table demo; the markup part of this
 * partial class renders them. Each snippet is a complete example, @code block included where
 * needed. The set moves from static rows to borders, multi-select, grouping and a datagrid driven
 * by a search callback. The sample rows inside the strings are text only, not data held by this
 * class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.DataDisplay;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Shared.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    public partial class TablePage
    {
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        /// <summary>
        /// Only the Email column sets a Width, SbTableColumnWidth.OneFifth; the other two columns
        /// leave Width unset.
        /// </summary>
        private const string basicCode = @"@code {
    private List<EmployeeVm> employees = new()
    {
        new() { Id = ""1"", FirstName = ""Alice"", LastName = ""Info"", Email = ""alice@example.com"" },
        new() { Id = ""2"", FirstName = ""Bob"", LastName = ""Builder"", Email = ""bob@example.com"" }
    };
}
<SbTable Items=""employees"" TItem=""EmployeeVm"">
    <Columns>
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""Email"" Title=""Email"" Width=""SbTableColumnWidth.OneFifth"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""FirstName"" Title=""First Name"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""LastName"" Title=""Last Name"" />
    </Columns>
</SbTable>";

        private const string verticalBorderCode = @"<SbTable Items=""employees"" TItem=""EmployeeVm"" VerticalBorder=""true"">
    <Columns>
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""Email"" Title=""Email"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""FirstName"" Title=""First Name"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""LastName"" Title=""Last Name"" />
    </Columns>
</SbTable>";

        private const string selectableCode = @"@code {
    private List<EmployeeVm> employees = new();
    private List<EmployeeVm> selectedEmployees = new();

    protected override void OnInitialized()
    {
        employees = new()
        {
            new() { Id = ""1"", FirstName = ""Alice"", LastName = ""Info"", Email = ""alice@example.com"" },
            new() { Id = ""2"", FirstName = ""Bob"", LastName = ""Builder"", Email = ""bob@example.com"" }
        };
    }
}
<SbTable Items=""employees"" TItem=""EmployeeVm"" @bind-SelectedItems=""selectedEmployees"" CanMultiSelect=""true"">
    <Columns>
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""Email"" Title=""Email"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""FirstName"" Title=""First Name"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""LastName"" Title=""Last Name"" />
    </Columns>
</SbTable>";

        /// <summary>
        /// SetGroupBy replaces the whole list with a one-element collection expression, so the
        /// table is only ever given one grouping property. The buttons offer Email and FirstName,
        /// and the two sample rows differ in both while sharing LastName. In the displayed text the
        /// doubled quotes become an OnClick of () =&gt; SetGroupBy("Email").
        /// </summary>
        private const string groupCode = @"@code {
    private List<EmployeeVm> employees = new();
    private List<string> groupBy = [""Email""];
    private void SetGroupBy(string groupBy)
    {
        this.groupBy = [groupBy];
    }
    protected override void OnInitialized()
    {
        employees = new()
        {
            new() { Id = ""1"", FirstName = ""Bob"", LastName = ""Builder"", Email = ""bob@example.com"" },
            new() { Id = ""2"", FirstName = ""Alice"", LastName = ""Builder"", Email = ""alice@example.com"" }
        };
    }
}
<SbBlock Class=""mb-3"">
    <SbButton OnClick=""() => SetGroupBy(""Email"")"" Class=""mb-5"">Group By Email</SbButton>
    <SbButton OnClick=""() => SetGroupBy(""FirstName"")"" Class=""mb-5 ml-3"">Group By First Name</SbButton>
</SbBlock>
<SbBlock>
    <SbTable Items=""employees"" TItem=""EmployeeVm"" GroupBy=""groupBy"">
        <Columns>
            <SbTableColumn TItem=""EmployeeVm"" PropertyName=""Email"" Title=""Email"" />
            <SbTableColumn TItem=""EmployeeVm"" PropertyName=""FirstName"" Title=""First Name"" />
            <SbTableColumn TItem=""EmployeeVm"" PropertyName=""LastName"" Title=""Last Name"" />
        </Columns>
    </SbTable>
</SbBlock>";

        /// <summary>
        /// Datagrid mode gives the table a Result and an OnSearch callback. OnSearchAsync takes a
        /// SbTableSearchQuery, stores the awaited service result in result, then calls
        /// StateHasChanged so the page renders again with the new value.
        /// </summary>
        private const string datagridCode = @"@code {
    private List<EmployeeVm> employees = new();
    private SbTableSearchQuery query = new();
    private SbTableSearchResult<EmployeeVm> result = default!;

    private async Task OnSearchAsync(SbTableSearchQuery query)
    {
        result = await _employeeAppService.GetListAsync(query);
        StateHasChanged();
    }
}
<SbTable Items=""employees"" TItem=""EmployeeVm"" Datagrid=""true"" Result=""result"" OnSearch=""OnSearchAsync"">
    <Columns>
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""Email"" Title=""Email"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""FirstName"" Title=""First Name"" />
        <SbTableColumn TItem=""EmployeeVm"" PropertyName=""LastName"" Title=""Last Name"" />
    </Columns>
</SbTable>";
    }
}
