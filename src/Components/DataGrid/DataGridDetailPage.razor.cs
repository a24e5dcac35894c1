/*
 * Demo page for an orders grid whose rows can expand into a card listing each order's line items,
 * their subtotals and the order total. The page owns the expansion state as a set of row keys. The
 * grid is given that set and OnRowExpandChanged; each toggle adds or removes a key and asks for a
 * re-render, so the next BuildRenderTree pass hands the grid the updated set. Rows are keyed by
 * order Id as a string, so the set's keys and KeySelector's output must have the same form. Two
 * string constants hold a shortened copy of the markup and code-behind for the source view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

/// <summary>
/// All output of this routable page comes from the hand-written BuildRenderTree override below.
/// </summary>
[Route("/demo/velnenix/data-grid/detail")]
public class DataGridDetailPage : ComponentBase
{
    /// <summary>
    /// Every visible string goes through this localizer, and each lookup's Value is the text for
    /// the current UI culture.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Keys of the rows currently expanded, in the form KeySelector produces, for example "2" for
    /// the order with Id 2. Because this is a set, adding a key that is already present or removing
    /// one that is absent changes nothing.
    /// </summary>
    private HashSet<string> _expandedRowKeys = new();

    /// <summary>
    /// Fixed sample data. DateTime.Today is read when the page instance is created, so the three
    /// orders fall two days before, one day before and on the day of that moment.
    /// </summary>
    private List<Order> _orders = new()
    {
        new Order
        {
            Id = 1,
            Date = DateTime.Today.AddDays(-2),
            Customer = "Acme Corp",
            Items = new List<OrderItem>
            {
                new() { Name = "Widget A", Quantity = 2, UnitPrice = 10.00m },
                new() { Name = "Widget B", Quantity = 1, UnitPrice = 15.00m },
            }
        },
        new Order
        {
            Id = 2,
            Date = DateTime.Today.AddDays(-1),
            Customer = "Globex",
            Items = new List<OrderItem>
            {
                new() { Name = "Gadget X", Quantity = 3, UnitPrice = 25.00m },
            }
        },
        new Order
        {
            Id = 3,
            Date = DateTime.Today,
            Customer = "Initech",
            Items = new List<OrderItem>
            {
                new() { Name = "Widget A", Quantity = 1, UnitPrice = 10.00m },
                new() { Name = "Gadget X", Quantity = 2, UnitPrice = 25.00m },
            }
        },
    };

    /// <summary>
    /// Handler passed to the grid, where the tuple carries a row key and its new state. Expanding
    /// inserts the key and collapsing removes it, so the set holds the last state reported for each
    /// key.
    /// </summary>
    private Task OnRowExpandChanged((string Key, bool IsExpanded) args)
    {
        if (args.IsExpanded)
            _expandedRowKeys.Add(args.Key);
        else
            _expandedRowKeys.Remove(args.Key);
        // Requests a re-render so the grid receives the changed set on the next BuildRenderTree
        // pass. No asynchronous work is done, so the method returns an already completed task.
        StateHasChanged();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Sequence numbers are literals, unique within this method and tied to their place in the
    /// source. The renderer matches frames between renders by these numbers, so any new frame needs
    /// a fresh number rather than a renumbering of the existing ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The browser title joins three localized strings with " - ": the grid name, the example
        // name and the demo name.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:DataGrid"].Value + " - " + L["Demo:DataGridExpandableRows"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();

        // The layout's content is a single fragment that holds the heading, the description, a
        // divider, the example section, a second divider and the documentation viewer, in that
        // order.
        builder.OpenComponent<DemoLayout>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(5);
            layout.AddComponentParameter(6, "Level", 1);
            layout.AddAttribute(7, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(8, L["Menu:Demo:DataGrid"].Value);
                heading.AddContent(9, " - ");
                heading.AddContent(10, L["Demo:DataGridExpandableRows"].Value);
            }));
            layout.CloseComponent();

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                text.AddContent(14, L["Demo:DataGridDetailDescription"].Value)));
            layout.CloseComponent();

            layout.OpenComponent<SbDivider>(15);
            layout.CloseComponent();

            // The section receives the live example together with the two code constants as
            // SourceCode and RelatedCode. Those constants are display text only and do not follow
            // edits to this render code.
            layout.OpenComponent<DemoSection>(16);
            layout.AddComponentParameter(17, "Title", L["Demo:DataGridExpandableRows"].Value);
            layout.AddComponentParameter(18, "SourceCode", detailCode);
            layout.AddComponentParameter(19, "RelatedCode", detailCodeBehind);
            layout.AddAttribute(20, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbDataGrid<Order>>(21);
                example.AddComponentParameter(22, "Items", _orders);
                // The row key is the order Id as a string, so Id 3 gives "3". It must be unique
                // per order, because the expansion set tracks rows by this key alone.
                example.AddComponentParameter(23, "KeySelector", new Func<Order, string>(o => o.Id.ToString()));
                // The same set instance is passed on every render, because the field is never
                // reassigned; only OnRowExpandChanged changes its contents.
                example.AddComponentParameter(24, "ExpandedRowKeys", _expandedRowKeys);
                // The callback is created with this page as its receiver, so the handler runs in
                // the context of the page.
                example.AddComponentParameter(25, "OnRowExpandChanged",
                    EventCallback.Factory.Create<(string Key, bool IsExpanded)>(this, OnRowExpandChanged));
                // The template takes one Order and builds a card with a heading, one text line per
                // item and a bold muted total.
                example.AddAttribute(26, "DetailTemplate", (RenderFragment<Order>)(order => detail =>
                {
                    detail.OpenComponent<SbCard>(27);
                    detail.AddComponentParameter(28, "Class", "p-3 m-2");
                    detail.AddAttribute(29, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<SbHeading>(30);
                        card.AddComponentParameter(31, "Level", 5);
                        card.AddAttribute(32, "ChildContent", (RenderFragment)(heading =>
                            heading.AddContent(33, L["Demo:DataGridOrderItems"].Value)));
                        card.CloseComponent();

                        card.OpenComponent<SbStack>(34);
                        card.AddComponentParameter(35, "Gap", 2);
                        card.AddComponentParameter(36, "Class", "mt-2");
                        card.AddAttribute(37, "ChildContent", (RenderFragment)(stack =>
                        {
                            // Sequence numbers 38 to 46 repeat on every pass of the loop. This is
                            // allowed because they identify a source position, not an instance.
                            foreach (var line in order.Items)
                            {
                                stack.OpenComponent<SbText>(38);
                                stack.AddAttribute(39, "ChildContent", (RenderFragment)(text =>
                                {
                                    text.AddContent(40, line.Name);
                                    text.AddMarkupContent(41, " — ");
                                    text.AddContent(42, line.Quantity);
                                    text.AddMarkupContent(43, " × ");
                                    text.AddContent(44, line.UnitPrice.ToString("C2"));
                                    text.AddContent(45, " = ");
                                    // The line subtotal is computed as a decimal; for Widget A in
                                    // order 1 it is 2 × 10.00 = 20.00. "C2" formats it with the
                                    // current culture's currency symbol and two decimals.
                                    text.AddContent(46, (line.Quantity * line.UnitPrice).ToString("C2"));
                                }));
                                stack.CloseComponent();
                            }
                        }));
                        card.CloseComponent();

                        card.OpenComponent<SbText>(47);
                        card.AddComponentParameter(48, "Variant", SbTextVariant.Strong);
                        card.AddComponentParameter(49, "Color", SbColor.Muted);
                        card.AddAttribute(50, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddContent(51, L["Demo:DataGridOrderTotal"].Value);
                            text.AddContent(52, ": ");
                            // Recomputes the same sum as Order.Total. For order 1 that is 20.00 +
                            // 15.00 = 35.00, and for order 3 it is 10.00 + 50.00 = 60.00.
                            text.AddContent(53, order.Items.Sum(i => i.Quantity * i.UnitPrice).ToString("C2"));
                        }));
                        card.CloseComponent();
                    }));
                    detail.CloseComponent();
                }));
                // Field values are plain strings that match Order property names, so the compiler
                // does not catch a renamed property here.
                example.AddAttribute(54, "ChildContent", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<SbColumn<Order>>(55);
                    columns.AddComponentParameter(56, "Field", "Id");
                    columns.AddComponentParameter(57, "Title", L["Demo:Id"].Value);
                    columns.CloseComponent();

                    columns.OpenComponent<SbColumn<Order>>(58);
                    columns.AddComponentParameter(59, "Field", "Date");
                    columns.AddComponentParameter(60, "Title", L["Demo:Date"].Value);
                    // "d" is the short date format of the current culture.
                    columns.AddComponentParameter(61, "Format", "d");
                    columns.CloseComponent();

                    columns.OpenComponent<SbColumn<Order>>(62);
                    columns.AddComponentParameter(63, "Field", "Customer");
                    columns.AddComponentParameter(64, "Title", L["Demo:DataGridCustomer"].Value);
                    columns.CloseComponent();

                    columns.OpenComponent<SbColumn<Order>>(65);
                    // Total is the computed property, so this column shows the same sum as the
                    // total line in the detail card.
                    columns.AddComponentParameter(66, "Field", "Total");
                    columns.AddComponentParameter(67, "Title", L["Demo:Total"].Value);
                    columns.AddComponentParameter(68, "Format", "C2");
                    columns.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();

            layout.OpenComponent<SbDivider>(69);
            layout.CloseComponent();

            layout.OpenComponent<DocViewer>(70);
            layout.AddComponentParameter(71, "DocName", "SbDataGrid");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Sample row type. Total is derived from Items on every read, and it is 0 for an order with no
    /// items.
    /// </summary>
    private class Order
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Customer { get; set; } = "";
        public List<OrderItem> Items { get; set; } = new();
        public decimal Total => Items.Sum(i => i.Quantity * i.UnitPrice);
    }

    private class OrderItem
    {
        public string Name { get; set; } = "";
        public int Quantity { get; set; }
        public decimal UnitPrice { get; set; }
    }

    #region CodeBehind
    /// <summary>
    /// Shortened display copy for RelatedCode. The order list is elided, and the classes are
    /// written without the defaults and the Total property declared above.
    /// </summary>
    private const string detailCodeBehind = "private HashSet<string> _expandedRowKeys = new();\n\nprivate List<Order> _orders = new() { /* ... */ };\n\nprivate Task OnRowExpandChanged((string Key, bool IsExpanded) args)\n{\n    if (args.IsExpanded)\n        _expandedRowKeys.Add(args.Key);\n    else\n        _expandedRowKeys.Remove(args.Key);\n    StateHasChanged();\n    return Task.CompletedTask;\n}\n\nprivate class Order { public int Id { get; set; } public DateTime Date { get; set; } public string Customer { get; set; } public List<OrderItem> Items { get; set; } }\nprivate class OrderItem { public string Name { get; set; } public int Quantity { get; set; } public decimal UnitPrice { get; set; } }";
    #endregion

    #region Code
    /// <summary>
    /// Markup counterpart of the render tree above. The card body is elided, and column titles
    /// appear as literal text instead of localized strings.
    /// </summary>
    private const string detailCode = "<SbDataGrid TItem=\"Order\" Items=\"@_orders\"\n    KeySelector=\"@(o => o.Id.ToString())\"\n    ExpandedRowKeys=\"@_expandedRowKeys\"\n    OnRowExpandChanged=\"OnRowExpandChanged\">\n    <DetailTemplate Context=\"order\">\n        <SbCard><!-- Order line items --></SbCard>\n    </DetailTemplate>\n    <SbColumn TItem=\"Order\" Field=\"Id\" Title=\"Id\" />\n    <SbColumn TItem=\"Order\" Field=\"Date\" Title=\"Date\" />\n    <SbColumn TItem=\"Order\" Field=\"Customer\" Title=\"Customer\" />\n    <SbColumn TItem=\"Order\" Field=\"Total\" Title=\"Total\" />\n</SbDataGrid>";
    #endregion
}
