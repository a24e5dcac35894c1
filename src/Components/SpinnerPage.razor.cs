/*
 * Supplies the localizer and six source snippets for the spinner demo at /demo/velnenix/spinner,
 * whose markup sits in the other part of this partial class. The strings are shown as example
 * code, so nothing checks them against the SbSpinner parameters.
 */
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
    [Route("/demo/velnenix/spinner")]
    public partial class SpinnerPage
    {
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        /// <summary>
        /// No Type is given, so these spinners use whatever type SbSpinner defaults to, and only
        /// Size varies.
        /// </summary>
        private const string sizesCode = @"<SbSpinner Size=""SbSize.Sm"" />
<SbSpinner Size=""SbSize.Md"" />
<SbSpinner Size=""SbSize.Lg"" />";

        private const string colorsCode = @"<SbSpinner Color=""SbColor.Primary"" />
<SbSpinner Color=""SbColor.Secondary"" />
<SbSpinner Color=""SbColor.Success"" />
<SbSpinner Color=""SbColor.Warning"" />
<SbSpinner Color=""SbColor.Error"" />";

        /// <summary>
        /// The Bubbles and Ring snippets each pair one Type with three colours. The Ring set uses
        /// Accent, which the plain colour list does not include.
        /// </summary>
        private const string bubblesCode = @"<SbSpinner Type=""SbSpinnerType.Bubbles"" Color=""SbColor.Primary"" />
<SbSpinner Type=""SbSpinnerType.Bubbles"" Color=""SbColor.Secondary"" />
<SbSpinner Type=""SbSpinnerType.Bubbles"" Color=""SbColor.Success"" />";

        private const string ringCode = @"<SbSpinner Type=""SbSpinnerType.Ring"" Color=""SbColor.Primary"" />
<SbSpinner Type=""SbSpinnerType.Ring"" Color=""SbColor.Secondary"" />
<SbSpinner Type=""SbSpinnerType.Ring"" Color=""SbColor.Accent"" />";

        /// <summary>
        /// Pairs a spinner with a text label in a row. The Class string is passed through unchanged
        /// as utility class names.
        /// </summary>
        private const string inlineCode = @"<SbBlock Class=""flex items-center gap-3"">
    <SbSpinner Type=""SbSpinnerType.Bubbles"" Color=""SbColor.Primary"" />
    <SbText>Loading...</SbText>
</SbBlock>";

        /// <summary>
        /// A 200px-tall column centres a large spinner above its text on both axes.
        /// </summary>
        private const string fullExampleCode = @"<SbDiv Class=""h-[200px] flex flex-col items-center justify-center gap-4"">
    <SbSpinner Type=""SbSpinnerType.Bubbles"" Size=""SbSize.Lg"" Color=""SbColor.Primary"" />
    <SbText>Loading data...</SbText>
</SbDiv>";
    }
}
