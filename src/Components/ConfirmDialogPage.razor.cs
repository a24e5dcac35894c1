/*
 * Code-behind for a demo page that shows each confirm-dialog variant next to sample source text.
 * It holds one dialog reference per variant, the latest answers from two of them, and constant
 * strings that are displayed as code samples rather than run. The basic and danger handlers await
 * ShowAsync and store the answer. The other handlers call Show and keep no result.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Overlays;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class ConfirmDialogPage : ComponentBase
{
    /// <summary>
    /// Dependency injection sets this before use, so the null! default only silences the nullable
    /// warning.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// These fields stay null until the dialog instances are assigned. The async handlers below use
    /// ! and throw if the field is still null. The Show handlers use ?. and do nothing in that
    /// case.
    /// </summary>
    private SbConfirmDialog? _basicDialog;
    private SbConfirmDialog? _dangerDialog;
    private SbConfirmDialog? _warningDialog;
    private SbConfirmDialog? _infoDialog;
    private SbConfirmDialog? _customDialog;
    private SbConfirmDialog? _noCancelDialog;
    private SbConfirmDialog? _preventCloseDialog;
    /// <summary>
    /// Null means the dialog has not yet returned an answer through its handler. After that, each
    /// field holds the latest ShowAsync result.
    /// </summary>
    private bool? _basicResult;
    private bool? _dangerResult;

    /// <summary>
    /// Raw string literals drop the indentation that comes before the closing quotes, so the
    /// displayed sample starts at column zero.
    /// </summary>
    private const string basicCodeBehind = """
        private SbConfirmDialog? _basicDialog;
        private bool? _basicResult;

        private async Task ShowBasicDialog()
        {
            _basicResult = await _basicDialog!.ShowAsync();
        }
        """;

    private const string basicCode = """
        <SbButton OnClick="ShowBasicDialog">Show Dialog</SbButton>

        <SbConfirmDialog @ref="_basicDialog"
                       Title="Confirm Action"
                       Message="Are you sure?" />
        """;
    /// <summary>
    /// This sample puts the answer in a local variable, while ShowDangerDialog below stores it in
    /// _dangerResult.
    /// </summary>
    private const string dangerCodeBehind = """
        private SbConfirmDialog? _dangerDialog;

        private async Task ShowDangerDialog()
        {
            var result = await _dangerDialog!.ShowAsync();
        }
        """;

    private const string dangerCode = """
        <SbButton Color="SbColor.Danger" OnClick="ShowDangerDialog">Delete</SbButton>

        <SbConfirmDialog @ref="_dangerDialog"
                       Title="Delete Item"
                       Message="This action cannot be undone."
                       Variant="SbConfirmDialogVariant.Danger"
                       ConfirmText="Delete" />
        """;
    /// <summary>
    /// The sample matches ShowWarningDialog below: a call to Show with no result to read.
    /// </summary>
    private const string warningCodeBehind = """
        private SbConfirmDialog? _warningDialog;

        private void ShowWarningDialog() => _warningDialog?.Show();
        """;

    private const string warningCode = """
        <SbConfirmDialog @ref="_warningDialog"
                       Title="Unsaved Changes"
                       Message="You have unsaved changes."
                       Variant="SbConfirmDialogVariant.Warning"
                       ConfirmText="Save & Leave" />
        """;
    private const string infoCodeBehind = """
        private SbConfirmDialog? _infoDialog;
        """;

    private const string infoCode = """
        <SbConfirmDialog @ref="_infoDialog"
                       Title="Information"
                       Message="Would you like notifications?"
                       Variant="SbConfirmDialogVariant.Info" />
        """;
    private const string customCodeBehind = """
        private SbConfirmDialog? _customDialog;
        """;

    /// <summary>
    /// This sample gives the dialog child content instead of a Message.
    /// </summary>
    private const string customCode = """
        <SbConfirmDialog @ref="_customDialog"
                       Title="Terms and Conditions"
                       ConfirmText="I Accept">
            <ul>
                <li>You must be 18 years or older</li>
                <li>Data will be stored securely</li>
            </ul>
            <SbCheckbox Label="I agree" />
        </SbConfirmDialog>
        """;
    private const string noCancelCodeBehind = """
        private SbConfirmDialog? _noCancelDialog;
        """;

    private const string noCancelCode = """
        <SbConfirmDialog @ref="_noCancelDialog"
                       Title="Important Notice"
                       Message="Your session will expire soon."
                       ConfirmText="I Understand"
                       ShowCancelButton="false" />
        """;
    private const string preventCloseCodeBehind = """
        private SbConfirmDialog? _preventCloseDialog;
        """;

    private const string preventCloseCode = """
        <SbConfirmDialog @ref="_preventCloseDialog"
                       Title="Required Action"
                       Message="You must make a selection."
                       CloseOnOverlayClick="false" />
        """;

    /// <summary>
    /// The await lasts until the dialog returns an answer. Any UI that reads _basicResult only sees
    /// the new value after this line assigns it.
    /// </summary>
    private async Task ShowBasicDialog()
    {
        _basicResult = await _basicDialog!.ShowAsync();
    }

    private async Task ShowDangerDialog()
    {
        _dangerResult = await _dangerDialog!.ShowAsync();
    }

    /// <summary>
    /// This call does not wait for the dialog and keeps no outcome. If the field is null, ?. skips
    /// the call.
    /// </summary>
    private void ShowWarningDialog() => _warningDialog?.Show();

    private void ShowInfoDialog() => _infoDialog?.Show();

    private void ShowCustomDialog() => _customDialog?.Show();

    private void ShowNoCancelDialog() => _noCancelDialog?.Show();

    private void ShowPreventCloseDialog() => _preventCloseDialog?.Show();
}
