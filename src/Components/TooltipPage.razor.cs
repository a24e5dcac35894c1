/*
 * Holds the one tooltip snippet shown as text: an SbTooltip with Content and an Icon, wrapped
 * around an outlined success SbChip that serves as the hover target.
 */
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
    public partial class TooltipPage
    {
        private const string iconCode = @"<SbTooltip Content=""Tooltip with icon"" Icon=""InfoIcon"">
    <SbChip Label=""Hover me"" Color=""SbColor.Success"" Variant=""SbVariant.Outlined"" />
</SbTooltip>";
    }
}
