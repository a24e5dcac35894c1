/*
 * Code-behind for a dialog demo page. The boolean fields hold each sample dialog's open state, and
 * the two handlers change that state. The string fields hold Razor markup and C# text that name
 * these same fields and handlers. Changing those strings alters no behaviour.
 */
namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class DialogPage
{
    private bool _basicOpen;
    /// <summary>
    /// One flag per size sample. The sizesDialog snippet shows only the small one, bound through
    /// _smOpen.
    /// </summary>
    private bool _smOpen, _mdOpen, _lgOpen;
    private bool _confirmOpen;
    /// <summary>
    /// Only HandleDelete writes this, and nothing here resets it, so once true it stays true for
    /// the component's lifetime.
    /// </summary>
    private bool _deleted;
    private bool _formOpen;

    private string _userName = "";
    private string _userEmail = "";
    /// <summary>
    /// HandleCreateUser does not reset this, so the checkbox keeps its last value when the form is
    /// reopened.
    /// </summary>
    private bool _sendWelcome = true;

    /// <summary>
    /// These strings are plain text. Their escaped quotes and \n sequences produce the markup
    /// lines, and editing them does not touch the live handlers below.
    /// </summary>
    private string basicDialogCodeBehind = "private bool _basicOpen;";

    private string basicDialog = "<SbButton OnClick=\"@(() => _basicOpen = true)\">Open Dialog</SbButton>\n\n<SbDialog @bind-Open=\"_basicOpen\" Title=\"Basic Dialog\">\n    <ChildContent>\n        <SbText>This is a basic dialog with a title and content.</SbText>\n    </ChildContent>\n    <Footer>\n        <SbButton Variant=\"SbButtonVariant.Ghost\" OnClick=\"@(() => _basicOpen = false)\">Cancel</SbButton>\n        <SbButton OnClick=\"@(() => _basicOpen = false)\">Confirm</SbButton>\n    </Footer>\n</SbDialog>";

    private string sizesDialogCodeBehind = "private bool _smOpen, _mdOpen, _lgOpen;";

    private string sizesDialog = "<SbButton Variant=\"SbButtonVariant.Outline\" OnClick=\"@(() => _smOpen = true)\">Small</SbButton>\n\n<SbDialog @bind-Open=\"_smOpen\" Title=\"Small Dialog\" Size=\"SbDialogSize.Sm\">\n    <SbText>This is a small dialog.</SbText>\n</SbDialog>";

    /// <summary>
    /// The handler shown in this text is the same as HandleDelete below.
    /// </summary>
    private string confirmDialogCodeBehind = "private bool _confirmOpen;\nprivate bool _deleted;\n\nprivate void HandleDelete()\n{\n    _confirmOpen = false;\n    _deleted = true;\n}";

    private string confirmDialog = "<SbButton Color=\"SbColor.Danger\" OnClick=\"@(() => _confirmOpen = true)\">Delete Item</SbButton>\n\n<SbDialog @bind-Open=\"_confirmOpen\" Title=\"Confirm Delete\" Size=\"SbDialogSize.Sm\">\n    <ChildContent>\n        <SbAlert Severity=\"SbAlertSeverity.Warning\">Are you sure?</SbAlert>\n    </ChildContent>\n    <Footer>\n        <SbButton Variant=\"SbButtonVariant.Ghost\" OnClick=\"@(() => _confirmOpen = false)\">Cancel</SbButton>\n        <SbButton Color=\"SbColor.Danger\" OnClick=\"@HandleDelete\">Delete</SbButton>\n    </Footer>\n</SbDialog>";

    private string formDialogCodeBehind = "private bool _formOpen;\nprivate string _userName = \"\", _userEmail = \"\";\nprivate bool _sendWelcome = true;\n\nprivate void HandleCreateUser()\n{\n    _formOpen = false;\n    _userName = \"\"; _userEmail = \"\";\n}";

    private string formDialog = "<SbButton OnClick=\"@(() => _formOpen = true)\">Create New User</SbButton>\n\n<SbDialog @bind-Open=\"_formOpen\" Title=\"Create User\" Size=\"SbDialogSize.Md\">\n    <ChildContent>\n        <SbStack Gap=\"4\">\n            <SbFormField Label=\"Full Name\" Required=\"true\">\n                <SbTextField TValue=\"string\" @bind-Value=\"_userName\" />\n            </SbFormField>\n            <SbFormField Label=\"Email\" Required=\"true\">\n                <SbTextField TValue=\"string\" @bind-Value=\"_userEmail\" />\n            </SbFormField>\n            <SbCheckbox @bind-Value=\"_sendWelcome\" Label=\"Send welcome email\" />\n        </SbStack>\n    </ChildContent>\n    <Footer>\n        <SbButton Variant=\"SbButtonVariant.Ghost\" OnClick=\"@(() => _formOpen = false)\">Cancel</SbButton>\n        <SbButton OnClick=\"@HandleCreateUser\">Create User</SbButton>\n    </Footer>\n</SbDialog>";

    /// <summary>
    /// Closes the confirm dialog and records the deletion. A second call leaves the same state.
    /// </summary>
    private void HandleDelete()
    {
        _confirmOpen = false;
        _deleted = true;
    }

    /// <summary>
    /// Closes the form and empties name and email, so the next opening starts blank. The entered
    /// values are discarded, not stored.
    /// </summary>
    private void HandleCreateUser()
    {
        _formOpen = false;
        _userName = "";
        _userEmail = "";
    }
}
