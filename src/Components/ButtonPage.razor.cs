/*
 * Backs a Blazor page with a click counter and a set of raw string literals that hold SbButton
 * markup as plain text. OnDemoClick accepts Blazor's MouseEventArgs, ignores it, and adds one to
 * clickCount. The markup strings are data only: nothing here parses or renders them. ButtonPage is
 * partial, so these members merge with its other declarations.
 */
using Microsoft.AspNetCore.Components.Web;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class ButtonPage
{
    /// <summary>
    /// Starts at zero as a field default and is changed only by OnDemoClick.
    /// </summary>
    private int clickCount;

    /// <summary>
    /// Each call adds exactly one no matter which button or position the event reports, so three
    /// clicks leave clickCount at 3.
    /// </summary>
    private void OnDemoClick(MouseEventArgs e) => clickCount++;

    /// <summary>
    /// In a raw string literal the closing quotes set the indentation, so the eight leading spaces
    /// on each line are stripped. The text then begins at &lt;SbStack with no leading or trailing
    /// newline.
    /// </summary>
    private string variantsCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3" Wrap="true">
            <SbButton Variant="SbButtonVariant.Solid">Solid</SbButton>
            <SbButton Variant="SbButtonVariant.Outline">Outline</SbButton>
            <SbButton Variant="SbButtonVariant.Ghost">Ghost</SbButton>
            <SbButton Variant="SbButtonVariant.Link">Link</SbButton>
        </SbStack>
        """;

    private string colorsCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3" Wrap="true">
            <SbButton Color="SbColor.Primary">Primary</SbButton>
            <SbButton Color="SbColor.Secondary">Secondary</SbButton>
            <SbButton Color="SbColor.Success">Success</SbButton>
            <SbButton Color="SbColor.Warning">Warning</SbButton>
            <SbButton Color="SbColor.Danger">Danger</SbButton>
        </SbStack>
        """;

    private string outlineVariantsCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3" Wrap="true">
            <SbButton Variant="SbButtonVariant.Outline" Color="SbColor.Primary">Primary</SbButton>
            <SbButton Variant="SbButtonVariant.Outline" Color="SbColor.Secondary">Secondary</SbButton>
            <SbButton Variant="SbButtonVariant.Outline" Color="SbColor.Success">Success</SbButton>
            <SbButton Variant="SbButtonVariant.Outline" Color="SbColor.Warning">Warning</SbButton>
            <SbButton Variant="SbButtonVariant.Outline" Color="SbColor.Danger">Danger</SbButton>
        </SbStack>
        """;

    private string sizesCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3" Align="SbAlign.Center">
            <SbButton Size="SbSize.Sm">Small</SbButton>
            <SbButton Size="SbSize.Md">Medium</SbButton>
            <SbButton Size="SbSize.Lg">Large</SbButton>
        </SbStack>
        """;

    private string statesCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbButton>Normal</SbButton>
            <SbButton Disabled="true">Disabled</SbButton>
            <SbButton Loading="true">Loading</SbButton>
        </SbStack>
        """;

    /// <summary>
    /// Unlike the other snippets, this one has no SbStack wrapper.
    /// </summary>
    private string fullWidthCode = """
        <SbButton FullWidth="true">Full Width Button</SbButton>
        """;

    private string withIconsCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbButton>
                <StartIcon><SbIcon Name="plus" Size="SbSize.Sm" /></StartIcon>
                <ChildContent>Add Item</ChildContent>
            </SbButton>
            <SbButton Variant="SbButtonVariant.Outline">
                <ChildContent>Download</ChildContent>
                <EndIcon><SbIcon Name="download" Size="SbSize.Sm" /></EndIcon>
            </SbButton>
        </SbStack>
        """;

    private string asLinkCode = """
        <SbButton Href="https://github.com" Target="_blank">
            Go to GitHub
        </SbButton>
        """;

    private string buttonTypeCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbButton Type="button">Button</SbButton>
            <SbButton Type="submit" Color="SbColor.Success">Submit</SbButton>
            <SbButton Type="reset" Variant="SbButtonVariant.Outline">Reset</SbButton>
        </SbStack>
        """;

    /// <summary>
    /// This text repeats the clickCount field and the OnDemoClick handler declared above. The two
    /// are not linked, so changing the real members leaves this snippet unchanged, and the snippet
    /// must be edited by hand to keep them in step.
    /// </summary>
    private string clickHandlerCode = """
        <SbButton OnClick="OnDemoClick">Click me</SbButton>

        @code {
            private int clickCount;
            private void OnDemoClick(MouseEventArgs e) => clickCount++;
        }
        """;
}
