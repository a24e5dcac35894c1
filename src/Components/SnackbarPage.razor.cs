/*
 * Holds the localizer and four source snippets for the snackbar demo at /demo/velnenix/snackbar.
 * The markup part of this partial class does the rendering. The constants are display text only
 * and are neither parsed nor compiled.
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
    [Route("/demo/velnenix/snackbar")]
    public partial class SnackbarPage
    {
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        /// <summary>
        /// The snippet uses two-way binding on Visible, so a page copying it needs a field named
        /// snackbarVisible to hold the open state.
        /// </summary>
        private const string basicCode = @"<SbSnackbar @bind-Visible=""snackbarVisible"" 
            Message=""This is a snackbar."" 
            Severity=""SbSnackbarSeverity.Info"" />";

        private const string severityCode = @"<SbSnackbar Message=""Info"" Severity=""SbSnackbarSeverity.Info"" />
<SbSnackbar Message=""Success"" Severity=""SbSnackbarSeverity.Success"" />
<SbSnackbar Message=""Warning"" Severity=""SbSnackbarSeverity.Warning"" />
<SbSnackbar Message=""Error"" Severity=""SbSnackbarSeverity.Error"" />";

        /// <summary>
        /// Each Position value is paired with a label: BottomStart with Bottom Left, Bottom with
        /// Center, BottomEnd with Bottom Right.
        /// </summary>
        private const string positionCode = @"<SbSnackbar Message=""Bottom Left"" Position=""SbPosition.BottomStart"" />
<SbSnackbar Message=""Center"" Position=""SbPosition.Bottom"" />
<SbSnackbar Message=""Bottom Right"" Position=""SbPosition.BottomEnd"" />";

        /// <summary>
        /// Undo is placed in the Actions fragment as a small Text-variant button, and the
        /// snackbar's visibility is bound to showActionSnackbar.
        /// </summary>
        private const string actionsCode = @"<SbSnackbar Message=""Profile updated""
            @bind-Visible=""showActionSnackbar"">
    <Actions>
        <SbButton Variant=""SbButtonVariant.Text""
                  Size=""SbSize.Sm""
                  OnClick="""">Undo</SbButton>
    </Actions>
</SbSnackbar>";
    }
}
