/*
 * Supplies the localizer and a set of Razor markup snippets, stored as compile-time string
 * constants, for a page demonstrating the spacer component. The class is partial, so these private
 * members are shared with every other declaration of the same class.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// Demo page for SbSpacer component
/// </summary>
public partial class SpacerPage : ComponentBase
{
    /// <summary>
    /// The framework sets this property after construction, so it is not usable in a constructor.
    /// The default! initializer only silences the nullable warning.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Raw string literals strip the indentation of the closing quotes, so each snippet's text
    /// starts at column zero.
    /// </summary>
    private const string basicCode = """
        <SbHeading Level="2">Title</SbHeading>
        <SbSpacer />
        <SbText>Some content with default spacing above.</SbText>
        """;

    /// <summary>
    /// The pixel gaps in the divs are literal text, not computed from the enum values.
    /// </summary>
    private const string sizesCode = """
        <div>Content 1</div>
        <SbSpacer Size="SbSpacerSize.ExtraSmall" />
        <div>Content 2 (4px gap)</div>

        <SbSpacer Size="SbSpacerSize.Small" />
        <div>Content 3 (8px gap)</div>

        <SbSpacer Size="SbSpacerSize.Large" />
        <div>Content 4 (24px gap)</div>

        <SbSpacer Size="SbSpacerSize.ExtraLarge" />
        <div>Content 5 (32px gap)</div>
        """;

    private const string customHeightCode = """
        <SbCard>First Card</SbCard>
        <SbSpacer Height="3rem" />
        <SbCard>Second Card with custom 3rem gap</SbCard>
        """;

    private const string horizontalCode = """
        <SbStack Direction="SbStackDirection.Row">
            <SbButton>Button 1</SbButton>
            <SbSpacer Width="2rem" />
            <SbButton>Button 2</SbButton>
        </SbStack>
        """;

    /// <summary>
    /// The row is given full width so that free space exists beside the growing spacer.
    /// </summary>
    private const string growCode = """
        <SbStack Direction="SbStackDirection.Row" Style="width: 100%;">
            <SbText>Left Content</SbText>
            <SbSpacer Grow="true" />
            <SbButton>Right Button</SbButton>
        </SbStack>
        """;

    private const string dividersCode = """
        <SbStack Gap="2">
            <SbHeading Level="2">Section 1</SbHeading>
            <SbText>Content for section 1...</SbText>

            <SbSpacer Size="SbSpacerSize.Large" />

            <SbHeading Level="2">Section 2</SbHeading>
            <SbText>Content for section 2...</SbText>

            <SbSpacer Size="SbSpacerSize.Large" />

            <SbHeading Level="2">Section 3</SbHeading>
            <SbText>Content for section 3...</SbText>
        </SbStack>
        """;

    /// <summary>
    /// min-height: 100vh makes the stack at least as tall as the viewport.
    /// </summary>
    private const string footerCode = """
        <SbStack Style="min-height: 100vh;">
            <header>Header</header>
            <main>Main Content</main>
            <SbSpacer Grow="true" />
            <footer>Footer pushed to bottom</footer>
        </SbStack>
        """;
}
