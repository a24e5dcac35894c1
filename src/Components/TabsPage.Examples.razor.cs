/*
 * Builds a tabs demo page in code with RenderTreeBuilder: a page title, then a layout holding a
 * heading, a description, four demo sections and a doc viewer. Each section pairs a sample-code
 * string, shown as source, with a builder method that renders the live example. AddSection,
 * AddTab, CardText and Text wrap repeated markup, and AddSection and AddTab open a region so each
 * call numbers its frames from 0 without colliding. The only mutable state is _activeTab. The
 * controlled example reads it when rendering, and its buttons and the tabs' change callback write
 * it, which re-renders the page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Navigation;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Demo.DemoComponents;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    public partial class TabsPage : ComponentBase
    {
        /// <summary>
        /// Zero-based index of the selected tab in the controlled example, so 0 selects "Tab 1".
        /// The go-to buttons and SbTabs' ActiveIndexChanged callback write it, and
        /// BuildControlledTabs reads it for both the tabs and the caption.
        /// </summary>
        private int _activeTab = 0;

        /// <summary>
        /// Shown only as source text and never parsed, so editing it does not change the live
        /// example; BuildBasicTabs renders different body text.
        /// </summary>
        private string basicTabs = @"<SbTabs>
    <SbTab Label=""Account"">
        <SbCard><SbText>Account settings content.</SbText></SbCard>
    </SbTab>
    <SbTab Label=""Password"">
        <SbCard><SbText>Password settings content.</SbText></SbCard>
    </SbTab>
    <SbTab Label=""Notifications"">
        <SbCard><SbText>Notification preferences.</SbText></SbCard>
    </SbTab>
</SbTabs>";

        /// <summary>
        /// Display text only; the "..." elides the Profile and Settings tabs that BuildIconTabs
        /// actually renders.
        /// </summary>
        private string withIcons = @"<SbTabs>
    <SbTab Label=""Home"">
        <Icon><SbIcon Name=""home"" Size=""SbSize.Sm"" /></Icon>
        <ChildContent>
            <SbCard><SbText>Home content</SbText></SbCard>
        </ChildContent>
    </SbTab>
    ...
</SbTabs>";

        /// <summary>
        /// Passed as RelatedCode so the controlled section also shows the field that the binding in
        /// controlledCode needs.
        /// </summary>
        private string controlledCodeBehind = @"private int _activeTab = 0;";

        private string controlledCode = @"<SbTabs @bind-ActiveIndex=""_activeTab"">
    <SbTab Label=""Tab 1"">...</SbTab>
    <SbTab Label=""Tab 2"">...</SbTab>
    <SbTab Label=""Tab 3"">...</SbTab>
</SbTabs>";

        private string disabledCode = @"<SbTabs>
    <SbTab Label=""Active Tab"">...</SbTab>
    <SbTab Label=""Disabled Tab"" Disabled=""true"">...</SbTab>
    <SbTab Label=""Another Tab"">...</SbTab>
</SbTabs>";

        /// <summary>
        /// Sequence numbers are literals so they stay the same on every render, which Blazor's
        /// diffing relies on. The page body goes in as a method group converted to a
        /// RenderFragment.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", Text(L["Menu:Demo:Tabs"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value));
            builder.CloseComponent();
            builder.AddMarkupContent(2, "\n\n");
            builder.OpenComponent<DemoLayout>(3);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildPageContent);
            builder.CloseComponent();
        }

        /// <summary>
        /// Even sequences hold components or sections and odd ones hold the whitespace between
        /// them. Adding an element in the middle means renumbering the rest or wrapping it in a
        /// region.
        /// </summary>
        private void BuildPageContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SbHeading>(0);
            builder.AddComponentParameter(1, "Level", 1);
            builder.AddAttribute(2, "ChildContent", Text(L["Menu:Demo:Tabs"].Value));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\n    ");
            builder.OpenComponent<SbText>(4);
            builder.AddComponentParameter(5, "Color", SbColor.Muted);
            builder.AddAttribute(6, "ChildContent", Text(L["Demo:TabsDescription"].Value));
            builder.CloseComponent();
            builder.AddMarkupContent(7, "\n\n    ");
            builder.OpenComponent<SbDivider>(8);
            builder.CloseComponent();
            builder.AddMarkupContent(9, "\n\n    ");
            // Only the controlled section passes related code. The others pass null, and
            // AddSection then leaves RelatedCode unset.
            AddSection(builder, 10, L["Demo:TabsBasic"].Value, basicTabs, null, BuildBasicTabs);
            builder.AddMarkupContent(11, "\n\n    ");
            AddSection(builder, 12, L["Demo:TabsWithIcons"].Value, withIcons, null, BuildIconTabs);
            builder.AddMarkupContent(13, "\n\n    ");
            AddSection(builder, 14, L["Demo:TabsControlledTab"].Value, controlledCode, controlledCodeBehind, BuildControlledTabs);
            builder.AddMarkupContent(15, "\n\n    ");
            AddSection(builder, 16, L["Demo:TabsDisabledTab"].Value, disabledCode, null, BuildDisabledTabs);
            builder.AddMarkupContent(17, "\n\n    ");
            builder.OpenComponent<SbDivider>(18);
            builder.CloseComponent();
            builder.AddMarkupContent(19, "\n\n    ");
            builder.OpenComponent<DocViewer>(20);
            builder.AddComponentParameter(21, "DocName", "SbTabs");
            builder.CloseComponent();
        }

        /// <summary>
        /// Static because it uses no instance state. Tabs take sequences 0, 2 and 4 with whitespace
        /// at 1 and 3; each AddTab call opens its own region at that number.
        /// </summary>
        private static void BuildBasicTabs(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SbTabs>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(tabs =>
            {
                AddTab(tabs, 0, "Account", "Account settings content goes here.");
                tabs.AddMarkupContent(1, "\n                ");
                AddTab(tabs, 2, "Password", "Password settings content goes here.");
                tabs.AddMarkupContent(3, "\n                ");
                AddTab(tabs, 4, "Notifications", "Notification preferences content goes here.");
            }));
            builder.CloseComponent();
        }

        private static void BuildIconTabs(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SbTabs>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(tabs =>
            {
                AddTab(tabs, 0, "Home", "Home content", icon: "home");
                tabs.AddMarkupContent(1, "\n                ");
                AddTab(tabs, 2, "Profile", "Profile content", icon: "user");
                tabs.AddMarkupContent(3, "\n                ");
                AddTab(tabs, 4, "Settings", "Settings content", icon: "settings");
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// An instance method because it reads and writes _activeTab. An outer vertical stack holds
        /// a row of buttons, then the tabs, then a caption with the current index.
        /// </summary>
        private void BuildControlledTabs(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SbStack>(0);
            builder.AddComponentParameter(1, "Gap", 3);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<SbStack>(0);
                stack.AddComponentParameter(1, "Direction", SbStackDirection.Row);
                stack.AddComponentParameter(2, "Gap", 2);
                stack.AddAttribute(3, "ChildContent", (RenderFragment)(buttons =>
                {
                    AddGoToTabButton(buttons, 0, 0);
                    buttons.AddMarkupContent(1, "\n                    ");
                    AddGoToTabButton(buttons, 2, 1);
                    buttons.AddMarkupContent(3, "\n                    ");
                    AddGoToTabButton(buttons, 4, 2);
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(4, "\n                ");
                stack.OpenComponent<SbTabs>(5);
                // This binding is written out by hand. The field goes in as ActiveIndex, and
                // ActiveIndexChanged stores the index the user picks, which matches
                // @bind-ActiveIndex in the sample. Because the callback's receiver is this, the
                // page re-renders after it runs, and the caption updates.
                stack.AddComponentParameter(6, "ActiveIndex", _activeTab);
                stack.AddComponentParameter(7, "ActiveIndexChanged", EventCallback.Factory.Create<int>(this, (int value) => _activeTab = value));
                stack.AddAttribute(8, "ChildContent", (RenderFragment)(tabs =>
                {
                    AddTab(tabs, 0, "Tab 1", "Content 1");
                    tabs.AddMarkupContent(1, "\n                    ");
                    AddTab(tabs, 2, "Tab 2", "Content 2");
                    tabs.AddMarkupContent(3, "\n                    ");
                    AddTab(tabs, 4, "Tab 3", "Content 3");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(9, "\n                ");
                stack.OpenComponent<SbText>(10);
                stack.AddComponentParameter(11, "Variant", SbTextVariant.Caption);
                // The format string receives the zero-based index, so selecting the second tab
                // shows 1 even though its button says 2.
                stack.AddAttribute(12, "ChildContent", Text(string.Format(L["Demo:TabsActiveTabIndex"].Value, _activeTab)));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private static void BuildDisabledTabs(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SbTabs>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(tabs =>
            {
                AddTab(tabs, 0, "Active Tab", "This tab is active.");
                tabs.AddMarkupContent(1, "\n                ");
                // Only the middle tab sets disabled: true; the other two use AddTab's default of
                // false.
                AddTab(tabs, 2, "Disabled Tab", "This tab is disabled.", disabled: true);
                tabs.AddMarkupContent(3, "\n                ");
                AddTab(tabs, 4, "Another Tab", "Another active tab.");
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// sequence positions the region in the caller's fragment, and numbering inside it restarts
        /// at 0, so three calls in one fragment don't clash. The lambda captures tabIndex, so each
        /// button keeps its own target.
        /// </summary>
        private void AddGoToTabButton(RenderTreeBuilder builder, int sequence, int tabIndex)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<SbButton>(0);
            builder.AddComponentParameter(1, "Size", SbSize.Sm);
            builder.AddComponentParameter(2, "Variant", SbButtonVariant.Outlined);
            // Setting the field is enough to switch tabs, because the re-render that follows
            // passes the new value as ActiveIndex.
            builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _activeTab = tabIndex));
            // The label shows a one-based number: tabIndex 2 formats as 3. The stored index stays
            // zero-based.
            builder.AddAttribute(4, "ChildContent", Text(string.Format(L["Demo:TabsGoToTab"].Value, tabIndex + 1)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Wraps one DemoSection in a region at sequence so the fixed inner numbers 0 to 4 can be
        /// reused for every section.
        /// </summary>
        private static void AddSection(RenderTreeBuilder builder, int sequence, string title, string sourceCode, string relatedCode, RenderFragment example)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DemoSection>(0);
            builder.AddComponentParameter(1, "Title", title);
            builder.AddComponentParameter(2, "SourceCode", sourceCode);
            // When relatedCode is null, the parameter is left out instead of being passed as null,
            // so DemoSection keeps its own value for it.
            if (relatedCode != null)
            {
                builder.AddComponentParameter(3, "RelatedCode", relatedCode);
            }
            builder.AddAttribute(4, "ExampleContent", example);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// The optional Disabled and Icon frames keep fixed sequences 2 and 3 whether or not they
        /// are emitted. Tabs with and without them therefore line up when diffed, and a missing
        /// frame just leaves a gap.
        /// </summary>
        private static void AddTab(RenderTreeBuilder builder, int sequence, string label, string content, string icon = null, bool disabled = false)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<SbTab>(0);
            builder.AddComponentParameter(1, "Label", label);
            if (disabled)
            {
                builder.AddComponentParameter(2, "Disabled", true);
            }
            if (icon != null)
            {
                // The fragment captures icon and renders a small SbIcon with that name in the
                // tab's Icon slot.
                builder.AddAttribute(3, "Icon", (RenderFragment)(iconBuilder =>
                {
                    iconBuilder.OpenComponent<SbIcon>(0);
                    iconBuilder.AddComponentParameter(1, "Name", icon);
                    iconBuilder.AddComponentParameter(2, "Size", SbSize.Sm);
                    iconBuilder.CloseComponent();
                }));
            }
            // The tab body is always a card that holds the given text.
            builder.AddAttribute(4, "ChildContent", CardText(content));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Returns a fragment instead of rendering right away, so it can be passed as a
        /// ChildContent parameter. The closure captures text until render time.
        /// </summary>
        private static RenderFragment CardText(string text) => builder =>
        {
            builder.OpenComponent<SbCard>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<SbText>(0);
                card.AddAttribute(1, "ChildContent", Text(text));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        };

        /// <summary>
        /// Turns a plain string into a RenderFragment for ChildContent parameters. AddContent
        /// renders it as text, so markup characters in localized strings are encoded, not
        /// interpreted.
        /// </summary>
        private static RenderFragment Text(string text) => builder => builder.AddContent(0, text);
    }
}
