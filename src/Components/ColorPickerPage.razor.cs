/*
 * Holds state and sample source text for a color picker demo. Five nullable string fields keep
 * picked values, and one array supplies preset colors. Six pairs of constant raw strings carry, as
 * text, a field declaration and matching picker markup for each example.
 */
namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class ColorPickerPage
{
    private string? _selectedColor;
    /// <summary>
    /// Same five hex values as the text in customPresetsCodeBehind; keep both in step when editing.
    /// </summary>
    private string[] _brandColors = new[] { "#1a73e8", "#4285f4", "#34a853", "#fbbc04", "#ea4335" };
    private string? _brandColor;
    private string? _customColor;
    private string? _overlayColor;
    private string? _themeColor;

    /// <summary>
    /// Raw string literals drop the indentation of their closing quotes, so the snippet text starts
    /// at column zero.
    /// </summary>
    private const string basicCodeBehind = """
        private string? _selectedColor;
        """;

    private const string basicCode = """
        <SbColorPicker @bind-Value="_selectedColor" Label="Primary Color" />
        """;

    private const string customPresetsCodeBehind = """
        private string? _brandColor;

        private string[] _brandColors = new[] 
        {
            "#1a73e8", "#4285f4", "#34a853", "#fbbc04", "#ea4335"
        };
        """;

    private const string customPresetsCode = """
        <SbColorPicker @bind-Value="_brandColor" 
                        Label="Brand Color"
                        Presets="@_brandColors" />
        """;

    private const string noPresetsCodeBehind = """
        private string? _customColor;
        """;

    private const string noPresetsCode = """
        <SbColorPicker @bind-Value="_customColor" 
                        Label="Custom Color"
                        ShowPresets="false" />
        """;

    private const string withOpacityCodeBehind = """
        private string? _overlayColor;
        """;

    private const string withOpacityCode = """
        <SbColorPicker @bind-Value="_overlayColor" 
                        Label="Overlay Color"
                        ShowOpacity="true" />
        """;

    private const string requiredCodeBehind = """
        private string? _themeColor;
        """;

    private const string requiredCode = """
        <SbColorPicker @bind-Value="_themeColor" 
                        Label="Theme Color"
                        Required="true"
                        Clearable="false" />
        """;

    private const string disabledCodeBehind = """
        // Fixed value for disabled demo; no binding needed
        """;

    private const string disabledCode = """
        <SbColorPicker Value="#3b82f6" 
                        Label="Locked Color"
                        Disabled="true" />
        """;
}
