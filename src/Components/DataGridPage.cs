/*
 * Renders the data grid demo index page: a localized browser title, then inside the demo layout a
 * heading, a muted description, a card listing one link per example, a divider and the intro
 * document. BuildRenderTree passes the layout a fragment that nests further fragments, and each
 * fragment comes from its own method, so each method numbers its sequence from zero. Every visible
 * string is read through the injected localizer while rendering.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/data-grid")]
public class DataGridPage : ComponentBase
{
    /// <summary>
    /// Ends with a slash so a bare path can be appended directly; without it "basic" would yield
    /// /demo/velnenix/data-gridbasic.
    /// </summary>
    private const string DemoBasePath = "/demo/velnenix/data-grid/";

    /// <summary>
    /// Each Path is appended to DemoBasePath, so "inline-edit" links to
    /// /demo/velnenix/data-grid/inline-edit. A path must match the route of its example page,
    /// and its key must exist in the demo resource.
    /// </summary>
    private static readonly (string Path, string TextKey)[] DemoLinks =
    {
        ("basic", "Demo:DataGridBasic"),
        ("selection", "Demo:DataGridSelection"),
        ("styled", "Demo:DataGridStripedBordered"),
        ("compact", "Demo:DataGridCompactDensity"),
        ("empty", "Demo:DataGridEmptyState"),
        ("detail", "Demo:DataGridExpandableRows"),
        ("server", "Demo:DataGridServerSide"),
        ("cell-templates", "Demo:DataGridCellTemplates"),
        ("virtualization", "Demo:DataGridVirtualization"),
        ("column-filter", "Demo:DataGridColumnFilter"),
        ("programmatic-filter", "Demo:DataGridProgrammaticFilter"),
        ("inline-edit", "Demo:DataGridInlineEdit"),
        ("export-csv", "Demo:DataGridExportCsv")
    };

    /// <summary>
    /// Filled by dependency injection before rendering; default! only quiets the nullable warning,
    /// since L is read only inside render methods.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title is two localized values joined by a spaced hyphen, looked up each time the
        // title renders.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:DataGrid"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        // The method group becomes a RenderFragment, so the layout decides when and where
        // RenderLayoutContent runs.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderLayoutContent);
        builder.CloseComponent();
    }

    private void RenderLayoutContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", LocalizedText("Menu:Demo:DataGrid"));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n    ");

        builder.OpenComponent<SbText>(4);
        builder.AddComponentParameter(5, "Color", SbColor.Muted);
        builder.AddAttribute(6, "ChildContent", LocalizedText("Demo:DataGridPageDescription"));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\n\n    ");

        builder.OpenComponent<SbCard>(8);
        builder.AddComponentParameter(9, "Class", "my-4");
        builder.AddAttribute(10, "ChildContent", (RenderFragment)RenderCardContent);
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\n\n    ");

        builder.OpenComponent<SbDivider>(12);
        builder.CloseComponent();
        builder.AddMarkupContent(13, "\n\n    ");

        builder.OpenComponent<DocViewer>(14);
        builder.AddComponentParameter(15, "DocName", "DataGridIntro");
        builder.CloseComponent();
    }

    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 3);
        builder.AddComponentParameter(2, "Size", (int?)5);
        builder.AddAttribute(3, "ChildContent", LocalizedText("Demo:DataGridDemos"));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\n        ");

        builder.OpenComponent<SbStack>(5);
        builder.AddComponentParameter(6, "Gap", 2);
        builder.AddComponentParameter(7, "Class", "mt-2");
        builder.AddAttribute(8, "ChildContent", (RenderFragment)RenderDemoLinks);
        builder.CloseComponent();
    }

    private void RenderDemoLinks(RenderTreeBuilder builder)
    {
        // Sequence numbers 0 to 3 repeat on every pass, which the renderer accepts inside a loop
        // and matches by order.
        for (var i = 0; i < DemoLinks.Length; i++)
        {
            // Whitespace goes only between links, so the 13 entries get 12 separators and none
            // comes before the first link.
            if (i > 0)
            {
                builder.AddMarkupContent(0, "\n            ");
            }

            var (path, textKey) = DemoLinks[i];
            builder.OpenComponent<SbLink>(1);
            // For example, path "export-csv" gives /demo/velnenix/data-grid/export-csv.
            builder.AddComponentParameter(2, "Href", DemoBasePath + path);
            builder.AddAttribute(3, "ChildContent", LocalizedText(textKey));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Returns a fragment that captures the key, so the lookup runs when the fragment renders
    /// rather than when it is created.
    /// </summary>
    private RenderFragment LocalizedText(string key)
    {
        return content => content.AddContent(0, L[key].Value);
    }
}
