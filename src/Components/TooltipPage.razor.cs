using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    [Route("/demo/velnenix/tooltip")]
    public partial class TooltipPage
    {
        /// <summary>
        /// Display-only snippet strings for the tooltip markup.
        /// </summary>
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        private const string basicCode = @"<SbTooltip Content=""This is a tooltip."">
    <SbChip Label=""Hover me"" Variant=""SbVariant.Outlined"" />
</SbTooltip>";

        /// <summary>
        /// Only two of the placements are shown. Each chip's label names its own placement.
        /// </summary>
        private const string placementCode = @"<SbTooltip Content=""Top"" Placement=""SbPlacement.Top"">
    <SbChip Label=""Top"" />
</SbTooltip>
<SbTooltip Content=""Bottom"" Placement=""SbPlacement.Bottom"">
    <SbChip Label=""Bottom"" />
</SbTooltip>";

        /// <summary>
        /// When ContentTemplate is used, the trigger has to go in an explicit ChildContent element.
        /// </summary>
        private const string richCode = @"<SbTooltip>
    <ContentTemplate>
        <SbBlock>
            <SbText Component=""span"" FontWeight=""SbFontWeight.Bold"">Bold</SbText>
            <SbText Component=""span"">Red</SbText>
        </SbBlock>
    </ContentTemplate>
    <ChildContent>
        <SbChip Label=""Hover me"" Color=""SbColor.Error"" Variant=""SbVariant.Outlined"" />
    </ChildContent>
</SbTooltip>";

        /// <summary>
        /// Icon adds an icon beside the plain Content text.
        /// </summary>
        private const string iconCode = @"<SbTooltip Content=""Tooltip with icon"" Icon=""InfoIcon"">
    <SbChip Label=""Hover me"" Color=""SbColor.Success"" Variant=""SbVariant.Outlined"" />
</SbTooltip>";
    }
}
