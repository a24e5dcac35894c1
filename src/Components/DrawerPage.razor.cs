/*
 * Holds the state and sample text for a drawer demo page: one boolean per demo drawer records
 * whether it is open, and constant raw string literals carry Razor markup and matching code-behind
 * snippets. The flags default to false, so every drawer starts closed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Overlays;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class DrawerPage
{
    private bool _basicOpen;
    private bool _startOpen;
    private bool _endOpen;
    private bool _topOpen;
    private bool _bottomOpen;
    private bool _footerOpen;
    private bool _narrowOpen;
    private bool _wideOpen;

    // Basic example
    private const string basicCodeBehind = """
    private bool _basicOpen = false;
    """;
    /// <summary>
    /// In these raw string literals, the closing quotes' indentation is stripped from every line,
    /// so the snippet text starts at column zero.
    /// </summary>
    private const string basicCode = """
    <SbButton OnClick="@(() => _basicOpen = true)">Open Drawer</SbButton>
    <SbDrawer @bind-Open="_basicOpen" Title="Drawer Title">
        <SbText>Drawer content</SbText>
    </SbDrawer>
    """;

    // Placements example
    private const string placementsCodeBehind = """
    private bool _startOpen, _endOpen, _topOpen, _bottomOpen;
    """;
    private const string placementsCode = """
    <SbDrawer @bind-Open="_startOpen" Placement="SbDrawerPlacement.Start">
        <SbText>Start drawer</SbText>
    </SbDrawer>
    <SbDrawer @bind-Open="_topOpen" Placement="SbDrawerPlacement.Top" Height="300px">
        <SbText>Top drawer</SbText>
    </SbDrawer>
    """;

    // Footer example
    private const string footerCodeBehind = """
    private bool _footerOpen;
    """;
    /// <summary>
    /// In this snippet, the Submit button closes the drawer by setting its bound flag to false.
    /// </summary>
    private const string footerCode = """
    <SbDrawer @bind-Open="_footerOpen" Title="Form">
        <ChildContent><SbTextField Label="Name" /></ChildContent>
        <Footer>
            <SbButton OnClick="@(() => _footerOpen = false)">Submit</SbButton>
        </Footer>
    </SbDrawer>
    """;

    // Custom width example
    private const string widthCodeBehind = """
    private bool _narrowOpen, _wideOpen;
    """;
    private const string widthCode = """
    <SbDrawer @bind-Open="_narrowOpen" Width="250px">
        <SbText>Narrow drawer</SbText>
    </SbDrawer>
    <SbDrawer @bind-Open="_wideOpen" Width="600px">
        <SbText>Wide drawer</SbText>
    </SbDrawer>
    """;

    /// <summary>
    /// These start as empty strings, so they are never null before any input arrives.
    /// </summary>
    private string _formName = "";
    private string _formEmail = "";
    private string _formMessage = "";
}
