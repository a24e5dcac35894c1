/*
 * Two routed Blazor demo pages that build their markup by hand in BuildRenderTree, each wrapping
 * one SbDataGrid example in shared demo chrome: a localized title and heading, a DemoSection that
 * shows sample source strings, and a DocViewer. The server page hands the grid an items provider
 * that sorts and pages a static list of 47 rows. It keeps page index, page size and total count in
 * fields that feed back into the grid as parameters on the next render. Its page-change callbacks
 * update those fields and request a re-render. The selection page binds a fixed three-product list
 * with multi-row selection keyed by name, and shows how many items are selected from the items
 * callback.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Contracts.Data;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

/// <summary>
/// Code-behind for DataGrid Server-Side. Demo state for interactive example (client-side paging for demo).
/// </summary>
[Route("/demo/velnenix/data-grid/server")]
public class DataGridServerPage : ComponentBase
{
    /// <summary>
    /// Each render reads the localized strings through this indexer, so titles, headings and column
    /// captions follow the culture in effect at render time.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// These three fields are the grid's paging state; BuildRenderTree passes them in as PageIndex,
    /// PageSize and TotalCount on every render.
    /// </summary>
    private int _pageIndex = 0;
    private int _pageSize = 10;
    private long _totalCount = 0;
    /// <summary>
    /// Display text only, shown in the DemoSection's RelatedCode slot; it is a string constant and
    /// does not run, so editing it has no effect on LoadDataAsync.
    /// </summary>
    private const string serverCodeBehind = "private int _pageIndex = 0;\nprivate int _pageSize = 10;\nprivate long _totalCount = 0;\n\nprivate Task<SbDataResponse<ServerItem>> LoadDataAsync(SbDataRequest request)\n{\n    var query = _allServerItems.AsEnumerable();\n    // Apply sort from request.Sorts, then:\n    var total = query.Count();\n    var items = query.Skip(request.PageIndex * request.PageSize).Take(request.PageSize).ToList();\n    _totalCount = total;\n    return Task.FromResult(new SbDataResponse<ServerItem>(items, total));\n}\n\nprivate async Task OnPageIndexChanged(int newIndex) { _pageIndex = newIndex; await InvokeAsync(StateHasChanged); }\nprivate async Task OnPageSizeChanged(int newSize) { _pageSize = newSize; _pageIndex = 0; await InvokeAsync(StateHasChanged); }";
    /// <summary>
    /// Markup sample shown in the DemoSection's SourceCode slot, describing the same grid that the
    /// render tree below builds.
    /// </summary>
    private const string serverCode = "<SbDataGrid TItem=\"ServerItem\"\n    ItemsProvider=\"LoadDataAsync\"\n    PageIndex=\"@_pageIndex\"\n    PageIndexChanged=\"OnPageIndexChanged\"\n    PageSize=\"@_pageSize\"\n    PageSizeChanged=\"OnPageSizeChanged\"\n    TotalCount=\"@_totalCount\">\n    <SbColumn TItem=\"ServerItem\" Field=\"Id\" Title=\"Id\" Sortable=\"true\" />\n    <SbColumn TItem=\"ServerItem\" Field=\"Name\" Title=\"Name\" Sortable=\"true\" />\n    <SbColumn TItem=\"ServerItem\" Field=\"Created\" Title=\"Date\" Sortable=\"true\" />\n</SbDataGrid>";

    /// <summary>
    /// Static, so all instances of the page share one list and DateTime.Today is read once, when
    /// the type is first initialized. Item i is created i days before that date, for example Id 3
    /// is three days back.
    /// </summary>
    private static readonly List<ServerItem> _allServerItems = Enumerable.Range(1, 47)
        .Select(i => new ServerItem
        {
            Id = i,
            Name = $"Item {i}",
            Created = DateTime.Today.AddDays(-i)
        })
        .ToList();

    /// <summary>
    /// The property names must match the Field strings given to the columns and the nameof cases in
    /// LoadDataAsync's sort switch.
    /// </summary>
    private class ServerItem
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public DateTime Created { get; set; }
    }

    /// <summary>
    /// Sequence numbers are literal constants tied to each source position, which Blazor's diffing
    /// uses to match frames between renders; each nested RenderFragment reuses the outer numbering
    /// space only for readability.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", new RenderFragment(title =>
        {
            title.AddContent(2, L["Menu:Demo:DataGrid"].Value + " - " + L["Demo:DataGridServerSide"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", new RenderFragment(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", new RenderFragment(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:DataGrid"].Value);
                heading.AddContent(10, " - ");
                heading.AddContent(11, L["Demo:DataGridServerSide"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(12, "\n    ");

            layout.OpenComponent<SbText>(13);
            layout.AddComponentParameter(14, "Color", SbColor.Secondary);
            layout.AddAttribute(15, "ChildContent", new RenderFragment(text =>
            {
                text.AddContent(16, L["Demo:DataGridServerDescription"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            layout.OpenComponent<SbDivider>(18);
            layout.CloseComponent();
            layout.AddMarkupContent(19, "\n\n    ");

            layout.OpenComponent<DemoSection>(20);
            layout.AddComponentParameter(21, "Title", L["Demo:DataGridServerSide"].Value);
            layout.AddComponentParameter(22, "SourceCode", serverCode);
            layout.AddComponentParameter(23, "RelatedCode", serverCodeBehind);
            layout.AddAttribute(24, "ExampleContent", new RenderFragment(example =>
            {
                example.OpenComponent<SbDataGrid<ServerItem>>(25);
                // The grid calls this delegate with an SbDataRequest whenever it needs a page of
                // rows.
                example.AddComponentParameter(26, "ItemsProvider", new Func<SbDataRequest, Task<SbDataResponse<ServerItem>>>(LoadDataAsync));
                example.AddComponentParameter(27, "PageIndex", _pageIndex);
                // Both callbacks are created with this page as the receiver, so the handlers run
                // in this component's context and can update its fields before it re-renders.
                example.AddComponentParameter(28, "PageIndexChanged", EventCallback.Factory.Create<int>(this, OnPageIndexChanged));
                example.AddComponentParameter(29, "PageSize", _pageSize);
                example.AddComponentParameter(30, "PageSizeChanged", EventCallback.Factory.Create<int>(this, OnPageSizeChanged));
                // This value is written by LoadDataAsync, not here, so the grid sees a new total
                // only on the render after a load.
                example.AddComponentParameter(31, "TotalCount", _totalCount);
                example.AddAttribute(32, "ChildContent", new RenderFragment(columns =>
                {
                    columns.OpenComponent<SbColumn<ServerItem>>(33);
                    columns.AddComponentParameter(34, "Field", "Id");
                    columns.AddComponentParameter(35, "Title", L["Demo:Id"].Value);
                    columns.AddComponentParameter(36, "Sortable", true);
                    columns.CloseComponent();
                    columns.AddMarkupContent(37, "\n                ");

                    columns.OpenComponent<SbColumn<ServerItem>>(38);
                    columns.AddComponentParameter(39, "Field", "Name");
                    columns.AddComponentParameter(40, "Title", L["Demo:Name"].Value);
                    columns.AddComponentParameter(41, "Sortable", true);
                    columns.CloseComponent();
                    columns.AddMarkupContent(42, "\n                ");

                    columns.OpenComponent<SbColumn<ServerItem>>(43);
                    columns.AddComponentParameter(44, "Field", "Created");
                    columns.AddComponentParameter(45, "Title", L["Demo:Date"].Value);
                    // The standard short date format string, so Created shows without a time part
                    // in the current culture.
                    columns.AddComponentParameter(46, "Format", "d");
                    columns.AddComponentParameter(47, "Sortable", true);
                    columns.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(48, "\n\n    ");

            layout.OpenComponent<SbDivider>(49);
            layout.CloseComponent();
            layout.AddMarkupContent(50, "\n\n    ");

            layout.OpenComponent<DocViewer>(51);
            layout.AddComponentParameter(52, "DocName", "SbDataGrid");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Sorts by the first requested sort only, counts all rows, then takes one page. For example,
    /// PageIndex 2 and PageSize 10 skip 20 and return items 21 to 30 in unsorted order, while
    /// PageIndex 4 returns only items 41 to 47. The work is synchronous and is returned as an
    /// already completed Task.
    /// </summary>
    private Task<SbDataResponse<ServerItem>> LoadDataAsync(SbDataRequest request)
    {
        var query = _allServerItems.AsEnumerable();
        // With an empty Sorts list, sort is null, the check below fails and the original Id order
        // is kept.
        var sort = request.Sorts.FirstOrDefault();
        if (!string.IsNullOrEmpty(sort?.Field))
        {
            // Field names are compared exactly, so only the three property names sort, and any
            // other value leaves the order as is. Any Direction other than Ascending sorts
            // descending. Name sorts as text, so "Item 10" comes before "Item 2".
            query = sort.Field switch
            {
                nameof(ServerItem.Id) => sort.Direction == SbSortDirection.Ascending ? query.OrderBy(x => x.Id) : query.OrderByDescending(x => x.Id),
                nameof(ServerItem.Name) => sort.Direction == SbSortDirection.Ascending ? query.OrderBy(x => x.Name) : query.OrderByDescending(x => x.Name),
                nameof(ServerItem.Created) => sort.Direction == SbSortDirection.Ascending ? query.OrderBy(x => x.Created) : query.OrderByDescending(x => x.Created),
                _ => query
            };
        }

        // The query is deferred, so Count enumerates it once and Skip/Take enumerate and sort it
        // again. Sorting never removes rows, so the total stays 47.
        var total = query.Count();
        var items = query.Skip(request.PageIndex * request.PageSize).Take(request.PageSize).ToList();
        // Storing the total here does not itself trigger a render; the grid sees it on the next
        // render, which the paging callbacks request.
        _totalCount = total;
        return Task.FromResult(new SbDataResponse<ServerItem>(items, total));
    }

    private async Task OnPageIndexChanged(int newIndex)
    {
        // The grid reports the new index; it is stored so the next render passes it back and the
        // grid and this page agree.
        _pageIndex = newIndex;
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Resetting to page 0 keeps the index in range when the page size changes. For example, index
    /// 4 at size 10 shows items 41 to 47, but at size 50 it would skip 200 rows and show an empty
    /// page.
    /// </summary>
    private async Task OnPageSizeChanged(int newSize)
    {
        _pageSize = newSize;
        _pageIndex = 0;
        await InvokeAsync(StateHasChanged);
    }
}

/// <summary>
/// Code-behind for DataGrid Selection. Demo state for interactive example.
/// </summary>
[Route("/demo/velnenix/data-grid/selection")]
public class DataGridSelectionPage : ComponentBase
{
    /// <summary>
    /// The same localizer pattern as the server page; keys are read at render time.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Display text only, shown in the DemoSection's RelatedCode slot beside the live example.
    /// </summary>
    private const string selectionCodeBehind = "private List<Product> _products = new()\n{\n    new Product { Name = \"Widget A\", Price = 10.00m },\n    new Product { Name = \"Widget B\", Price = 15.00m }\n};\n\nprivate IReadOnlyList<Product> _selectedProducts = new List<Product>();\n\nprivate void OnSelectedItemsChanged(IReadOnlyList<Product> items)\n{\n    _selectedProducts = items ?? new List<Product>();\n}\n\nprivate class Product\n{\n    public string Name { get; set; } = \"\";\n    public decimal Price { get; set; }\n}";
    private const string selectionCode = "<SbDataGrid TItem=\"Product\" \n              Items=\"@_products\"\n              KeySelector=\"@(p => p.Name)\"\n              SelectionMode=\"SbSelectionMode.MultipleRows\"\n              SelectedKeysChanged=\"OnSelectedKeysChanged\"\n              SelectedItemsChanged=\"OnSelectedItemsChanged\">\n    <SbColumn TItem=\"Product\" Field=\"Name\" Title=\"Name\" />\n    <SbColumn TItem=\"Product\" Field=\"Price\" Title=\"Price\" Format=\"C2\" />\n</SbDataGrid>";

    /// <summary>
    /// Instance data with distinct names, because KeySelector uses Name as each row's selection
    /// key.
    /// </summary>
    private List<Product> _products = new()
    {
        new Product { Name = "Widget A", Price = 10.00m },
        new Product { Name = "Widget B", Price = 15.00m },
        new Product { Name = "Widget C", Price = 20.00m }
    };

    /// <summary>
    /// Starts empty so the caption shows a count of zero before any selection is made.
    /// </summary>
    private IReadOnlyList<Product> _selectedProducts = new List<Product>();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", new RenderFragment(title =>
        {
            title.AddContent(2, L["Menu:Demo:DataGrid"].Value + " - " + L["Demo:DataGridSelection"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", new RenderFragment(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", new RenderFragment(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:DataGrid"].Value);
                heading.AddContent(10, " - ");
                heading.AddContent(11, L["Demo:DataGridSelection"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(12, "\n    ");

            layout.OpenComponent<SbText>(13);
            layout.AddComponentParameter(14, "Color", SbColor.Secondary);
            layout.AddAttribute(15, "ChildContent", new RenderFragment(text =>
            {
                text.AddContent(16, L["Demo:DataGridSelectionDescription"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            layout.OpenComponent<SbDivider>(18);
            layout.CloseComponent();
            layout.AddMarkupContent(19, "\n\n    ");

            layout.OpenComponent<DemoSection>(20);
            layout.AddComponentParameter(21, "Title", L["Demo:WithSelection"].Value);
            layout.AddComponentParameter(22, "SourceCode", selectionCode);
            layout.AddComponentParameter(23, "RelatedCode", selectionCodeBehind);
            layout.AddAttribute(24, "ExampleContent", new RenderFragment(example =>
            {
                // Stacks the grid above the caption with a gap of 4, so the selected count sits
                // directly below the rows.
                example.OpenComponent<SbStack>(25);
                example.AddComponentParameter(26, "Gap", 4);
                example.AddAttribute(27, "ChildContent", new RenderFragment(stack =>
                {
                    stack.OpenComponent<SbDataGrid<Product>>(28);
                    stack.AddComponentParameter(29, "Items", _products);
                    // A new delegate is created on each render; it maps each product to the string
                    // key that appears in SelectedKeysChanged.
                    stack.AddComponentParameter(30, "KeySelector", new Func<Product, string>(p => p.Name));
                    stack.AddComponentParameter(31, "SelectionMode", SbSelectionMode.MultipleRows);
                    stack.AddComponentParameter(32, "SelectedKeysChanged", EventCallback.Factory.Create<IReadOnlySet<string>>(this, OnSelectedKeysChanged));
                    // With this page as the receiver, the handler's update to _selectedProducts is
                    // shown in the caption on the re-render that follows the callback.
                    stack.AddComponentParameter(33, "SelectedItemsChanged", EventCallback.Factory.Create<IReadOnlyList<Product>>(this, OnSelectedItemsChanged));
                    stack.AddAttribute(34, "ChildContent", new RenderFragment(columns =>
                    {
                        columns.OpenComponent<SbColumn<Product>>(35);
                        columns.AddComponentParameter(36, "Field", "Name");
                        columns.AddComponentParameter(37, "Title", L["Demo:Name"].Value);
                        columns.CloseComponent();
                        columns.AddMarkupContent(38, "\n                    ");

                        columns.OpenComponent<SbColumn<Product>>(39);
                        columns.AddComponentParameter(40, "Field", "Price");
                        columns.AddComponentParameter(41, "Title", L["Demo:Price"].Value);
                        // Currency with two decimals, formatted for the current culture.
                        columns.AddComponentParameter(42, "Format", "C2");
                        columns.CloseComponent();
                    }));
                    stack.CloseComponent();
                    stack.AddMarkupContent(43, "\n                ");

                    stack.OpenComponent<SbText>(44);
                    stack.AddComponentParameter(45, "Variant", SbTextVariant.Caption);
                    stack.AddComponentParameter(46, "Color", SbColor.Secondary);
                    stack.AddAttribute(47, "ChildContent", new RenderFragment(count =>
                    {
                        // The count is passed as a format argument to the localized string, so
                        // selecting Widget A and Widget C supplies 2.
                        count.AddContent(48, L["Demo:DataGridSelectedCount", _selectedProducts.Count].Value);
                    }));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(49, "\n\n    ");

            layout.OpenComponent<SbDivider>(50);
            layout.CloseComponent();
            layout.AddMarkupContent(51, "\n\n    ");

            layout.OpenComponent<DocViewer>(52);
            layout.AddComponentParameter(53, "DocName", "SbDataGrid");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The set holds Name values, since KeySelector maps each product to its name.
    /// </summary>
    private void OnSelectedKeysChanged(IReadOnlySet<string> keys)
    {
        // Optional: use keys for sync; SelectedItemsChanged gives the items.
    }

    private void OnSelectedItemsChanged(IReadOnlyList<Product> items)
    {
        // A null list is replaced with an empty one so the caption's Count never reads from null.
        _selectedProducts = items ?? new List<Product>();
    }

    /// <summary>
    /// The Field strings "Name" and "Price" given to the columns refer to these two properties.
    /// </summary>
    private class Product
    {
        public string Name { get; set; } = "";
        public decimal Price { get; set; }
    }
}
