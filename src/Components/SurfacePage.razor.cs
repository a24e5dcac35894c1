/*
 * Builds the demo page for the SbSurface component directly in the render tree instead of from
 * Razor markup. BuildRenderTree sets the browser title and wraps the page in DemoLayout, whose
 * child content is BuildPageContent. That method stacks a heading, a description, three
 * DemoSection blocks and a DocViewer. Each DemoSection pairs a live example, drawn by one of the
 * Build*Example methods, with a constant snippet shown as its source. All visible text comes from
 * the localizer L, which injection must set before the first render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/surface")]
public class SurfacePage : ComponentBase
{
    /// <summary>
    /// Assigned by dependency injection before rendering; the null! initializer only silences the
    /// nullable warning and is never used as a value.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// A raw string literal, so the indentation to the left of the closing quotes is stripped. The
    /// snippet shows levels 0 and 3, while the live example renders levels 0 through 5.
    /// </summary>
    private const string elevationCode = """
        <SbSurface Elevation="0" Padding="var(--sb-space-4)">
            <SbText>Elevation 0</SbText>
        </SbSurface>
        <SbSurface Elevation="3" Padding="var(--sb-space-4)">
            <SbText>Elevation 3</SbText>
        </SbSurface>
        """;

    private const string bgCode = """
        <SbSurface Background="var(--sb-color-primary-50)" Padding="var(--sb-space-4)">
            <SbText>Custom background</SbText>
        </SbSurface>
        """;

    private const string outlinedCode = """
        <SbSurface Outlined="true" Padding="var(--sb-space-4)">
            <SbText>Outlined surface</SbText>
        </SbSurface>
        """;

    /// <summary>
    /// Shared by every example surface so the live output matches the padding written in the
    /// snippets.
    /// </summary>
    private const string SurfacePadding = "var(--sb-space-4)";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // Sequence numbers inside this lambda belong to the title fragment's own builder, so 2
        // does not clash with the outer 0–5. The title joins two localized strings with " - ".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, (string)L["Menu:Demo:Surface"] + " - " + (string)L["Menu:Demo:VelneNixDemo"])));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");
        builder.OpenComponent<DemoLayout>(4);
        // The method group becomes a RenderFragment that DemoLayout invokes when it renders its
        // child content.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildPageContent);
        builder.CloseComponent();
    }

    private void BuildPageContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(heading => heading.AddContent(3, (string)L["Menu:Demo:Surface"])));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\n    ");

        builder.OpenComponent<SbText>(5);
        builder.AddComponentParameter(6, "Color", SbColor.Muted);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(8, (string)L["Demo:SurfaceDescription"])));
        builder.CloseComponent();
        builder.AddMarkupContent(9, "\n\n    ");

        builder.OpenComponent<SbDivider>(10);
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\n\n    ");

        // Each section receives a localized title, the constant snippet and a fragment that draws
        // the matching live example.
        builder.OpenComponent<DemoSection>(12);
        builder.AddComponentParameter(13, "Title", (string)L["Demo:SurfaceElevationLevels"]);
        builder.AddComponentParameter(14, "SourceCode", elevationCode);
        builder.AddAttribute(15, "ExampleContent", (RenderFragment)BuildElevationExample);
        builder.CloseComponent();
        builder.AddMarkupContent(16, "\n\n    ");

        builder.OpenComponent<DemoSection>(17);
        builder.AddComponentParameter(18, "Title", (string)L["Demo:SurfaceWithCustomBackground"]);
        builder.AddComponentParameter(19, "SourceCode", bgCode);
        builder.AddAttribute(20, "ExampleContent", (RenderFragment)BuildBackgroundExample);
        builder.CloseComponent();
        builder.AddMarkupContent(21, "\n\n    ");

        builder.OpenComponent<DemoSection>(22);
        builder.AddComponentParameter(23, "Title", (string)L["Demo:SurfaceOutlined"]);
        builder.AddComponentParameter(24, "SourceCode", outlinedCode);
        builder.AddAttribute(25, "ExampleContent", (RenderFragment)BuildOutlinedExample);
        builder.CloseComponent();
        builder.AddMarkupContent(26, "\n\n    ");

        builder.OpenComponent<SbDivider>(27);
        builder.CloseComponent();
        builder.AddMarkupContent(28, "\n    ");

        builder.OpenComponent<DocViewer>(29);
        builder.AddComponentParameter(30, "DocName", "SbSurface");
        builder.CloseComponent();
    }

    private void BuildElevationExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbGrid>(0);
        builder.AddComponentParameter(1, "Columns", 3);
        builder.AddComponentParameter(2, "Gap", 4);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
        {
            // Six items in a three-column grid fill two rows.
            for (var elevation = 0; elevation <= 5; elevation++)
            {
                // A C# for loop shares one variable across iterations. Without this copy, every
                // lambda would read the final value 6 when rendered and request
                // "Demo:SurfaceElevation6".
                var level = elevation;
                // Whitespace goes only between items, never before the first one. Reusing sequence
                // numbers 4–6 on each pass is the usual pattern for frames emitted in a loop.
                if (level > 0)
                {
                    grid.AddMarkupContent(4, "\n                ");
                }

                grid.OpenComponent<SbGridItem>(5);
                grid.AddAttribute(6, "ChildContent", (RenderFragment)(item => BuildElevationSurface(item, level)));
                grid.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    private void BuildElevationSurface(RenderTreeBuilder builder, int elevation)
    {
        builder.OpenComponent<SbSurface>(0);
        builder.AddComponentParameter(1, "Elevation", elevation);
        builder.AddComponentParameter(2, "Padding", SurfacePadding);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(surface =>
        {
            surface.OpenComponent<SbText>(4);
            surface.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
                text.AddContent(6, (string)L["Demo:SurfaceElevation" + elevation])));
            surface.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildBackgroundExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
        {
            // Both calls write into the same stack builder, separated by whitespace at sequence 3.
            BuildColoredSurface(stack, "var(--sb-color-primary)", "color: var(--sb-color-on-primary);", "Demo:SurfacePrimaryBackground");
            stack.AddMarkupContent(3, "\n                ");
            BuildColoredSurface(stack, "var(--sb-color-success)", "color: var(--sb-color-on-success);", "Demo:SurfaceSuccessBackground");
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Draws one elevation-2 surface with the given CSS background. It sets the text colour through
    /// the inline Style so the text matches that background, and looks up its label by key.
    /// </summary>
    private void BuildColoredSurface(RenderTreeBuilder builder, string background, string textStyle, string textKey)
    {
        // Numbering starts at 10 so these frames stay distinct from the caller's markup at 3 in
        // the shared stack builder. Both calls repeat 10–18.
        builder.OpenComponent<SbSurface>(10);
        builder.AddComponentParameter(11, "Elevation", 2);
        builder.AddComponentParameter(12, "Background", background);
        builder.AddComponentParameter(13, "Padding", SurfacePadding);
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(surface =>
        {
            surface.OpenComponent<SbText>(15);
            surface.AddComponentParameter(16, "Style", textStyle);
            surface.AddAttribute(17, "ChildContent", (RenderFragment)(text => text.AddContent(18, (string)L[textKey])));
            surface.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildOutlinedExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbSurface>(0);
        // Elevation is not passed here, so SbSurface uses its own default for it.
        builder.AddComponentParameter(1, "Outlined", true);
        builder.AddComponentParameter(2, "Padding", SurfacePadding);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(surface =>
        {
            surface.OpenComponent<SbText>(4);
            surface.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, (string)L["Demo:SurfaceOutlinedText"])));
            surface.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
