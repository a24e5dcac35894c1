/*
 * Holds the state and sample text for a page of slider demos: each nullable field is the starting
 * value of one example, and each pair of constant strings carries that example's markup and field
 * declaration as plain text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class SliderPage : ComponentBase
{
    /// <summary>
    /// Blazor fills this injected property before rendering, so the null-forgiving default only
    /// silences the nullable warning.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Each code-behind string repeats its field's declaration word for word, so changing a
    /// starting value means changing the matching string too.
    /// </summary>
    private int? _volume = 50;
    private const string basicCodeBehind = "private int? _volume = 50;";
    private const string basicCode = """
        <SbFormField Label="Volume">
            <SbSlider TNumber="int" @bind-Value="_volume" Min="0" Max="100" />
        </SbFormField>
        """;

    private int? _brightness = 50;
    private const string stepCodeBehind = "private int? _brightness = 50;";
    /// <summary>
    /// With Min 0, Max 100 and Step 10 the slider has eleven stops: 0, 10, up to 100.
    /// </summary>
    private const string stepCode = """
        <SbFormField Label="Brightness">
            <SbSlider TNumber="int" @bind-Value="_brightness" Min="0" Max="100" Step="10" />
        </SbFormField>
        """;

    private decimal? _rating = 2.5m;
    private const string decimalCodeBehind = "private decimal? _rating = 2.5m;";
    /// <summary>
    /// Step 0.5 from 0 to 5 also gives eleven stops, and 2.5 is the sixth.
    /// </summary>
    private const string decimalCode = """
        <SbFormField Label="Rating">
            <SbSlider TNumber="decimal" @bind-Value="_rating" Min="0m" Max="5m" Step="0.5m" />
        </SbFormField>
        """;

    private int? _opacity = 5;
    private const string noValueCodeBehind = "private int? _opacity = 5;";
    private const string noValueCode = """
        <SbFormField Label="Opacity">
            <SbSlider TNumber="int" @bind-Value="_opacity" Min="0" Max="10" ShowValue="false" />
        </SbFormField>
        """;

    private int? _year = 2025;
    private const string customRangeCodeBehind = "private int? _year = 2025;";
    private const string customRangeCode = """
        <SbFormField Label="Year">
            <SbSlider TNumber="int" @bind-Value="_year" Min="2000" Max="2030" />
        </SbFormField>
        """;

    /// <summary>
    /// Value is the literal 75 rather than a binding, so this example has no backing field.
    /// </summary>
    private const string disabledCodeBehind = "// Fixed value for disabled demo; no binding needed";
    private const string disabledCode = """
        <SbFormField Label="Locked Value">
            <SbSlider TNumber="int" Value="75" Min="0" Max="100" Disabled="true" />
        </SbFormField>
        """;
}
