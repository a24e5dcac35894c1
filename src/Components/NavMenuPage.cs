/*
 * Renders a routed demo page for a navigation menu component, building the whole tree by hand with
 * RenderTreeBuilder calls instead of markup. BuildRenderTree sets the browser title and hands
 * BuildPageContent to DemoLayout as its child content. BuildPageContent lays out a heading, five
 * example sections through AddSection, an info alert and a documentation viewer. Each section
 * pairs a live example with constant strings of equivalent markup and, for three of them,
 * code-behind. The live examples read the fields _collapsed, _sidebarCollapsed and _currentPage,
 * which click handlers change; since each callback is created with this component as receiver,
 * Blazor re-renders the page afterwards and the examples redraw with the new state.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components.Navigation;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Feedback;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The route attribute makes the component reachable at this path as a page, not only when
/// embedded.
/// </summary>
[Route("/demo/velnenix/nav-menu")] 
public class NavMenuPage : ComponentBase
{
    /// <summary>
    /// The localizer supplies every visible text by resource key; default! only silences the
    /// nullability warning, because injection sets it before the first render.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
    /// <summary>
    /// State of the collapsed example: it drives the button label, the menu's Collapsed parameter
    /// and whether labels are rendered, and is changed by ToggleCollapsed or by the menu's
    /// CollapsedChanged callback.
    /// </summary>
    private bool _collapsed = false;
    /// <summary>
    /// Kept separate from _collapsed so the sidebar example and the collapsed example toggle
    /// independently.
    /// </summary>
    private bool _sidebarCollapsed = false;
    /// <summary>
    /// An item is highlighted only when its text equals this value exactly, by ordinal string
    /// comparison, so it must match an entry of _pages.
    /// </summary>
    private string _currentPage = "Dashboard";
    /// <summary>
    /// The list order here is the display order of the active-state example.
    /// </summary>
    private List<string> _pages = new() { "Dashboard", "Products", "Orders", "Customers", "Reports", "Settings" };
    /// <summary>
    /// Items for the sidebar example; each Href is emitted as a real link target and each Icon as
    /// an SbIcon name.
    /// </summary>
    private List<NavItem> _navItems = new()
    {
        new NavItem { Text = "Dashboard", Icon = "home", Href = "/dashboard" },
        new NavItem { Text = "Analytics", Icon = "bar-chart", Href = "/analytics" },
        new NavItem { Text = "Projects", Icon = "folder", Href = "/projects" },
        new NavItem { Text = "Team", Icon = "users", Href = "/team" },
        new NavItem { Text = "Calendar", Icon = "calendar", Href = "/calendar" },
        new NavItem { Text = "Settings", Icon = "settings", Href = "/settings" }
    };

    /// <summary>
    /// Shared inline styles; the Divided variants add a bottom border and go on every item but the
    /// last, so separators appear only between items.
    /// </summary>
    private const string ListStyle = "list-style: none; padding: 0; margin: 0;";
    private const string DividedLinkItemStyle = "padding: var(--sb-space-2); border-bottom: 1px solid var(--sb-color-border);";
    private const string LastLinkItemStyle = "padding: var(--sb-space-2);";
    private const string LinkStyle = "text-decoration: none; color: inherit;";
    private const string DividedIconItemStyle = "padding: var(--sb-space-3); border-bottom: 1px solid var(--sb-color-border); display: flex; align-items: center; gap: var(--sb-space-2);";
    private const string LastIconItemStyle = "padding: var(--sb-space-3); display: flex; align-items: center; gap: var(--sb-space-2);";

    /// <summary>
    /// Href and text pairs rendered by BuildLinkList for the basic example.
    /// </summary>
    private static readonly (string Href, string Text)[] BasicLinks =
    {
        ("/dashboard", "Dashboard"),
        ("/products", "Products"),
        ("/orders", "Orders"),
        ("/settings", "Settings")
    };

    /// <summary>
    /// Links for the aria-label example, also rendered by BuildLinkList.
    /// </summary>
    private static readonly (string Href, string Text)[] AriaLinks =
    {
        ("/", "Home"),
        ("/about", "About"),
        ("/contact", "Contact")
    };

    /// <summary>
    /// Icon names go to SbIcon; labels are rendered only while the menu is expanded.
    /// </summary>
    private static readonly (string Icon, string Label)[] CollapsedMenuItems =
    {
        ("home", "Home"),
        ("users", "Users"),
        ("file", "Documents"),
        ("settings", "Settings")
    };

    /// <summary>
    /// Display-only snippet handed to DemoSection as SourceCode text; it is never compiled here,
    /// and each doubled quote is the verbatim-string escape for one quote.
    /// </summary>
    private const string basicCode = @"<SbNavMenu>
    <ul>
        <li><a href=""/dashboard"">Dashboard</a></li>
        <li><a href=""/products"">Products</a></li>
        <li><a href=""/orders"">Orders</a></li>
        <li><a href=""/settings"">Settings</a></li>
    </ul>
</SbNavMenu>";

    private const string collapsedCode = @"<SbButton OnClick=""ToggleCollapsed"">
    @(_collapsed ? ""Expand"" : ""Collapse"") Menu
</SbButton>

<SbNavMenu @bind-Collapsed=""_collapsed"">
    <ul>
        <li>
            <SbIcon Name=""home"" Size=""SbSize.Sm"" />
            @if (!_collapsed) { <span>Home</span> }
        </li>
        <li>
            <SbIcon Name=""users"" Size=""SbSize.Sm"" />
            @if (!_collapsed) { <span>Users</span> }
        </li>
    </ul>
</SbNavMenu>";

    /// <summary>
    /// Code-behind snippets like this are passed as RelatedCode and shown beside the markup.
    /// </summary>
    private const string collapsedCodeBehind = @"private bool _collapsed = false;

private void ToggleCollapsed()
{
    _collapsed = !_collapsed;
}";

    /// <summary>
    /// The live counterpart of this snippet is BuildSidebarExample, which adds styling and a toggle
    /// button the snippet does not show.
    /// </summary>
    private const string sidebarCode = @"<div style=""display: flex; height: 400px;"">
    <SbNavMenu @bind-Collapsed=""_sidebarCollapsed"" 
              style=""width: @(_sidebarCollapsed ? ""60px"" : ""200px"")"">
        <ul>
            @foreach (var item in _navItems)
            {
                <li>
                    <a href=""@item.Href"">
                        <SbIcon Name=""@item.Icon"" />
                        @if (!_sidebarCollapsed) { <span>@item.Text</span> }
                    </a>
                </li>
            }
        </ul>
    </SbNavMenu>
    <div>Main Content</div>
</div>";

    private const string sidebarCodeBehind = @"private bool _sidebarCollapsed = false;

private List<NavItem> _navItems = new()
{
    new NavItem { Text = ""Dashboard"", Icon = ""home"", Href = ""/dashboard"" },
    new NavItem { Text = ""Analytics"", Icon = ""bar-chart"", Href = ""/analytics"" }
};

private class NavItem
{
    public string Text { get; set; } = """";
    public string Icon { get; set; } = """";
    public string Href { get; set; } = """";
}";

    private const string activeCode = @"<SbNavMenu>
    <ul>
        @foreach (var page in _pages)
        {
            var isActive = _currentPage == page;
            <li style=""@(isActive ? ""background: primary"" : """")"">
                <a href=""#"" @onclick=""@(() => SetCurrentPage(page))"">@page</a>
            </li>
        }
    </ul>
</SbNavMenu>";

    private const string activeCodeBehind = @"private string _currentPage = ""Dashboard"";
private List<string> _pages = new() { ""Dashboard"", ""Products"", ""Orders"" };

private void SetCurrentPage(string page)
{
    _currentPage = page;
}";

    private const string ariaCode = @"<SbNavMenu AriaLabel=""Main navigation"">
    <ul>
        <li><a href=""/"">Home</a></li>
        <li><a href=""/about"">About</a></li>
        <li><a href=""/contact"">Contact</a></li>
    </ul>
</SbNavMenu>";

    /// <summary>
    /// The sequence numbers are fixed per call site, so the renderer's diff can match frames
    /// between renders; the title joins two localized values with " - ".
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(0, $"{L["Menu:Demo:NavMenu"].Value} - {L["Menu:Demo:VelneNixDemo"].Value}")));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(2);
        // The page body is passed as a method-group RenderFragment, so DemoLayout decides where it
        // appears.
        builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildPageContent);
        builder.CloseComponent();
    }

    private void BuildPageContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(heading => heading.AddContent(0, L["Menu:Demo:NavMenu"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(3);
        builder.AddComponentParameter(4, "Color", SbColor.Muted);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, L["Demo:NavMenuDescription"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(6);
        builder.CloseComponent();

        // Sequences 7 to 11 each open a region inside AddSection; the basic menu has no
        // code-behind, so null leaves RelatedCode unset.
        AddSection(builder, 7, "Demo:BasicNavMenu", basicCode, null, example =>
        {
            example.OpenComponent<SbNavMenu>(0);
            example.AddAttribute(1, "ChildContent", (RenderFragment)(menu => BuildLinkList(menu, BasicLinks)));
            example.CloseComponent();
        });
        AddSection(builder, 8, "Demo:WithCollapsedState", collapsedCode, collapsedCodeBehind, BuildCollapsedExample);
        AddSection(builder, 9, "Demo:SidebarStyle", sidebarCode, sidebarCodeBehind, BuildSidebarExample);
        AddSection(builder, 10, "Demo:WithActiveStates", activeCode, activeCodeBehind, BuildActiveExample);
        // The live menu gets a localized aria label while the snippet shows a fixed literal.
        AddSection(builder, 11, "Demo:CustomAriaLabel", ariaCode, null, example =>
        {
            example.OpenComponent<SbNavMenu>(0);
            example.AddComponentParameter(1, "AriaLabel", L["Demo:MainNavigation"].Value);
            example.AddAttribute(2, "ChildContent", (RenderFragment)(menu => BuildLinkList(menu, AriaLinks)));
            example.CloseComponent();
        });

        builder.OpenComponent<SbDivider>(12);
        builder.CloseComponent();

        // Casting to MarkupString inserts the localized note as raw HTML rather than escaped text,
        // so the resource value may carry tags.
        builder.OpenComponent<SbAlert>(13);
        builder.AddComponentParameter(14, "Severity", SbAlertSeverity.Info);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(alert =>
            alert.AddContent(0, (MarkupString)L["Demo:NavMenuNote"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(16);
        builder.CloseComponent();

        // DocViewer is given the component name as a string and renders its documentation.
        builder.OpenComponent<DocViewer>(17);
        builder.AddComponentParameter(18, "DocName", "SbNavMenu");
        builder.CloseComponent();
    }

    /// <summary>
    /// OpenRegion starts a fresh sequence-number scope, so the inner numbers 0 to 4 can repeat
    /// across calls without clashing while the outer sequence keeps sections apart; when
    /// relatedCode is null the parameter is not set at all, leaving DemoSection's own default.
    /// </summary>
    private void AddSection(RenderTreeBuilder builder, int sequence, string titleKey, string sourceCode, string? relatedCode, RenderFragment example)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", L[titleKey].Value);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        if (relatedCode != null)
        {
            builder.AddComponentParameter(3, "RelatedCode", relatedCode);
        }
        builder.AddAttribute(4, "ExampleContent", example);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Static because it reads only its arguments and constants; an empty array yields an empty ul.
    /// With four links, indices 0 to 2 satisfy index &lt; 3 and get the divided style, index 3 gets
    /// the last style; with one link, 0 &lt; 0 is false, so it is styled as last.
    /// </summary>
    private static void BuildLinkList(RenderTreeBuilder builder, (string Href, string Text)[] links)
    {
        builder.OpenElement(0, "ul");
        builder.AddAttribute(1, "style", ListStyle);
        for (var index = 0; index < links.Length; index++)
        {
            // The same sequence numbers repeat on each loop pass, which Blazor allows; with no
            // keys set, items are matched by position between renders.
            builder.OpenElement(2, "li");
            builder.AddAttribute(3, "style", index < links.Length - 1 ? DividedLinkItemStyle : LastLinkItemStyle);
            builder.OpenElement(4, "a");
            builder.AddAttribute(5, "href", links[index].Href);
            builder.AddAttribute(6, "style", LinkStyle);
            builder.AddContent(7, links[index].Text);
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    private void BuildCollapsedExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<SbButton>(0);
            stack.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleCollapsed));
            stack.AddAttribute(2, "ChildContent", (RenderFragment)(button =>
                button.AddContent(0, _collapsed ? L["Demo:NavMenuExpandMenu"].Value : L["Demo:NavMenuCollapseMenu"].Value)));
            stack.CloseComponent();

            stack.OpenComponent<SbNavMenu>(3);
            stack.AddComponentParameter(4, "Collapsed", _collapsed);
            // Without this callback, a collapse change raised by the menu itself would be lost on
            // the next render, because Collapsed is always re-sent from _collapsed.
            stack.AddComponentParameter(5, "CollapsedChanged", EventCallback.Factory.Create<bool>(this, value => { _collapsed = value; }));
            stack.AddAttribute(6, "ChildContent", (RenderFragment)(menu =>
            {
                menu.OpenElement(0, "ul");
                menu.AddAttribute(1, "style", ListStyle);
                for (var index = 0; index < CollapsedMenuItems.Length; index++)
                {
                    // Deconstructs the tuple into the icon name and label for this row.
                    var (icon, label) = CollapsedMenuItems[index];
                    menu.OpenElement(2, "li");
                    menu.AddAttribute(3, "style", index < CollapsedMenuItems.Length - 1 ? DividedIconItemStyle : LastIconItemStyle);
                    menu.OpenComponent<SbIcon>(4);
                    menu.AddComponentParameter(5, "Name", icon);
                    menu.AddComponentParameter(6, "Size", SbSize.Sm);
                    menu.CloseComponent();
                    // When collapsed, only the icon is emitted; the span is left out of the tree,
                    // not hidden by styling.
                    if (!_collapsed)
                    {
                        menu.OpenElement(7, "span");
                        menu.AddContent(8, label);
                        menu.CloseElement();
                    }
                    menu.CloseElement();
                }
                menu.CloseElement();
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// A flex row with a fixed-width sidebar and a main area that takes the rest of the 400px-high
    /// box.
    /// </summary>
    private void BuildSidebarExample(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "display: flex; height: 400px; border: 1px solid var(--sb-color-border); border-radius: var(--sb-radius-md);");

        builder.OpenElement(2, "div");
        // The wrapper width switches between 60px and 200px with a CSS transition, driven by
        // _sidebarCollapsed through GetSidebarStyle.
        builder.AddAttribute(3, "style", GetSidebarStyle());
        builder.OpenComponent<SbNavMenu>(4);
        builder.AddComponentParameter(5, "Collapsed", _sidebarCollapsed);
        builder.AddComponentParameter(6, "CollapsedChanged", EventCallback.Factory.Create<bool>(this, value => { _sidebarCollapsed = value; }));
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(menu =>
        {
            menu.OpenElement(0, "div");
            menu.AddAttribute(1, "style", "padding: var(--sb-space-2); border-bottom: 1px solid var(--sb-color-border);");
            menu.OpenComponent<SbButton>(2);
            menu.AddComponentParameter(3, "Size", SbSize.Sm);
            menu.AddComponentParameter(4, "Variant", SbButtonVariant.Ghost);
            menu.AddComponentParameter(5, "Style", "padding: 0; width: 28px;");
            // This toggle sits inside the menu and flips _sidebarCollapsed directly; the chevron
            // icon below points right when collapsed and left when expanded.
            menu.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { _sidebarCollapsed = !_sidebarCollapsed; }));
            menu.AddAttribute(7, "StartIcon", (RenderFragment)(icon =>
            {
                icon.OpenComponent<SbIcon>(0);
                icon.AddComponentParameter(1, "Name", _sidebarCollapsed ? "chevron-right" : "chevron-left");
                icon.CloseComponent();
            }));
            menu.CloseComponent();
            menu.CloseElement();

            menu.OpenElement(8, "ul");
            menu.AddAttribute(9, "style", "list-style: none; padding: var(--sb-space-2); margin: 0;");
            foreach (var item in _navItems)
            {
                menu.OpenElement(10, "li");
                menu.AddAttribute(11, "style", "margin-bottom: var(--sb-space-1);");
                menu.OpenElement(12, "a");
                menu.AddAttribute(13, "href", item.Href);
                menu.AddAttribute(14, "style", "display: flex; align-items: center; gap: var(--sb-space-2); padding: var(--sb-space-2); border-radius: var(--sb-radius-sm); text-decoration: none; color: inherit; transition: background 0.2s;");
                // These handlers are plain strings, so they render as ordinary HTML event
                // attributes run by the browser, not Blazor callbacks, and hovering causes no
                // re-render.
                menu.AddAttribute(15, "onmouseover", "this.style.background='var(--sb-color-primary-100)'");
                menu.AddAttribute(16, "onmouseout", "this.style.background='transparent'");
                menu.OpenComponent<SbIcon>(17);
                menu.AddComponentParameter(18, "Name", item.Icon);
                menu.AddComponentParameter(19, "Size", SbSize.Sm);
                menu.CloseComponent();
                // In the collapsed sidebar only the icon of each link remains, which fits the 60px
                // width.
                if (!_sidebarCollapsed)
                {
                    menu.OpenElement(20, "span");
                    menu.AddContent(21, item.Text);
                    menu.CloseElement();
                }
                menu.CloseElement();
                menu.CloseElement();
            }
            menu.CloseElement();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        // The main area's heading and hint text are static apart from localization and do not
        // depend on any state.
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "style", "flex: 1; padding: var(--sb-space-4);");
        builder.OpenComponent<SbHeading>(10);
        builder.AddComponentParameter(11, "Level", 2);
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(heading => heading.AddContent(0, L["Demo:NavMenuMainContentArea"].Value)));
        builder.CloseComponent();
        builder.OpenComponent<SbText>(13);
        builder.AddComponentParameter(14, "Color", SbColor.Muted);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(text => text.AddContent(0, L["Demo:NavMenuSidebarToggleHint"].Value)));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// A label showing the current page above a menu whose clicked item becomes the highlighted
    /// one.
    /// </summary>
    private void BuildActiveExample(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<SbText>(0);
            stack.AddComponentParameter(1, "Size", (SbSize?)SbSize.Sm);
            stack.AddComponentParameter(2, "Color", SbColor.Muted);
            stack.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
                text.AddContent(0, string.Format(L["Demo:NavMenuCurrentLabel"].Value, _currentPage))));
            stack.CloseComponent();

            stack.OpenComponent<SbNavMenu>(4);
            stack.AddAttribute(5, "ChildContent", (RenderFragment)(menu =>
            {
                menu.OpenElement(0, "ul");
                menu.AddAttribute(1, "style", ListStyle);
                // Every item, including the last, gets a bottom border, unlike BuildLinkList.
                foreach (var page in _pages)
                {
                    var isActive = _currentPage == page;
                    menu.OpenElement(2, "li");
                    // Active items get the primary-100 background and semibold weight, others a
                    // transparent background and normal weight; the style string is rebuilt on
                    // each render.
                    menu.AddAttribute(3, "style",
                        "padding: var(--sb-space-2); border-bottom: 1px solid var(--sb-color-border); background: "
                        + (isActive ? "var(--sb-color-primary-100)" : "transparent")
                        + "; font-weight: "
                        + (isActive ? "var(--sb-font-weight-semibold)" : "var(--sb-font-weight-normal)"));
                    menu.OpenElement(4, "a");
                    menu.AddAttribute(5, "href", "#");
                    // foreach gives each pass its own page variable, so every lambda sets its own
                    // page rather than the last one.
                    menu.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetCurrentPage(page)));
                    // Prevents the browser from following href "#", which would otherwise change
                    // the URL fragment on each click.
                    menu.AddEventPreventDefaultAttribute(7, "onclick", true);
                    menu.AddAttribute(8, "style", "text-decoration: none; color: inherit; display: block;");
                    menu.AddContent(9, page);
                    menu.CloseElement();
                    menu.CloseElement();
                }
                menu.CloseElement();
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Called by the collapsed example's button; the re-render that follows redraws the label and
    /// the menu.
    /// </summary>
    private void ToggleCollapsed()
    {
        _collapsed = !_collapsed;
    }

    /// <summary>
    /// Called from the active example's links; the value is stored as given, with no check against
    /// _pages.
    /// </summary>
    private void SetCurrentPage(string page)
    {
        _currentPage = page;
    }

    /// <summary>
    /// For example, when collapsed this returns "width: 60px; ..." and the 0.3s transition animates
    /// the change to and from 200px.
    /// </summary>
    private string GetSidebarStyle()
    {
        var width = _sidebarCollapsed ? "60px" : "200px";
        return $"width: {width}; border-inline-end: 1px solid var(--sb-color-border); transition: width 0.3s; background: var(--sb-color-surface);";
    }

    /// <summary>
    /// Item shape for the sidebar example; properties default to empty strings, so SbIcon and href
    /// never receive null from an unset property.
    /// </summary>
    private class NavItem
    {
        public string Text { get; set; } = "";
        public string Icon { get; set; } = "";
        public string Href { get; set; } = "";
    }
}
