/*
 * Renders a routed Blazor demo page for SbPagination by building its render tree in code rather
 * than from markup. Six example sections each bind an SbPagination to private page-index and
 * page-size fields, through callbacks made by Bind; each click writes a field and re-renders the
 * page. AddSection wraps every example in a DemoSection, together with two constant strings that
 * show equivalent Razor markup and code-behind. The last example pages a fixed 50-item list
 * through GetPagedItems, so the cards it shows follow the current index and size.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/pagination")]
public class PaginationPage : ComponentBase
{
    /// <summary>
    /// Supplies every localized heading and description on the page; the null-forgiving initializer
    /// only silences the compiler, since injection sets the property before the first render.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Page indexes here are zero-based: the first example's caption adds 1 before showing the
    /// index, so index 0 reads as page 1.
    /// </summary>
    private int _pageIndex;
    private int _pageSize = 10;
    /// <summary>
    /// The second example passes a fixed PageSize of 10 and no PageSizeChanged, so it needs no size
    /// field.
    /// </summary>
    private int _pageIndex2;
    private int _pageIndex3;
    /// <summary>
    /// The third example starts at 25 rows per page; these fields persist for the component's
    /// lifetime, so changes survive re-renders.
    /// </summary>
    private int _pageSize3 = 25;
    private int _pageIndex4;
    /// <summary>
    /// Starts at 20, which is one of the custom PageSizeOptions {10, 20, 50, 100} passed to the
    /// fourth example.
    /// </summary>
    private int _pageSize4 = 20;
    private int _pageIndex5;
    /// <summary>
    /// State for the data-list example; these two fields drive both GetPagedItems and the
    /// pagination control below the cards.
    /// </summary>
    private int _dataPageIndex;
    private int _dataPageSize = 5;

    /// <summary>
    /// Fifty items with Ids 1 to 50 and matching names; their Count becomes the data example's
    /// TotalCount.
    /// </summary>
    private List<DataItem> _items = Enumerable.Range(1, 50)
        .Select(i => new DataItem { Id = i, Name = $"Item {i}" })
        .ToList();

    /// <summary>
    /// Skips index × size items and takes size; e.g. index 2 with size 5 skips 10 and yields items
    /// 11 to 15. An index past the end yields an empty sequence, and the query is lazy, so it is
    /// re-evaluated on each render.
    /// </summary>
    private IEnumerable<DataItem> GetPagedItems()
    {
        return _items
            .Skip(_dataPageIndex * _dataPageSize)
            .Take(_dataPageSize);
    }

    private class DataItem
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
    }

    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diff can match frames between renders. Each
    /// AddSection call consumes eight numbers from its argument, so the example content inside it
    /// starts at sequence + 8 (18 → 26, 39 → 47, 54 → 62, 70 → 78, 86 → 94, 108 → 116).
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle sets the document title to the localized pagination title, a dash, and the
        // localized demo name.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:Pagination"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
                heading.AddContent(9, L["Menu:Demo:Pagination"].Value)));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                text.AddContent(14, L["Demo:PaginationDescription"].Value)));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            // Sequence 18 reserves 18 to 25 for the section wrapper; the pagination inside begins
            // at 26.
            AddSection(layout, 18, L["Demo:BasicUsage"].Value, basicCode, basicCodeBehind, content =>
            {
                content.OpenComponent<SbPagination>(26);
                content.AddComponentParameter(27, "TotalCount", 100L);
                content.AddComponentParameter(28, "PageIndex", _pageIndex);
                // The setter runs through an EventCallback whose receiver is this page, so the
                // page re-renders afterwards and the caption below shows the new index.
                content.AddComponentParameter(29, "PageIndexChanged", Bind(value => _pageIndex = value));
                content.AddComponentParameter(30, "PageSize", _pageSize);
                content.AddComponentParameter(31, "PageSizeChanged", Bind(value => _pageSize = value));
                content.CloseComponent();
                content.AddMarkupContent(32, "\n                ");
                content.OpenComponent<SbText>(33);
                content.AddComponentParameter(34, "Size", (SbSize?)SbSize.Sm);
                content.AddComponentParameter(35, "Color", SbColor.Muted);
                content.AddAttribute(36, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(37, string.Format(L["Demo:PaginationCurrentPageSize"].Value, _pageIndex + 1, _pageSize))));
                content.CloseComponent();
            });
            layout.AddMarkupContent(38, "\n\n    ");

            AddSection(layout, 39, L["Demo:PaginationNoPageSizeSelector"].Value, noSelectorCode, noSelectorCodeBehind, content =>
            {
                content.OpenComponent<SbPagination>(47);
                // PageSize is passed as a constant with no change callback and the size selector
                // is hidden, so only the index varies here.
                content.AddComponentParameter(48, "PageSize", 10);
                content.AddComponentParameter(49, "TotalCount", 75L);
                content.AddComponentParameter(50, "ShowPageSizeSelector", false);
                content.AddComponentParameter(51, "PageIndex", _pageIndex2);
                content.AddComponentParameter(52, "PageIndexChanged", Bind(value => _pageIndex2 = value));
                content.CloseComponent();
            });
            layout.AddMarkupContent(53, "\n\n    ");

            AddSection(layout, 54, L["Demo:PaginationNoPageNumbers"].Value, noNumbersCode, noNumbersCodeBehind, content =>
            {
                content.OpenComponent<SbPagination>(62);
                content.AddComponentParameter(63, "TotalCount", 200L);
                // Hides the numbered page buttons while the index and size stay two-way bound like
                // the first example.
                content.AddComponentParameter(64, "ShowPageNumbers", false);
                content.AddComponentParameter(65, "PageIndex", _pageIndex3);
                content.AddComponentParameter(66, "PageIndexChanged", Bind(value => _pageIndex3 = value));
                content.AddComponentParameter(67, "PageSize", _pageSize3);
                content.AddComponentParameter(68, "PageSizeChanged", Bind(value => _pageSize3 = value));
                content.CloseComponent();
            });
            layout.AddMarkupContent(69, "\n\n    ");

            AddSection(layout, 70, L["Demo:PaginationCustomPageSizes"].Value, customSizesCode, customSizesCodeBehind, content =>
            {
                content.OpenComponent<SbPagination>(78);
                content.AddComponentParameter(79, "TotalCount", 500L);
                // A new array is allocated on every render and passed as the list of sizes the
                // selector offers.
                content.AddComponentParameter(80, "PageSizeOptions", new[] { 10, 20, 50, 100 });
                content.AddComponentParameter(81, "PageIndex", _pageIndex4);
                content.AddComponentParameter(82, "PageIndexChanged", Bind(value => _pageIndex4 = value));
                content.AddComponentParameter(83, "PageSize", _pageSize4);
                content.AddComponentParameter(84, "PageSizeChanged", Bind(value => _pageSize4 = value));
                content.CloseComponent();
            });
            layout.AddMarkupContent(85, "\n\n    ");

            AddSection(layout, 86, L["Demo:PaginationManyPages"].Value, manyPagesCode, manyPagesCodeBehind, content =>
            {
                content.OpenComponent<SbPagination>(94);
                content.AddComponentParameter(95, "PageSize", 10);
                content.AddComponentParameter(96, "TotalCount", 1000L);
                // Caps the number of page buttons shown at once at 7, out of 1000 / 10 = 100
                // pages.
                content.AddComponentParameter(97, "MaxVisiblePages", 7);
                content.AddComponentParameter(98, "ShowPageSizeSelector", false);
                content.AddComponentParameter(99, "PageIndex", _pageIndex5);
                content.AddComponentParameter(100, "PageIndexChanged", Bind(value => _pageIndex5 = value));
                content.CloseComponent();
                content.AddMarkupContent(101, "\n                ");
                content.OpenComponent<SbText>(102);
                content.AddComponentParameter(103, "Size", (SbSize?)SbSize.Sm);
                content.AddComponentParameter(104, "Color", SbColor.Muted);
                content.AddAttribute(105, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(106, string.Format(L["Demo:PaginationTotalPagesCount"].Value, 100))));
                content.CloseComponent();
            });
            layout.AddMarkupContent(107, "\n\n    ");

            AddSection(layout, 108, L["Demo:PaginationWithDataList"].Value, withDataCode, withDataCodeBehind, content =>
            {
                content.OpenComponent<SbStack>(116);
                content.AddComponentParameter(117, "Gap", 2);
                content.AddAttribute(118, "ChildContent", (RenderFragment)(list =>
                {
                    // Each loop iteration reuses sequence numbers 119 to 135, which Blazor permits
                    // for loop-generated frames. No key is set, so cards are matched to items by
                    // position when the page changes.
                    foreach (var item in GetPagedItems())
                    {
                        list.OpenComponent<SbCard>(119);
                        list.AddAttribute(120, "ChildContent", (RenderFragment)(card =>
                        {
                            card.OpenComponent<SbStack>(121);
                            card.AddComponentParameter(122, "Direction", SbStackDirection.Row);
                            card.AddComponentParameter(123, "Justify", SbJustify.SpaceBetween);
                            card.AddAttribute(124, "ChildContent", (RenderFragment)(row =>
                            {
                                row.OpenComponent<SbText>(125);
                                row.AddComponentParameter(126, "Weight", (SbFontWeight?)SbFontWeight.Semibold);
                                row.AddAttribute(127, "ChildContent", (RenderFragment)(text =>
                                {
                                    text.AddContent(128, "Item ");
                                    text.AddContent(129, item.Id);
                                }));
                                row.CloseComponent();
                                row.AddMarkupContent(130, "\n                                ");
                                row.OpenComponent<SbText>(131);
                                row.AddComponentParameter(132, "Color", SbColor.Muted);
                                row.AddComponentParameter(133, "Size", (SbSize?)SbSize.Sm);
                                row.AddAttribute(134, "ChildContent", (RenderFragment)(text =>
                                    text.AddContent(135, item.Name)));
                                row.CloseComponent();
                            }));
                            card.CloseComponent();
                        }));
                        list.CloseComponent();
                    }
                }));
                content.CloseComponent();
                content.AddMarkupContent(136, "\n                ");
                content.OpenComponent<SbPagination>(137);
                // Cast to long to match the literal long totals used by the other examples; with
                // 50 items and size 5 this gives 10 pages.
                content.AddComponentParameter(138, "TotalCount", (long)_items.Count);
                content.AddComponentParameter(139, "PageIndex", _dataPageIndex);
                // Updating _dataPageIndex re-renders the page, which re-runs GetPagedItems and
                // replaces the cards above.
                content.AddComponentParameter(140, "PageIndexChanged", Bind(value => _dataPageIndex = value));
                content.AddComponentParameter(141, "PageSize", _dataPageSize);
                content.AddComponentParameter(142, "PageSizeChanged", Bind(value => _dataPageSize = value));
                content.CloseComponent();
            });
            layout.AddMarkupContent(143, "\n\n    ");

            layout.OpenComponent<SbDivider>(144);
            layout.CloseComponent();
            layout.AddMarkupContent(145, "\n\n    ");

            // Ends the page with the SbPagination reference, selected by the name passed as
            // DocName.
            layout.OpenComponent<DocViewer>(146);
            layout.AddComponentParameter(147, "DocName", "SbPagination");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Emits a DemoSection with title and both code strings, and wraps the example in an SbStack
    /// with Gap 4 as its ExampleContent. It uses sequence to sequence + 7, so callers must keep
    /// their own numbers from sequence + 8 on to avoid collisions.
    /// </summary>
    private void AddSection(RenderTreeBuilder builder, int sequence, string title, string sourceCode, string relatedCode, RenderFragment exampleContent)
    {
        builder.OpenComponent<DemoSection>(sequence);
        builder.AddComponentParameter(sequence + 1, "Title", title);
        builder.AddComponentParameter(sequence + 2, "SourceCode", sourceCode);
        builder.AddComponentParameter(sequence + 3, "RelatedCode", relatedCode);
        builder.AddAttribute(sequence + 4, "ExampleContent", (RenderFragment)(section =>
        {
            section.OpenComponent<SbStack>(sequence + 5);
            section.AddComponentParameter(sequence + 6, "Gap", 4);
            section.AddAttribute(sequence + 7, "ChildContent", exampleContent);
            section.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// EventCallback.Factory.Create with this page as receiver makes ComponentBase re-render after
    /// the setter runs, which is what keeps every bound value on screen in step.
    /// </summary>
    private EventCallback<int> Bind(Action<int> setter)
    {
        return EventCallback.Factory.Create(this, setter);
    }

    /// <summary>
    /// These raw strings are display text only, never compiled or run, so they must be edited by
    /// hand whenever the live example they describe changes; raw literals strip the indentation up
    /// to the closing quotes.
    /// </summary>
    private const string basicCodeBehind = """
        private int _pageIndex = 0;
        private int _pageSize = 10;
        """;

    private const string basicCode = """
        <SbPagination @bind-PageIndex="_pageIndex"
                    @bind-PageSize="_pageSize"
                    TotalCount="100" />
        """;

    private const string noSelectorCodeBehind = """
        private int _pageIndex = 0;
        """;

    /// <summary>
    /// Mirrors the second example: fixed size 10, total 75, selector hidden.
    /// </summary>
    private const string noSelectorCode = """
        <SbPagination @bind-PageIndex="_pageIndex"
                    PageSize="10"
                    TotalCount="75"
                    ShowPageSizeSelector="false" />
        """;

    private const string noNumbersCodeBehind = """
        private int _pageIndex = 0;
        private int _pageSize = 25;
        """;

    /// <summary>
    /// Mirrors the third example, with page numbers hidden and both values bound.
    /// </summary>
    private const string noNumbersCode = """
        <SbPagination @bind-PageIndex="_pageIndex"
                    @bind-PageSize="_pageSize"
                    TotalCount="200"
                    ShowPageNumbers="false" />
        """;

    private const string customSizesCodeBehind = """
        private int _pageIndex = 0;
        private int _pageSize = 20;
        """;

    /// <summary>
    /// Mirrors the fourth example and its four custom size options.
    /// </summary>
    private const string customSizesCode = """
        <SbPagination @bind-PageIndex="_pageIndex"
                    @bind-PageSize="_pageSize"
                    TotalCount="500"
                    PageSizeOptions="@(new[] { 10, 20, 50, 100 })" />
        """;

    private const string manyPagesCodeBehind = """
        private int _pageIndex = 0;
        """;

    /// <summary>
    /// Mirrors the fifth example with its cap of 7 visible page buttons.
    /// </summary>
    private const string manyPagesCode = """
        <SbPagination @bind-PageIndex="_pageIndex"
                    PageSize="10"
                    TotalCount="1000"
                    MaxVisiblePages="7"
                    ShowPageSizeSelector="false" />
        """;

    /// <summary>
    /// Repeats the fields, list, query and DataItem declared at the top of this class, so the shown
    /// code-behind matches what the live example runs.
    /// </summary>
    private const string withDataCodeBehind = """
        private int _dataPageIndex = 0;
        private int _dataPageSize = 5;

        private List<DataItem> _items = Enumerable.Range(1, 50)
            .Select(i => new DataItem { Id = i, Name = $"Item {i}" })
            .ToList();

        private IEnumerable<DataItem> GetPagedItems()
        {
            return _items
                .Skip(_dataPageIndex * _dataPageSize)
                .Take(_dataPageSize);
        }

        private class DataItem
        {
            public int Id { get; set; }
            public string Name { get; set; } = "";
        }
        """;

    /// <summary>
    /// Markup form of the card list and pagination built by hand in the last section, with the same
    /// stack layout, text weights and bindings.
    /// </summary>
    private const string withDataCode = """
        <SbStack Gap="2">
            @foreach (var item in GetPagedItems())
            {
                <SbCard>
                    <SbStack Direction="SbStackDirection.Row" Justify="SbJustify.SpaceBetween">
                        <SbText Weight="SbFontWeight.Semibold">Item @item.Id</SbText>
                        <SbText Color="SbColor.Muted" Size="SbSize.Sm">@item.Name</SbText>
                    </SbStack>
                </SbCard>
            }
        </SbStack>
        <SbPagination @bind-PageIndex="_dataPageIndex"
                    @bind-PageSize="_dataPageSize"
                    TotalCount="@_items.Count" />
        """;
}
