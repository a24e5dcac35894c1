/*
 * Holds the code-behind state for a demo page of text fields: a localizer, one string field per
 * demo input, and constant strings of sample markup and field declarations kept as text. Each
 * markup constant binds an SbTextField to one of the fields by name through @bind-Value. Each
 * CodeBehind constant repeats that field's declaration and starting value. Changing a field, its
 * start value or an id means changing the matching constants too, or the shown text stops matching
 * the code.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class TextFieldPage : ComponentBase
{
    /// <summary>
    /// Set by the framework through [Inject] before the component's lifecycle methods run; null!
    /// only silences the nullable warning until then.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Raw string literals strip the closing quotes' indentation from every line, so each
    /// declaration starts at column zero.
    /// </summary>
    private const string BasicInputCodeBehind = """
        private string _name = "";
        """;

    private const string HelperTextCodeBehind = """
        private string _email = "";
        """;

    private const string ErrorCodeBehind = """
        private string _username = "john_doe";
        """;

    private const string PasswordCodeBehind = """
        private string _password = "";
        """;

    private const string ClearableCodeBehind = """
        private string _search = "";
        """;

    /// <summary>
    /// Lines two and three keep four extra spaces, because only the closing quotes' indentation is
    /// removed.
    /// </summary>
    private const string AdornmentsCodeBehind = """
        private string _amount = "";
            private string _website = "";
            private string _searchWithIcon = "";
        """;

    private const string StatesCodeBehind = """
        private string _disabledValue = "Cannot edit";
            private string _readonlyValue = "Read only value";
        """;

    /// <summary>
    /// Starting values equal those in the CodeBehind constants, for example _username begins as
    /// "john_doe" just as ErrorCodeBehind shows.
    /// </summary>
    private string _name = "";
    private string _email = "";
    private string _username = "john_doe";
    private string _password = "";
    private string _search = "";
    private string _amount = "";
    private string _website = "";
    private string _searchWithIcon = "";
    private string _disabledValue = "Cannot edit";
    private string _readonlyValue = "Read only value";

    /// <summary>
    /// In each snippet the SbFormField InputId equals the SbTextField Id, pairing the label with
    /// its input.
    /// </summary>
    private const string BasicInputCode = """
        <SbFormField Label="Name" InputId="name">
            <SbTextField TValue="string" @bind-Value="_name" Id="name" Placeholder="Enter your name" />
        </SbFormField>
        """;

    private const string HelperTextCode = """
        <SbFormField Label="Email" HelperText="We'll never share your email" InputId="email">
            <SbTextField TValue="string" @bind-Value="_email" Id="email" Type="email" Placeholder="name@domain.com" />
        </SbFormField>
        """;

    private const string ErrorCode = """
        <SbFormField Label="Username" ErrorText="Username is already taken" Required="true" InputId="username">
            <SbTextField TValue="string" @bind-Value="_username" Id="username" />
        </SbFormField>
        """;

    private const string PasswordCode = """
        <SbFormField Label="Password" InputId="password">
            <SbTextField TValue="string" @bind-Value="_password" Id="password" Type="password" Placeholder="Enter password" />
        </SbFormField>
        """;

    private const string ClearableCode = """
        <SbFormField Label="Search" InputId="search">
            <SbTextField TValue="string" @bind-Value="_search" Id="search" Placeholder="Search..." Clearable="true" />
        </SbFormField>
        """;

    /// <summary>
    /// The last field uses the id "search-adornment", which keeps it distinct from the "search" id
    /// in ClearableCode.
    /// </summary>
    private const string AdornmentsCode = """
        <SbFormField Label="Amount" InputId="amount">
            <SbTextField TValue="string" @bind-Value="_amount" Id="amount" Placeholder="0.00">
                <StartAdornment>$</StartAdornment>
            </SbTextField>
        </SbFormField>

        <SbFormField Label="Website" InputId="website">
            <SbTextField TValue="string" @bind-Value="_website" Id="website" Placeholder="example.com">
                <StartAdornment>https://</StartAdornment>
            </SbTextField>
        </SbFormField>

        <SbFormField Label="Search" InputId="search-adornment">
            <SbTextField TValue="string" @bind-Value="_searchWithIcon" Id="search-adornment" Placeholder="Search..." Type="search">
                <EndAdornment><SbIcon Name="search" Size="SbSize.Sm" /></EndAdornment>
            </SbTextField>
        </SbFormField>
        """;

    /// <summary>
    /// Both fields start non-empty, matching StatesCodeBehind, with Disabled and ReadOnly set on
    /// their text fields.
    /// </summary>
    private const string StatesCode = """
        <SbFormField Label="Disabled" InputId="disabled-field">
            <SbTextField TValue="string" @bind-Value="_disabledValue" Id="disabled-field" Disabled="true" />
        </SbFormField>

        <SbFormField Label="Read Only" InputId="readonly-field">
            <SbTextField TValue="string" @bind-Value="_readonlyValue" Id="readonly-field" ReadOnly="true" />
        </SbFormField>
        """;
}
