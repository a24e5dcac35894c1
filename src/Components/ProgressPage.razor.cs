using ValdeRa.VelneNix.Components;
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
    public partial class ProgressPage
    {
        /// <summary>
        /// The constants below are display text for the markup part of this partial class. Doubled
        /// quotes inside @"" verbatim strings render as single quotes.
        /// </summary>
        /// <summary>
        /// All four bars share Value 60, so only the colour differs between them.
        /// </summary>
        private const string barColorsCode = @"<SbLinearProgress Value=""60"" Color=""SbColor.Primary"" />
<SbLinearProgress Value=""60"" Color=""SbColor.Success"" />
<SbLinearProgress Value=""60"" Color=""SbColor.Warning"" />
<SbLinearProgress Value=""60"" Color=""SbColor.Error"" />";

        private const string barRoundedCode = @"<SbLinearProgress Value=""75"" Rounded=""false"" />
<SbLinearProgress Value=""75"" Rounded=""true"" />";

        /// <summary>
        /// The same 75 value at each size isolates the size difference.
        /// </summary>
        private const string circularSizesCode = @"<SbCircularProgress Value=""75"" Size=""SbSize.Sm"" />
<SbCircularProgress Value=""75"" Size=""SbSize.Md"" />
<SbCircularProgress Value=""75"" Size=""SbSize.Lg"" />";

        private const string circularColorsCode = @"<SbCircularProgress Value=""45"" Color=""SbColor.Primary"" />
<SbCircularProgress Value=""45"" Color=""SbColor.Success"" />
<SbCircularProgress Value=""45"" Color=""SbColor.Warning"" />
<SbCircularProgress Value=""45"" Color=""SbColor.Error"" />";

    }
}
