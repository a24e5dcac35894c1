/*
 * Holds the code samples for a card page as raw C# strings, with a localizer that Blazor injects.
 * Each sample is plain text, so it is never compiled or checked as markup. In each raw string
 * literal, the closing quotes set the indent to remove. Here they sit eight spaces in, so eight
 * spaces come off every line and each snippet starts at column zero.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Demo.DemoComponents;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class CardPage
{
    /// <summary>
    /// Blazor's dependency injection sets this after the component is built, so it is still unset
    /// inside a constructor. The `null!` only silences the nullable warning until then.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// The smallest sample: heading and text go straight into the card with no named sections. The
    /// heading sets Level and Size as separate values.
    /// </summary>
    private string basicCard = """
        <SbCard>
            <SbHeading Level="3" Size="5">Card Title</SbHeading>
            <SbText>This is a basic card with some content.</SbText>
        </SbCard>
        """;

    /// <summary>
    /// The card's body is wrapped in an explicit ChildContent tag. Razor needs this once any other
    /// named fragment, here Header and Footer, is given on the same component.
    /// </summary>
    private string headerFooterCard = """
        <SbCard>
            <Header>
                <SbHeading Level="3" Size="5">Featured Article</SbHeading>
            </Header>
            <ChildContent>
                <SbText>Lorem ipsum dolor sit amet...</SbText>
            </ChildContent>
            <Footer>
                <SbStack Direction="SbStackDirection.Row" Gap="2" Justify="SbJustify.End">
                    <SbButton Variant="SbButtonVariant.Ghost">Cancel</SbButton>
                    <SbButton>Read More</SbButton>
                </SbStack>
            </Footer>
        </SbCard>
        """;

    /// <summary>
    /// Setting Href on the card itself is the one thing that sets this sample apart from the basic
    /// one.
    /// </summary>
    private string clickableCard = """
        <SbCard Href="/somewhere">
            <SbHeading Level="3" Size="5">Clickable Card</SbHeading>
            <SbText Color="SbColor.Muted">Click this card to navigate.</SbText>
        </SbCard>
        """;

    /// <summary>
    /// Three cards in a grid with Columns set to 3, so they fill one row.
    /// </summary>
    private string cardGrid = """
        <SbGrid Columns="3" Gap="4">
            <SbCard>
                <SbHeading Level="4" Size="6">Item 1</SbHeading>
                <SbText Color="SbColor.Muted">Description for item 1.</SbText>
            </SbCard>
            <SbCard>
                <SbHeading Level="4" Size="6">Item 2</SbHeading>
                <SbText Color="SbColor.Muted">Description for item 2.</SbText>
            </SbCard>
            <SbCard>
                <SbHeading Level="4" Size="6">Item 3</SbHeading>
                <SbText Color="SbColor.Muted">Description for item 3.</SbText>
            </SbCard>
        </SbGrid>
        """;

    /// <summary>
    /// Lists elevation values 0, 1, 2, 3 and 5 in a wrapping row. The value 4 does not appear.
    /// </summary>
    private string elevationCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="4" Wrap="true">
            <SbCard Elevation="0">
                <SbHeading Level="4" Size="6">Elevation 0</SbHeading>
                <SbText Color="SbColor.Muted">Flat, no shadow.</SbText>
            </SbCard>
            <SbCard Elevation="1">
                <SbHeading Level="4" Size="6">Elevation 1</SbHeading>
                <SbText Color="SbColor.Muted">Default level.</SbText>
            </SbCard>
            <SbCard Elevation="2">
                <SbHeading Level="4" Size="6">Elevation 2</SbHeading>
                <SbText Color="SbColor.Muted">Slightly raised.</SbText>
            </SbCard>
            <SbCard Elevation="3">
                <SbHeading Level="4" Size="6">Elevation 3</SbHeading>
                <SbText Color="SbColor.Muted">More prominent.</SbText>
            </SbCard>
            <SbCard Elevation="5">
                <SbHeading Level="4" Size="6">Elevation 5</SbHeading>
                <SbText Color="SbColor.Muted">Highest shadow.</SbText>
            </SbCard>
        </SbStack>
        """;
}
