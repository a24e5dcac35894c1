/*
 * Code-behind state for a menu demo page. It holds an injected localizer, a separate open flag for
 * each demo menu, a string for the last chosen action, and constant Razor snippets that are kept
 * as display text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Overlays;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class MenuPage : ComponentBase
{
    /// <summary>
    /// The framework sets this after construction; `null!` only silences the nullable warning, so
    /// it must not be read in the constructor.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;
    /// <summary>
    /// One flag per demo keeps each menu's open state independent; all start false, meaning closed.
    /// </summary>
    private bool _basicOpen;
    private bool _iconsOpen;
    private bool _shortcutsOpen;
    private bool _disabledOpen;
    private bool _topOpen;
    private bool _bottomOpen;
    private bool _endOpen;
    /// <summary>
    /// Starts empty rather than null, so it can be shown or compared without null checks.
    /// </summary>
    private string _action = string.Empty;

    /// <summary>
    /// In verbatim strings a doubled quote yields one quote, so this text reads as the literal
    /// markup.
    /// </summary>
    private const string basicCode = @"<SbMenu @bind-Open=""_open"">
    <AnchorContent>
        <SbButton OnClick=""@(() => _open = !_open)"">Open Menu</SbButton>
    </AnchorContent>
    <ChildContent>
        <SbMenuItem Text=""New File"" />
        <SbMenuItem Text=""Open"" />
        <SbMenuItem Text=""Save"" />
    </ChildContent>
</SbMenu>";

    private const string iconsCode = @"<SbMenu @bind-Open=""_open"">
    <ChildContent>
        <SbMenuItem Text=""Edit"">
            <Icon><SbIcon Name=""edit"" /></Icon>
        </SbMenuItem>
    </ChildContent>
</SbMenu>";

    private const string shortcutsCode = @"<SbMenuItem Text=""Save"" Shortcut=""Ctrl+S"">
    <Icon><SbIcon Name=""save"" /></Icon>
</SbMenuItem>";

    private const string disabledCode = @"<SbMenuItem Text=""Paste"" Disabled=""true"" />";

    private const string placementCode = @"<SbMenu @bind-Open=""_open"" Placement=""SbPlacement.Top"">
    ...
</SbMenu>";
}
