/*
 * Holds the state and sample source text for a radio-button demo page. Four string fields keep
 * each example's current selection, and matching raw string literals carry markup and code-behind
 * text whose bound field names and starting values mirror those fields.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class RadioPage
{
    /// <summary>
    /// Set by the framework through property injection rather than a constructor, so default! only
    /// silences the nullable warning until injection happens.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Each initial value equals one of the Value strings in its sample, for example "option1" is
    /// the first radio in basicCode.
    /// </summary>
    private string selectedOption = "option1";
    private string layoutOption = "left";
    private string planOption = "free";
    /// <summary>
    /// Starts on "enabled" so the selection is not the option marked Disabled="true".
    /// </summary>
    private string disabledOption = "enabled";
    /// <summary>
    /// Raw string literals keep the inner quotes unescaped, and the closing delimiter at column
    /// zero means no indentation is stripped.
    /// </summary>
    private string basicCodeBehind = """
private string selectedOption = "option1";
""";

    private string basicCode = """
<SbRadioGroup @bind-Value="selectedOption">
    <SbRadio Value="option1" Label="Option 1" />
    <SbRadio Value="option2" Label="Option 2" />
    <SbRadio Value="option3" Label="Option 3" />
</SbRadioGroup>
""";

    private string horizontalCode = """
<SbRadioGroup @bind-Value="layoutOption" Orientation="SbOrientation.Horizontal">
    <SbRadio Value="left" Label="Left" />
    <SbRadio Value="center" Label="Center" />
    <SbRadio Value="right" Label="Right" />
</SbRadioGroup>
""";

    private string helperCode = """
<SbRadioGroup @bind-Value="planOption" Label="Select Plan">
    <SbRadio Value="free" Label="Free" HelperText="Basic features" />
    <SbRadio Value="pro" Label="Pro" HelperText="Advanced features" />
    <SbRadio Value="enterprise" Label="Enterprise" HelperText="All features + support" />
</SbRadioGroup>
""";

    private string disabledCode = """
<SbRadioGroup @bind-Value="disabledOption">
    <SbRadio Value="enabled" Label="Enabled" />
    <SbRadio Value="disabled" Label="Disabled" Disabled="true" />
</SbRadioGroup>
""";
}
