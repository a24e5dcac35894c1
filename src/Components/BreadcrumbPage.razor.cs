/*
 * Renders the breadcrumb demo page by writing its render tree directly in C# instead of Razor
 * markup. BuildRenderTree sets the browser title, then fills DemoLayout with a heading, a muted
 * description and a run of DemoSection blocks. Each block pairs a live SbBreadcrumb example with
 * two snippet strings that are shown as source text. The item lists in the fields feed the live
 * examples, while the constants in the Source Codes region hold the displayed text, and nothing
 * ties one to the other, so editing a list does not change its snippet. Small helpers build a
 * section, a breadcrumb, a labelled separator example and a breadcrumb card, and the page closes
 * with a DocViewer for SbBreadcrumb.
 */
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Navigation;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// Page component routed at this address. It builds all of its output in BuildRenderTree, so there
/// is no markup file to edit.
/// </summary>
[Route("/demo/velnenix/breadcrumb")]
public class BreadcrumbPage : ComponentBase
{
    /// <summary>
    /// Filled by dependency injection before the first render. Page titles, headings and section
    /// titles come through it, while breadcrumb labels and card texts are literal strings.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Trail used by the basic section and again by all three separator examples, so the separator
    /// examples differ only in their separator. The list is created once per page instance and
    /// passed by reference as Items on every render, so changing it changes all four breadcrumbs.
    /// The last item is built without a second argument, unlike the others.
    /// </summary>
    private List<SbBreadcrumbItem> _basicItems = new()
    {
        new SbBreadcrumbItem("Home", "/"),
        new SbBreadcrumbItem("Products", "/products"),
        new SbBreadcrumbItem("Electronics")
    };

    private List<SbBreadcrumbItem> _homeItems = new()
    {
        new SbBreadcrumbItem("Home", "/"),
        new SbBreadcrumbItem("Library", "/library"),
        new SbBreadcrumbItem("Data", "/library/data"),
        new SbBreadcrumbItem("Bootstrap")
    };

    /// <summary>
    /// Six levels, where each path extends the one before it, e.g. /categories then
    /// /categories/electronics, ending in an item without a path.
    /// </summary>
    private List<SbBreadcrumbItem> _deepItems = new()
    {
        new SbBreadcrumbItem("Home", "/"),
        new SbBreadcrumbItem("Categories", "/categories"),
        new SbBreadcrumbItem("Electronics", "/categories/electronics"),
        new SbBreadcrumbItem("Computers", "/categories/electronics/computers"),
        new SbBreadcrumbItem("Laptops", "/categories/electronics/computers/laptops"),
        new SbBreadcrumbItem("Gaming Laptops")
    };

    private List<SbBreadcrumbItem> _ecommerceItems = new()
    {
        new SbBreadcrumbItem("Home", "/"),
        new SbBreadcrumbItem("Electronics", "/electronics"),
        new SbBreadcrumbItem("Computer Accessories", "/electronics/accessories"),
        new SbBreadcrumbItem("Mice", "/electronics/accessories/mice"),
        new SbBreadcrumbItem("Wireless Mouse")
    };

    /// <summary>
    /// Unlike the other trails, this one starts at /docs rather than /.
    /// </summary>
    private List<SbBreadcrumbItem> _docsItems = new()
    {
        new SbBreadcrumbItem("Docs", "/docs"),
        new SbBreadcrumbItem("Components", "/docs/components"),
        new SbBreadcrumbItem("Actions", "/docs/components/actions"),
        new SbBreadcrumbItem("Button")
    };

    private List<SbBreadcrumbItem> _adminItems = new()
    {
        new SbBreadcrumbItem("Dashboard", "/admin"),
        new SbBreadcrumbItem("Users", "/admin/users"),
        new SbBreadcrumbItem("User List", "/admin/users/list"),
        new SbBreadcrumbItem("Edit User")
    };

    /// <summary>
    /// Every item is built with a label only; the "without links" section shows this list.
    /// </summary>
    private List<SbBreadcrumbItem> _noLinksItems = new()
    {
        new SbBreadcrumbItem("Level 1"),
        new SbBreadcrumbItem("Level 2"),
        new SbBreadcrumbItem("Level 3"),
        new SbBreadcrumbItem("Current Page")
    };

    /// <summary>
    /// Sequence numbers are literal constants so the renderer can match frames between renders.
    /// Each nested RenderFragment gets its own builder, so numbering inside a lambda is separate
    /// from the outer builder's.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // Joins the two localized strings with " - ", e.g. keys resolving to "A" and "B" give the
        // title "A - B".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:Breadcrumb"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(b => b.AddContent(9, L["Menu:Demo:Breadcrumb"].Value)));
            layout.CloseComponent();

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(b => b.AddContent(14, L["Demo:BreadcrumbDescription"].Value)));
            layout.CloseComponent();

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();

            // The lambda becomes the section's ExampleContent fragment and runs only when
            // DemoSection renders it, not during this call. The markup snippet goes in as
            // SourceCode and the field snippet as RelatedCode.
            RenderSection(layout, L["Demo:BreadcrumbBasic"].Value, basicCode, basicCodeBehind,
                b => RenderBreadcrumb(b, _basicItems, null));

            RenderSection(layout, L["Demo:BreadcrumbWithHomeLink"].Value, homeCode, homeCodeBehind,
                b => RenderBreadcrumb(b, _homeItems, null));

            RenderSection(layout, L["Demo:BreadcrumbDeepNavigation"].Value, deepCode, deepCodeBehind,
                b => RenderBreadcrumb(b, _deepItems, null));

            // Stacks three labelled breadcrumbs with a Gap of 4, each built from _basicItems with
            // a different separator.
            RenderSection(layout, L["Demo:BreadcrumbCustomSeparator"].Value, separatorCode, separatorCodeBehind, b =>
            {
                b.OpenComponent<SbStack>(47);
                b.AddComponentParameter(48, "Gap", 4);
                b.AddAttribute(49, "ChildContent", (RenderFragment)(stack =>
                {
                    RenderSeparatorExample(stack, L["Demo:BreadcrumbSeparatorArrow"].Value, "→");
                    RenderSeparatorExample(stack, L["Demo:BreadcrumbSeparatorChevron"].Value, "›");
                    RenderSeparatorExample(stack, L["Demo:BreadcrumbSeparatorPipe"].Value, "|");
                }));
                b.CloseComponent();
            });

            // Built inline rather than with RenderPageCard, which would give a level 2 heading and
            // muted text; here the heading is level 3 and the text uses the default color.
            RenderSection(layout, L["Demo:BreadcrumbEcommerce"].Value, ecommerceCode, ecommerceCodeBehind, b =>
            {
                b.OpenComponent<SbStack>(91);
                b.AddComponentParameter(92, "Gap", 4);
                b.AddAttribute(93, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbCard>(94);
                    stack.AddAttribute(95, "ChildContent", (RenderFragment)(card =>
                    {
                        RenderBreadcrumb(card, _ecommerceItems, null);

                        card.OpenComponent<SbDivider>(99);
                        card.CloseComponent();

                        card.OpenComponent<SbHeading>(101);
                        card.AddComponentParameter(102, "Level", 3);
                        card.AddAttribute(103, "ChildContent", (RenderFragment)(h => h.AddContent(104, "Wireless Mouse")));
                        card.CloseComponent();

                        card.OpenComponent<SbText>(106);
                        card.AddAttribute(107, "ChildContent", (RenderFragment)(t => t.AddContent(108, "Ergonomic wireless mouse with precision tracking.")));
                        card.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                b.CloseComponent();
            });

            // The docs and admin sections share RenderPageCard and differ only in the trail,
            // heading and description passed in.
            RenderSection(layout, L["Demo:BreadcrumbDocumentation"].Value, docsCode, docsCodeBehind,
                b => RenderPageCard(b, _docsItems, "Button Component", "Interactive button component with multiple variants and sizes."));

            RenderSection(layout, L["Demo:BreadcrumbAdminPanel"].Value, adminCode, adminCodeBehind,
                b => RenderPageCard(b, _adminItems, "Edit User Profile", "Modify user information and settings."));

            RenderSection(layout, L["Demo:BreadcrumbWithoutLinks"].Value, noLinksCode, noLinksCodeBehind,
                b => RenderBreadcrumb(b, _noLinksItems, null));

            // Trailing divider, then the documentation viewer for the component, looked up by the
            // name "SbBreadcrumb".
            layout.OpenComponent<SbDivider>(162);
            layout.CloseComponent();

            layout.OpenComponent<DocViewer>(164);
            layout.AddComponentParameter(165, "DocName", "SbBreadcrumb");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Static helper that adds one DemoSection to the given builder. Its sequence numbers start at
    /// 0 on every call because each call site produces the same frame shape.
    /// </summary>
    private static void RenderSection(RenderTreeBuilder builder, string title, string sourceCode, string relatedCode, RenderFragment exampleContent)
    {
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        builder.AddComponentParameter(3, "RelatedCode", relatedCode);
        builder.AddAttribute(4, "ExampleContent", exampleContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// A null separator leaves the Separator parameter unset, so SbBreadcrumb keeps its own value.
    /// Every caller except RenderSeparatorExample passes null.
    /// </summary>
    private static void RenderBreadcrumb(RenderTreeBuilder builder, List<SbBreadcrumbItem> items, string? separator)
    {
        builder.OpenComponent<SbBreadcrumb>(0);
        builder.AddComponentParameter(1, "Items", items);
        if (separator != null)
        {
            builder.AddComponentParameter(2, "Separator", separator);
        }
        builder.CloseComponent();
    }

    /// <summary>
    /// Instance method because it reads _basicItems. The label and its breadcrumb share one div, so
    /// each example is a single child of the enclosing stack.
    /// </summary>
    private void RenderSeparatorExample(RenderTreeBuilder builder, string label, string separator)
    {
        builder.OpenElement(0, "div");
        builder.OpenComponent<SbText>(1);
        builder.AddComponentParameter(2, "Size", (SbSize?)SbSize.Small);
        builder.AddComponentParameter(3, "Color", SbColor.Muted);
        // Inline margin separates the small muted label from the breadcrumb beneath it, using a
        // spacing custom property.
        builder.AddComponentParameter(4, "Style", "margin-bottom: var(--sb-space-2);");
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(t => t.AddContent(6, label)));
        builder.CloseComponent();
        RenderBreadcrumb(builder, _basicItems, separator);
        builder.CloseElement();
    }

    /// <summary>
    /// Card with a breadcrumb, a divider, a level 2 heading and a muted description, in that order.
    /// The items list is passed through to RenderBreadcrumb unchanged, with no separator.
    /// </summary>
    private static void RenderPageCard(RenderTreeBuilder builder, List<SbBreadcrumbItem> items, string heading, string description)
    {
        builder.OpenComponent<SbCard>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(card =>
        {
            RenderBreadcrumb(card, items, null);

            card.OpenComponent<SbDivider>(2);
            card.CloseComponent();

            card.OpenComponent<SbHeading>(3);
            card.AddComponentParameter(4, "Level", 2);
            card.AddAttribute(5, "ChildContent", (RenderFragment)(h => h.AddContent(6, heading)));
            card.CloseComponent();

            card.OpenComponent<SbText>(7);
            card.AddComponentParameter(8, "Color", SbColor.Muted);
            card.AddAttribute(9, "ChildContent", (RenderFragment)(t => t.AddContent(10, description)));
            card.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #region Source Codes

    /// <summary>
    /// The constants below are only text for DemoSection to display and are never compiled. The raw
    /// string literals drop leading whitespace up to the column of the closing quotes, so each
    /// snippet starts flush left.
    /// </summary>
    private const string basicCodeBehind = """
        private List<SbBreadcrumbItem> _basicItems = new()
        {
            new SbBreadcrumbItem("Home", "/"),
            new SbBreadcrumbItem("Products", "/products"),
            new SbBreadcrumbItem("Electronics")
        };
        """;

    private const string basicCode = """
        <SbBreadcrumb Items="@_basicItems" />
        """;

    private const string homeCodeBehind = """
        private List<SbBreadcrumbItem> _homeItems = new()
        {
            new SbBreadcrumbItem("Home", "/"),
            new SbBreadcrumbItem("Library", "/library"),
            new SbBreadcrumbItem("Data", "/library/data"),
            new SbBreadcrumbItem("Bootstrap")
        };
        """;

    private const string homeCode = """
        <SbBreadcrumb Items="@_homeItems" />
        """;

    private const string deepCodeBehind = """
        private List<SbBreadcrumbItem> _deepItems = new()
        {
            new SbBreadcrumbItem("Home", "/"),
            new SbBreadcrumbItem("Categories", "/categories"),
            new SbBreadcrumbItem("Electronics", "/categories/electronics"),
            new SbBreadcrumbItem("Computers", "/categories/electronics/computers"),
            new SbBreadcrumbItem("Laptops", "/categories/electronics/computers/laptops"),
            new SbBreadcrumbItem("Gaming Laptops")
        };
        """;

    private const string deepCode = """
        <SbBreadcrumb Items="@_deepItems" />
        """;

    /// <summary>
    /// The snippet names its list _items and ends it with "Current", while the live separator
    /// examples render _basicItems.
    /// </summary>
    private const string separatorCodeBehind = """
        private List<SbBreadcrumbItem> _items = new()
        {
            new SbBreadcrumbItem("Home", "/"),
            new SbBreadcrumbItem("Products", "/products"),
            new SbBreadcrumbItem("Current")
        };
        """;

    /// <summary>
    /// The HTML comments here are part of the displayed text, labelling each of the three separator
    /// variants.
    /// </summary>
    private const string separatorCode = """
        <!-- Arrow separator -->
        <SbBreadcrumb Items="@_items" Separator="→" />

        <!-- Chevron separator -->
        <SbBreadcrumb Items="@_items" Separator="›" />

        <!-- Pipe separator -->
        <SbBreadcrumb Items="@_items" Separator="|" />
        """;

    private const string ecommerceCodeBehind = """
        private List<SbBreadcrumbItem> _ecommerceItems = new()
        {
            new SbBreadcrumbItem("Home", "/"),
            new SbBreadcrumbItem("Electronics", "/electronics"),
            new SbBreadcrumbItem("Computer Accessories", "/electronics/accessories"),
            new SbBreadcrumbItem("Mice", "/electronics/accessories/mice"),
            new SbBreadcrumbItem("Wireless Mouse")
        };
        """;

    /// <summary>
    /// Shows a placeholder description where the live card renders a full product sentence.
    /// </summary>
    private const string ecommerceCode = """
        <SbCard>
            <SbBreadcrumb Items="@_ecommerceItems" />
            <SbDivider />
            <SbHeading Level="3">Wireless Mouse</SbHeading>
            <SbText>Product description...</SbText>
        </SbCard>
        """;

    private const string docsCodeBehind = """
        private List<SbBreadcrumbItem> _docsItems = new()
        {
            new SbBreadcrumbItem("Docs", "/docs"),
            new SbBreadcrumbItem("Components", "/docs/components"),
            new SbBreadcrumbItem("Actions", "/docs/components/actions"),
            new SbBreadcrumbItem("Button")
        };
        """;

    /// <summary>
    /// The displayed markup lists the breadcrumb, divider and heading; the live card from
    /// RenderPageCard also adds a muted description.
    /// </summary>
    private const string docsCode = """
        <SbCard>
            <SbBreadcrumb Items="@_docsItems" />
            <SbDivider />
            <SbHeading Level="2">Button Component</SbHeading>
        </SbCard>
        """;

    private const string adminCodeBehind = """
        private List<SbBreadcrumbItem> _adminItems = new()
        {
            new SbBreadcrumbItem("Dashboard", "/admin"),
            new SbBreadcrumbItem("Users", "/admin/users"),
            new SbBreadcrumbItem("User List", "/admin/users/list"),
            new SbBreadcrumbItem("Edit User")
        };
        """;

    private const string adminCode = """
        <SbCard>
            <SbBreadcrumb Items="@_adminItems" />
            <SbDivider />
            <SbHeading Level="2">Edit User Profile</SbHeading>
        </SbCard>
        """;

    private const string noLinksCodeBehind = """
        private List<SbBreadcrumbItem> _noLinksItems = new()
        {
            new SbBreadcrumbItem("Level 1"),
            new SbBreadcrumbItem("Level 2"),
            new SbBreadcrumbItem("Level 3"),
            new SbBreadcrumbItem("Current Page")
        };
        """;

    /// <summary>
    /// Pairs with noLinksCodeBehind above, whose items are all built with a label only.
    /// </summary>
    private const string noLinksCode = """
        <SbBreadcrumb Items="@_noLinksItems" />
        """;

    #endregion
}
