/*
 * Builds, by hand in the Blazor render tree, a demo page for the string autocomplete component.
 * The page has a localized title, heading and description, then four example sections, then a
 * documentation viewer. Each section pairs a live autocomplete with a markup snippet that is shown
 * as its source. Three examples store their selection in a field of this page: the ValueChanged
 * callback writes the field, and the "Selected:" line under the autocomplete reads it back. The
 * fourth example is fixed and disabled.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Collections.Generic;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Demo.DemoComponents;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/autocomplete")]
public class AutocompletePage : ComponentBase
{
    /// <summary>
    /// Set by dependency injection before the first render, so the null-forgiving initializer is
    /// never read as null. It is used for every localized title and description.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// One list serves two examples: the basic one and the disabled one.
    /// </summary>
    private List<string> countries = new()
    {
        "USA", "Canada", "UK", "France", "Germany",
        "Italy", "Spain", "Japan", "Australia", "Brazil"
    };

    /// <summary>
    /// Null until the user picks a country; the "Selected:" text shows "None" for null.
    /// </summary>
    private string? selectedCountry;

    private List<string> emails = new()
    {
        "user@example.com", "admin@example.com", "support@example.com", "info@example.com"
    };

    private string? selectedEmail;

    private List<string> cities = new()
    {
        "New York", "Los Angeles", "Chicago", "Houston", "Phoenix",
        "Philadelphia", "San Antonio", "San Diego", "Dallas", "San Jose"
    };

    private string? selectedCity;

    /// <summary>
    /// Display text only, never parsed or run. If the live component in the matching section
    /// changes, this snippet must be edited by hand to match. Doubled quotes stand for single
    /// quotes in the verbatim string.
    /// </summary>
    private string basicCode = @"<SbAutocomplete TItem=""string""
    @bind-Value=""selectedCountry""
    Label=""Country""
    Placeholder=""Type to search...""
    Items=""@countries"" />";

    private string filterCode = @"<SbAutocomplete TItem=""string""
    @bind-Value=""selectedEmail""
    Label=""Email""
    Placeholder=""Start typing email...""
    Items=""@emails"" />";

    /// <summary>
    /// Shows MinLength 2 and MaxResults 5, the same literals passed to the city autocomplete.
    /// Changing one side without the other makes the shown source disagree with the live example.
    /// </summary>
    private string minLengthMaxResultsCode = @"<SbAutocomplete TItem=""string""
    @bind-Value=""selectedCity""
    Label=""City""
    Placeholder=""Type at least 2 characters...""
    Items=""@cities""
    MinLength=""2""
    MaxResults=""5"" />";

    private string disabledCode = @"<SbAutocomplete TItem=""string""
    Value=""USA""
    Label=""Disabled""
    Items=""@countries""
    Disabled=""true"" />";

    /// <summary>
    /// Every sequence number is a literal that increases in source order, and the count carries on
    /// inside nested fragments, from 0 up to 87. The renderer diffs frames by these numbers, so
    /// they must not be computed at runtime. A new element needs its own unused literal.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The browser title joins two localized strings with " - ", for example "Autocomplete -
        // VelneNix Demo" if those are the resource values.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            title.AddContent(2, L["Menu:Demo:Autocomplete"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        // Whitespace markup only, copied in the style of generated Razor output; it has no effect
        // on behavior.
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:Autocomplete"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Secondary);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, L["Demo:AutocompletePageDescription"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            // A DemoSection takes three parameters: a Title, the SourceCode snippet to display,
            // and an ExampleContent fragment that renders the live component.
            layout.OpenComponent<DemoSection>(18);
            layout.AddComponentParameter(19, "Title", L["Demo:AutocompleteBasic"].Value);
            layout.AddComponentParameter(20, "SourceCode", basicCode);
            layout.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbAutocomplete<string>>(22);
                example.AddComponentParameter(23, "Label", "Country");
                example.AddComponentParameter(24, "Placeholder", "Type to search...");
                example.AddComponentParameter(25, "Items", countries);
                // Value together with ValueChanged is the pair that @bind-Value in the snippet
                // expands to. The callback is created with this page as receiver, so after the
                // field is assigned the page re-renders. That re-render passes the new Value back
                // in and refreshes the text below.
                example.AddComponentParameter(26, "Value", selectedCountry);
                example.AddComponentParameter(27, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, (string value) => selectedCountry = value));
                example.CloseComponent();
                example.AddMarkupContent(28, "\n            ");
                example.OpenComponent<SbText>(29);
                example.AddComponentParameter(30, "Variant", SbTextVariant.Body2);
                example.AddComponentParameter(31, "Color", SbColor.Secondary);
                example.AddAttribute(32, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(33, "Selected: ");
                    // A null selection is shown as "None", so the text is never blank.
                    text.AddContent(34, selectedCountry ?? "None");
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(35, "\n\n    ");

            layout.OpenComponent<DemoSection>(36);
            layout.AddComponentParameter(37, "Title", L["Demo:AutocompleteWithSearch"].Value);
            layout.AddComponentParameter(38, "SourceCode", filterCode);
            layout.AddAttribute(39, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbAutocomplete<string>>(40);
                example.AddComponentParameter(41, "Label", "Email");
                example.AddComponentParameter(42, "Placeholder", "Start typing email...");
                example.AddComponentParameter(43, "Items", emails);
                // Same binding pattern as the country example, but tied to selectedEmail and the
                // emails list.
                example.AddComponentParameter(44, "Value", selectedEmail);
                example.AddComponentParameter(45, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, (string value) => selectedEmail = value));
                example.CloseComponent();
                example.AddMarkupContent(46, "\n            ");
                example.OpenComponent<SbText>(47);
                example.AddComponentParameter(48, "Variant", SbTextVariant.Body2);
                example.AddComponentParameter(49, "Color", SbColor.Secondary);
                example.AddAttribute(50, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(51, "Selected: ");
                    // Reads the same field the callback above writes, so the text follows the
                    // latest pick.
                    text.AddContent(52, selectedEmail ?? "None");
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(53, "\n\n    ");

            layout.OpenComponent<DemoSection>(54);
            layout.AddComponentParameter(55, "Title", L["Demo:AutocompleteMinLengthMaxResults"].Value);
            layout.AddComponentParameter(56, "SourceCode", minLengthMaxResultsCode);
            layout.AddAttribute(57, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbAutocomplete<string>>(58);
                example.AddComponentParameter(59, "Label", "City");
                example.AddComponentParameter(60, "Placeholder", "Type at least 2 characters...");
                example.AddComponentParameter(61, "Items", cities);
                // These two literals must stay equal to the ones in minLengthMaxResultsCode.
                example.AddComponentParameter(62, "MinLength", 2);
                example.AddComponentParameter(63, "MaxResults", 5);
                // Same binding pattern again, tied to selectedCity.
                example.AddComponentParameter(64, "Value", selectedCity);
                example.AddComponentParameter(65, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, (string value) => selectedCity = value));
                example.CloseComponent();
                example.AddMarkupContent(66, "\n            ");
                example.OpenComponent<SbText>(67);
                example.AddComponentParameter(68, "Variant", SbTextVariant.Body2);
                example.AddComponentParameter(69, "Color", SbColor.Secondary);
                example.AddAttribute(70, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(71, "Selected: ");
                    text.AddContent(72, selectedCity ?? "None");
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(73, "\n\n    ");

            layout.OpenComponent<DemoSection>(74);
            layout.AddComponentParameter(75, "Title", L["Demo:AutocompleteDisabled"].Value);
            layout.AddComponentParameter(76, "SourceCode", disabledCode);
            layout.AddAttribute(77, "ExampleContent", (RenderFragment)(example =>
            {
                // No ValueChanged is passed, so the shown value stays the constant "USA", which is
                // one of the entries in countries.
                example.OpenComponent<SbAutocomplete<string>>(78);
                example.AddComponentParameter(79, "Value", "USA");
                example.AddComponentParameter(80, "Label", "Disabled");
                example.AddComponentParameter(81, "Items", countries);
                example.AddComponentParameter(82, "Disabled", true);
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(83, "\n\n    ");

            layout.OpenComponent<SbDivider>(84);
            layout.CloseComponent();
            layout.AddMarkupContent(85, "\n\n    ");

            // Looks up documentation by the name "SbAutocomplete". This is the page's last element
            // inside DemoLayout.
            layout.OpenComponent<DocViewer>(86);
            layout.AddComponentParameter(87, "DocName", "SbAutocomplete");
            layout.CloseComponent();
        }));
        // Closes the DemoLayout opened before the content fragment. Every OpenComponent here has a
        // matching CloseComponent, and the nesting breaks if any pair is unbalanced.
        builder.CloseComponent();
    }
}
