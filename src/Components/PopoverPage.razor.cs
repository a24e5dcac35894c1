/*
 * Code-behind for a popover demo page, holding sample markup as constant strings and one boolean
 * open flag per demo popover.
 */
namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class PopoverPage
{
    /// <summary>
    /// In these verbatim strings each doubled quote stands for one quote, so the stored text reads
    /// as ordinary Razor markup.
    /// </summary>
    private const string basicCode = @"<SbPopover @bind-Open=""_open"">
    <AnchorContent>
        <SbButton OnClick=""@(() => _open = !_open)"">Open</SbButton>
    </AnchorContent>
    <ChildContent>
        <SbCard>Content here</SbCard>
    </ChildContent>
</SbPopover>";

    private const string placementCode = @"<SbPopover @bind-Open=""_open"" Placement=""SbPlacement.Top"">
    <AnchorContent>
        <SbButton>Top</SbButton>
    </AnchorContent>
    <ChildContent>
        <SbCard>Top placement</SbCard>
    </ChildContent>
</SbPopover>";

    private const string userCardCode = @"<SbPopover @bind-Open=""_open"" Placement=""SbPlacement.Bottom"">
    <AnchorContent>
        <SbButton>View Profile</SbButton>
    </AnchorContent>
    <ChildContent>
        <SbCard>
            <SbHeading>John Doe</SbHeading>
            <SbText>john@example.com</SbText>
        </SbCard>
    </ChildContent>
</SbPopover>";

    /// <summary>
    /// Each demo has its own flag, and each starts as false, so every popover begins closed.
    /// </summary>
    private bool _basicOpen;
    private bool _topOpen;
    private bool _bottomOpen;
    private bool _startOpen;
    private bool _endOpen;
    private bool _userCardOpen;
}
