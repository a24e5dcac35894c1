/*
 * Localizer and three snippets for the tabs demo at /demo/velnenix/tabs, rendered by the other
 * part of this partial class.
 */
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    [Route("/demo/velnenix/tabs")]
    public partial class TabsPage
    {
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        private const string basicCode = @"<SbTabs @bind-ActiveTab=""TabBasic"">
    <SbTabsNavigator Items=""items"" />
    <SbTabPanels>
        <SbTabPanel @key=""@TabBasic"" Id=""@TabBasic"">
            <SbTabPanelContent>
                Content 1
            </SbTabPanelContent>
        </SbTabPanel>
        <SbTabPanel @key=""@(TabBasic + ""2"")"" Id=""@(TabBasic + ""2"")"">
            <SbTabPanelContent>
                Content 2
            </SbTabPanelContent>
        </SbTabPanel>
        <SbTabPanel @key=""@(TabBasic + ""3"")"" Id=""@(TabBasic + ""3"")"">
            <SbTabPanelContent>
                Content 3
            </SbTabPanelContent>
        </SbTabPanel>
    </SbTabPanels>
</SbTabs>";

        /// <summary>
        /// The sizes and orientation snippets reuse one items list in a bare SbTabsNavigator with
        /// no panels.
        /// </summary>
        private const string sizesCode = @"<SbTabs Size=""SbSize.Sm""><SbTabsNavigator Items=""items"" /></SbTabs>
<SbTabs Size=""SbSize.Md""><SbTabsNavigator Items=""items"" /></SbTabs>";

        private const string orientationCode = @"<SbTabs Orientation=""SbTabsOrientations.Horizontal""><SbTabsNavigator Items=""items"" /></SbTabs>
<SbTabs Orientation=""SbTabsOrientations.Vertical""><SbTabsNavigator Items=""items"" /></SbTabs>";
    }
}
