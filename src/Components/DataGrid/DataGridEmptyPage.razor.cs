/*
 * Demo page showing a data grid that is given an item list which is never filled, together with
 * the empty-state template supplied for that case. BuildRenderTree lays out the page title, a
 * heading, a description and a DemoSection. That section holds the grid, with one Name column and
 * an SbEmptyState as its EmptyTemplate. The documentation viewer for the grid follows. The two
 * string constants are display copies of the example's markup and code-behind.
 */
using System.Collections.Generic;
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

[Route("/demo/velnenix/data-grid/empty")]
public class DataGridEmptyPage : ComponentBase
{
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Created empty and never added to anywhere on this page, so the grid always receives zero
    /// items.
    /// </summary>
    private List<Item> _emptyItems = new();

    /// <summary>
    /// Sequence numbers 0 to 33 are literals, unique within this method. The renderer matches
    /// frames across renders by these numbers, so any new frame should get a fresh number.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title is built like the heading below, with the demo name appended after a second "
        // - ".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:DataGrid"].Value + " - " + L["Demo:DataGridEmptyState"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(5);
            layout.AddComponentParameter(6, "Level", 1);
            layout.AddAttribute(7, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(8, L["Menu:Demo:DataGrid"].Value);
                heading.AddContent(9, " - ");
                heading.AddContent(10, L["Demo:DataGridEmptyState"].Value);
            }));
            layout.CloseComponent();

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                text.AddContent(14, L["Demo:DataGridEmptyDescription"].Value)));
            layout.CloseComponent();

            layout.OpenComponent<SbDivider>(15);
            layout.CloseComponent();

            layout.OpenComponent<DemoSection>(16);
            layout.AddComponentParameter(17, "Title", L["Menu:Demo:EmptyState"].Value);
            layout.AddComponentParameter(18, "SourceCode", emptyCode);
            layout.AddComponentParameter(19, "RelatedCode", emptyCodeBehind);
            layout.AddAttribute(20, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbDataGrid<Item>>(21);
                // The same list instance is passed on every render, so the grid would show rows
                // only if items were added to this field.
                example.AddComponentParameter(22, "Items", _emptyItems);
                example.AddAttribute(23, "ChildContent", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<SbColumn<Item>>(24);
                    columns.AddComponentParameter(25, "Field", "Name");
                    columns.AddComponentParameter(26, "Title", L["Demo:Name"].Value);
                    columns.CloseComponent();
                }));
                // Content passed for the grid's empty case. Its title and description come from
                // the localizer, so they follow the current UI culture.
                example.AddAttribute(27, "EmptyTemplate", (RenderFragment)(empty =>
                {
                    empty.OpenComponent<SbEmptyState>(28);
                    empty.AddComponentParameter(29, "Title", L["Demo:NoItemsFound"].Value);
                    empty.AddComponentParameter(30, "Description", L["Demo:AddItemsDescription"].Value);
                    empty.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();

            layout.OpenComponent<SbDivider>(31);
            layout.CloseComponent();

            layout.OpenComponent<DocViewer>(32);
            layout.AddComponentParameter(33, "DocName", "SbDataGrid");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Minimal row type in which Name defaults to an empty string rather than null.
    /// </summary>
    private class Item
    {
        public string Name { get; set; } = "";
    }

    #region CodeBehind
    /// <summary>
    /// Display text for the RelatedCode of DemoSection. It is a hand-written copy of the field and
    /// class above and must be edited alongside them.
    /// </summary>
    private const string emptyCodeBehind = "private List<Item> _emptyItems = new();\n\nprivate class Item\n{\n    public string Name { get; set; } = \"\";\n}";
    #endregion

    #region Code
    /// <summary>
    /// Display text for SourceCode. It uses a fixed English title and description where the live
    /// example reads localized strings.
    /// </summary>
    private const string emptyCode = "<SbDataGrid TItem=\"Item\" Items=\"@_emptyItems\">\n    <ChildContent>\n        <SbColumn TItem=\"Item\" Field=\"Name\" Title=\"Name\" />\n    </ChildContent>\n    <EmptyTemplate>\n        <SbEmptyState Title=\"No items found\" Description=\"Add some items to see them here.\" />\n    </EmptyTemplate>\n</SbDataGrid>";
    #endregion
}
