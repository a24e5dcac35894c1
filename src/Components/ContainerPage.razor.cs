/*
 * Renders a routed demo page for the SbContainer component by building the render tree directly
 * with RenderTreeBuilder calls. BuildRenderTree emits the browser title and a DemoLayout. The
 * DemoLayout's content, BuildLayoutContent, stacks an intro, one DemoSection per container variant
 * and a DocViewer. Each section pairs a localized title and a constant source-code string with a
 * RenderFragment that builds the live example. The string is only displayed, so editing it does
 * not change what renders. Small static helpers build repeated pieces such as headings, hint text,
 * grid cards and stat cards at a sequence number the caller passes in, and each helper reserves a
 * fixed run of numbers above it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Demo.DemoComponents;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// Makes the component reachable at this URL; the class keeps no state besides the injected
/// localizer, so each render builds the same tree for a given culture.
/// </summary>
[Route("/demo/velnenix/container")]
public class ContainerPage : ComponentBase
{
    /// <summary>
    /// Filled in by dependency injection before rendering; the page title, section titles and intro
    /// text are looked up here by key, while the example body text stays hard-coded in English.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Snippet strings that reach the reader only through DemoSection's SourceCode parameter; they
    /// are never parsed or rendered as components, and each doubled quote becomes a single literal
    /// quote in the displayed text.
    /// </summary>
    private const string defaultCode = @"<SbContainer>
    <SbCard Elevation=""2"">
        <SbText>Centered content with default max-width (1024px)</SbText>
    </SbCard>
</SbContainer>";

    private const string smallCode = @"<SbContainer MaxWidth=""SbContainerMaxWidth.Sm"">
    <SbCard Elevation=""2"">
        <SbText>Small Container (640px)</SbText>
    </SbCard>
</SbContainer>";

    private const string mediumCode = @"<SbContainer MaxWidth=""SbContainerMaxWidth.Md"">
    <SbCard Elevation=""2"">
        <SbText>Medium Container (768px)</SbText>
    </SbCard>
</SbContainer>";

    private const string largeCode = @"<SbContainer MaxWidth=""SbContainerMaxWidth.Lg"">
    <SbCard Elevation=""2"">
        <SbText>Large Container (1024px)</SbText>
    </SbCard>
</SbContainer>";

    private const string extraLargeCode = @"<SbContainer MaxWidth=""SbContainerMaxWidth.Xl"">
    <SbCard Elevation=""2"">
        <SbText>Extra Large Container (1280px)</SbText>
    </SbCard>
</SbContainer>";

    private const string xxlCode = @"<SbContainer MaxWidth=""SbContainerMaxWidth.Xxl"">
    <SbCard Elevation=""2"">
        <SbText>2X Large Container (1536px)</SbText>
    </SbCard>
</SbContainer>";

    private const string fluidCode = @"<SbContainer MaxWidth=""SbContainerMaxWidth.Fluid"">
    <SbCard Elevation=""2"">
        <SbText>Fluid Container (Full Width)</SbText>
    </SbCard>
</SbContainer>";

    private const string noGuttersCode = @"<SbContainer DisableGutters=""true"">
    <SbCard Elevation=""2"">
        <SbText>No horizontal padding</SbText>
    </SbCard>
</SbContainer>";

    private const string nestedCode = @"<SbContainer MaxWidth=""SbContainerMaxWidth.Lg"">
    <SbStack Gap=""4"">
        <SbCard Elevation=""2"">
            <SbHeading Level=""2"">Page Title</SbHeading>
        </SbCard>
        
        <SbGrid Columns=""12"" Gap=""4"">
            <SbGridItem Span=""12"" SpanMd=""8"">
                <SbCard Elevation=""2"">
                    <SbHeading Level=""3"">Main Content</SbHeading>
                </SbCard>
            </SbGridItem>
            <SbGridItem Span=""12"" SpanMd=""4"">
                <SbCard Elevation=""2"">
                    <SbHeading Level=""3"">Sidebar</SbHeading>
                </SbCard>
            </SbGridItem>
        </SbGrid>
    </SbStack>
</SbContainer>";

    private const string comparisonCode = @"<SbStack Gap=""4"">
    <SbContainer MaxWidth=""SbContainerMaxWidth.Sm"">
        <div style=""background: var(--sb-color-primary-light); padding: var(--sb-space-4); text-align: center;"">
            Sm (640px)
        </div>
    </SbContainer>
    
    <SbContainer MaxWidth=""SbContainerMaxWidth.Md"">
        <div style=""background: var(--sb-color-primary-light); padding: var(--sb-space-4); text-align: center;"">
            Md (768px)
        </div>
    </SbContainer>
    
    <!-- More sizes... -->
</SbStack>";

    /// <summary>
    /// Inline CSS for each comparison bar; it uses the library's CSS custom properties, so its
    /// colors, spacing and radius follow whatever theme defines those variables.
    /// </summary>
    private const string comparisonItemStyle = "background: var(--sb-color-primary-light); padding: var(--sb-space-4); text-align: center; border-radius: var(--sb-radius-md);";

    /// <summary>
    /// Sequence numbers are literal constants because Blazor's diff matches frames by sequence
    /// number, so each number must stay tied to the same code position on every render.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // This fragment renders inside PageTitle's own tree, so its numbering starts fresh; the
        // title joins the two localized values with a spaced hyphen between them.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:Container"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n\n");
        builder.OpenComponent<DemoLayout>(4);
        // The method group converts to RenderFragment because its signature matches;
        // BuildLayoutContent is an instance method because it reads L.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// The whitespace markup frames between components add plain whitespace text nodes, like the
    /// line breaks a Razor file would produce.
    /// </summary>
    private void BuildLayoutContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(6);
        builder.AddComponentParameter(7, "Level", 1);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(heading => heading.AddContent(9, L["Menu:Demo:Container"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\n    ");
        builder.OpenComponent<SbText>(11);
        builder.AddComponentParameter(12, "Color", SbColor.Muted);
        builder.AddAttribute(13, "ChildContent", (RenderFragment)(text => text.AddContent(14, L["Demo:ContainerDescription"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\n\n    ");
        builder.OpenComponent<SbDivider>(16);
        builder.CloseComponent();
        builder.AddMarkupContent(17, "\n\n    ");

        // Each AddSection call uses numbers start through start+3, so the next number here must be
        // at least start+4; the larger gaps (18 to 36, 37 to 58 and so on) leave unused room,
        // which Blazor allows as long as the numbers keep rising in source order.
        AddSection(builder, 18, "Demo:ContainerDefault", defaultCode, DefaultExample);
        builder.AddMarkupContent(36, "\n\n    ");
        // SizedExample is called right away and returns a closure that captures the width, style
        // and texts passed here; that closure only runs when DemoSection renders its
        // ExampleContent.
        AddSection(builder, 37, "Demo:ContainerSmall", smallCode,
            SizedExample(SbContainerMaxWidth.Sm, false, "background: var(--sb-color-primary-50);",
                "Small Container (640px)", "Perfect for narrow content like forms or articles."));
        builder.AddMarkupContent(58, "\n\n    ");
        AddSection(builder, 59, "Demo:ContainerMedium", mediumCode,
            SizedExample(SbContainerMaxWidth.Md, false, "background: var(--sb-color-success-50);",
                "Medium Container (768px)", "Good for blog posts and documentation."));
        builder.AddMarkupContent(80, "\n\n    ");
        AddSection(builder, 81, "Demo:ContainerLarge", largeCode,
            SizedExample(SbContainerMaxWidth.Lg, false, "background: var(--sb-color-info-50);",
                "Large Container (1024px)", "Default size, suitable for most pages."));
        builder.AddMarkupContent(102, "\n\n    ");
        AddSection(builder, 103, "Demo:ContainerExtraLarge", extraLargeCode,
            SizedExample(SbContainerMaxWidth.Xl, false, "background: var(--sb-color-warning-50);",
                "Extra Large Container (1280px)", "For wider layouts and data displays."));
        builder.AddMarkupContent(124, "\n\n    ");
        AddSection(builder, 125, "Demo:Container2XLarge", xxlCode,
            SizedExample(SbContainerMaxWidth.Xxl, false, "background: var(--sb-color-secondary-50);",
                "2X Large Container (1536px)", "For very wide displays and dashboards."));
        builder.AddMarkupContent(146, "\n\n    ");
        AddSection(builder, 147, "Demo:ContainerFluid", fluidCode,
            SizedExample(SbContainerMaxWidth.Fluid, false, "background: var(--sb-color-danger-50);",
                "Fluid Container (Full Width)", "No maximum width, spans the full available width."));
        builder.AddMarkupContent(168, "\n\n    ");
        // Passing null for the width means no MaxWidth parameter is set, so this section changes
        // only the gutters switch and keeps SbContainer's default width.
        AddSection(builder, 169, "Demo:ContainerWithoutGutters", noGuttersCode,
            SizedExample(null, true, "background: var(--sb-color-primary-light);",
                "No Horizontal Padding", "Content extends to the edges of the container."));
        builder.AddMarkupContent(190, "\n\n    ");
        AddSection(builder, 191, "Demo:ContainerNestedContent", nestedCode, NestedExample);
        builder.AddMarkupContent(289, "\n\n    ");
        AddSection(builder, 290, "Demo:ContainerComparisonSizes", comparisonCode, ComparisonExample);
        builder.AddMarkupContent(346, "\n\n    ");
        builder.OpenComponent<SbDivider>(347);
        builder.CloseComponent();
        builder.AddMarkupContent(348, "\n\n    ");
        // DocViewer receives only a document name; turning that name into content is left to
        // DocViewer.
        builder.OpenComponent<DocViewer>(349);
        builder.AddComponentParameter(350, "DocName", "SbContainer");
        builder.CloseComponent();
    }

    /// <summary>
    /// The title is localized when the page renders, so a culture change shows up on the next
    /// render; the example fragment is passed by AddAttribute, while the plain values go through
    /// AddComponentParameter.
    /// </summary>
    private void AddSection(RenderTreeBuilder builder, int sequence, string titleKey, string sourceCode, RenderFragment example)
    {
        builder.OpenComponent<DemoSection>(sequence);
        builder.AddComponentParameter(sequence + 1, "Title", L[titleKey].Value);
        builder.AddComponentParameter(sequence + 2, "SourceCode", sourceCode);
        builder.AddAttribute(sequence + 3, "ExampleContent", example);
        builder.CloseComponent();
    }

    /// <summary>
    /// Sets no MaxWidth, so the container uses its own default; the card text that names the width
    /// is a fixed string and does not read that default.
    /// </summary>
    private static void DefaultExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbContainer>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(container =>
        {
            container.OpenComponent<SbCard>(0);
            container.AddComponentParameter(1, "Elevation", 2);
            container.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<SbText>(0);
                card.AddAttribute(1, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(0, "This content is centered with a maximum width of 1024px (Large).")));
                card.CloseComponent();
                // The numbers 10 and 20 sit after the text block's 0 and 1, so AddHint can use 20
                // through 23 without overlapping them.
                card.AddMarkupContent(10, "\n                    ");
                AddHint(card, 20, "Resize the browser to see the container behavior.");
            }));
            container.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// A factory that returns a RenderFragment instead of rendering directly, so one method serves
    /// the six width sections and the gutters section.
    /// </summary>
    private static RenderFragment SizedExample(SbContainerMaxWidth? maxWidth, bool disableGutters, string style, string title, string hint) => builder =>
    {
        builder.OpenComponent<SbContainer>(0);
        // Parameters are added only when requested, so an unset option falls back to SbContainer's
        // own default; the fixed numbers 1 and 2 stay the same even when a branch is skipped,
        // because a sequence number marks a code position, not a frame index.
        if (maxWidth.HasValue)
        {
            builder.AddComponentParameter(1, "MaxWidth", maxWidth.Value);
        }
        if (disableGutters)
        {
            builder.AddComponentParameter(2, "DisableGutters", true);
        }
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(container =>
        {
            container.OpenComponent<SbCard>(0);
            container.AddComponentParameter(1, "Elevation", 2);
            // The background tint arrives as a raw CSS string, for example the Sm section passes a
            // primary-50 background.
            container.AddComponentParameter(2, "Style", style);
            container.AddAttribute(3, "ChildContent", (RenderFragment)(card =>
            {
                AddStrongText(card, 0, title);
                card.AddMarkupContent(10, "\n                    ");
                AddHint(card, 20, hint);
            }));
            container.CloseComponent();
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Builds a page-like layout: a heading card, then a 12-column row split 8 and 4 at medium
    /// widths, then a 3-column row of stat cards.
    /// </summary>
    private static void NestedExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbContainer>(0);
        builder.AddComponentParameter(1, "MaxWidth", SbContainerMaxWidth.Lg);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(container =>
        {
            container.OpenComponent<SbStack>(0);
            container.AddComponentParameter(1, "Gap", 4);
            container.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<SbCard>(0);
                stack.AddComponentParameter(1, "Elevation", 2);
                stack.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
                {
                    AddHeading(card, 0, 2, "Page Title");
                    card.AddMarkupContent(10, "\n                        ");
                    card.OpenComponent<SbText>(20);
                    card.AddComponentParameter(21, "Color", SbColor.Muted);
                    card.AddAttribute(22, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(0, "This is a typical page layout using a container.")));
                    card.CloseComponent();
                }));
                stack.CloseComponent();
                // The stack's later children start at 20 and 40, above the first card's 0 to 2 and
                // the whitespace frames at 10 and 30.
                stack.AddMarkupContent(10, "\n                    \n                    ");
                stack.OpenComponent<SbGrid>(20);
                stack.AddComponentParameter(21, "Columns", 12);
                stack.AddComponentParameter(22, "Gap", 4);
                stack.AddAttribute(23, "ChildContent", (RenderFragment)(grid =>
                {
                    // Span 12 makes both items full width by default, and at medium widths 8 plus
                    // 4 add up to the 12 Columns declared above; changing one span without the
                    // other breaks that sum.
                    AddGridCard(grid, 0, 8, "Main Content",
                        "The container centers and constrains the width of your content, making it easier to read and more visually appealing.", false);
                    grid.AddMarkupContent(10, "\n                        \n                        ");
                    AddGridCard(grid, 20, 4, "Sidebar", "Additional content or navigation.", true);
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(30, "\n                    \n                    ");
                stack.OpenComponent<SbGrid>(40);
                stack.AddComponentParameter(41, "Columns", 3);
                stack.AddComponentParameter(42, "Gap", 4);
                stack.AddAttribute(43, "ChildContent", (RenderFragment)(grid =>
                {
                    // Each stat card uses only s and s+1, so steps of 20 leave room; the values
                    // are preformatted strings, so no number formatting or culture is applied.
                    AddStatCard(grid, 0, "Users", "1,234", null, "users", SbColor.Primary);
                    grid.AddMarkupContent(10, "\n                        ");
                    AddStatCard(grid, 20, "Revenue", "45,678", "$", "dollar-sign", SbColor.Success);
                    grid.AddMarkupContent(30, "\n                        ");
                    AddStatCard(grid, 40, "Orders", "890", null, "shopping-cart", SbColor.Info);
                }));
                stack.CloseComponent();
            }));
            container.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Stacks one container per bounded width so readers can compare them side by side; Fluid is
    /// not included, and each item uses numbers s through s+2 at steps of 20.
    /// </summary>
    private static void ComparisonExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
        {
            AddComparisonItem(stack, 0, SbContainerMaxWidth.Sm, "Sm (640px)");
            stack.AddMarkupContent(10, "\n                \n                ");
            AddComparisonItem(stack, 20, SbContainerMaxWidth.Md, "Md (768px)");
            stack.AddMarkupContent(30, "\n                \n                ");
            AddComparisonItem(stack, 40, SbContainerMaxWidth.Lg, "Lg (1024px)");
            stack.AddMarkupContent(50, "\n                \n                ");
            AddComparisonItem(stack, 60, SbContainerMaxWidth.Xl, "Xl (1280px)");
            stack.AddMarkupContent(70, "\n                \n                ");
            AddComparisonItem(stack, 80, SbContainerMaxWidth.Xxl, "Xxl (1536px)");
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// A plain div is used here instead of a card, so the only visible box is the container's
    /// width, shaded by comparisonItemStyle.
    /// </summary>
    private static void AddComparisonItem(RenderTreeBuilder builder, int sequence, SbContainerMaxWidth maxWidth, string label)
    {
        builder.OpenComponent<SbContainer>(sequence);
        builder.AddComponentParameter(sequence + 1, "MaxWidth", maxWidth);
        builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(container =>
        {
            container.OpenElement(0, "div");
            container.AddAttribute(1, "style", comparisonItemStyle);
            AddStrongText(container, 2, label);
            container.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// hint chooses how the body text is drawn: true uses AddHint's small, muted text at 20, and
    /// false uses a plain SbText at 30; the different numbers keep the two branches distinct for
    /// the diff.
    /// </summary>
    private static void AddGridCard(RenderTreeBuilder builder, int sequence, int spanMd, string heading, string text, bool hint)
    {
        builder.OpenComponent<SbGridItem>(sequence);
        builder.AddComponentParameter(sequence + 1, "Span", 12);
        builder.AddComponentParameter(sequence + 2, "SpanMd", spanMd);
        builder.AddAttribute(sequence + 3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<SbCard>(0);
            item.AddComponentParameter(1, "Elevation", 2);
            item.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
            {
                AddHeading(card, 0, 3, heading);
                card.AddMarkupContent(10, "\n                                ");
                if (hint)
                {
                    AddHint(card, 20, text);
                }
                else
                {
                    card.OpenComponent<SbText>(30);
                    card.AddAttribute(31, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
                    card.CloseComponent();
                }
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Prefix is left out when it is null, so only the Revenue card passes "$" and the other two
    /// pass nothing; the icon is handed over as a RenderFragment through the Icon attribute and
    /// drawn at size Xl in the given color.
    /// </summary>
    private static void AddStatCard(RenderTreeBuilder builder, int sequence, string label, string value, string? prefix, string iconName, SbColor iconColor)
    {
        builder.OpenComponent<SbGridItem>(sequence);
        builder.AddAttribute(sequence + 1, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<SbStatCard>(0);
            item.AddComponentParameter(1, "Label", label);
            item.AddComponentParameter(2, "Value", value);
            if (prefix != null)
            {
                item.AddComponentParameter(3, "Prefix", prefix);
            }
            item.AddAttribute(4, "Icon", (RenderFragment)(icon =>
            {
                icon.OpenComponent<SbIcon>(0);
                icon.AddComponentParameter(1, "Name", iconName);
                icon.AddComponentParameter(2, "Size", SbSize.Xl);
                icon.AddComponentParameter(3, "Color", iconColor);
                icon.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// A shared heading helper that uses sequence through sequence+2; the level is passed through
    /// unchanged, and callers here pass 2 or 3.
    /// </summary>
    private static void AddHeading(RenderTreeBuilder builder, int sequence, int level, string text)
    {
        builder.OpenComponent<SbHeading>(sequence);
        builder.AddComponentParameter(sequence + 1, "Level", level);
        builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Semibold SbText used for example titles and comparison labels; it uses numbers sequence
    /// through sequence+2.
    /// </summary>
    private static void AddStrongText(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenComponent<SbText>(sequence);
        builder.AddComponentParameter(sequence + 1, "Weight", SbFontWeight.Semibold);
        builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Small, muted SbText for secondary lines; it takes four numbers, sequence through sequence+3,
    /// which is why callers put it at 20, after content at 0 and whitespace at 10.
    /// </summary>
    private static void AddHint(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenComponent<SbText>(sequence);
        builder.AddComponentParameter(sequence + 1, "Size", SbSize.Sm);
        builder.AddComponentParameter(sequence + 2, "Color", SbColor.Muted);
        builder.AddAttribute(sequence + 3, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
    }
}
