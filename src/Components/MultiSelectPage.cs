/*
 * Renders a demo page at /demo/velnenix/multi-select that shows four setups of a generic
 * multi-select component, each in a section pairing the live control with a matching source
 * snippet string. Three examples bind two-way: the page passes a selection list down as Values
 * plus a ValuesChanged callback that replaces the matching field, so the next render shows the new
 * list in a "Selected:" line. The disabled example only passes its values down, so its field keeps
 * its two starting entries. Titles and the heading come from the injected localizer, while example
 * labels are literal strings.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/multi-select")]
public class MultiSelectPage : ComponentBase
{
    /// <summary>
    /// Set by the framework before the first render; the null! initializer only quiets nullable
    /// warnings, and each key is looked up again on every render.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Starts empty, so string.Join yields "" and the line reads just "Selected: "; it is replaced
    /// wholesale by the callback, never mutated in place.
    /// </summary>
    private IReadOnlyList<string> selectedValues = new List<string>();
    private IReadOnlyList<string> searchValues = new List<string>();
    /// <summary>
    /// Its Count is shown next to the selection as "(n / 3)".
    /// </summary>
    private IReadOnlyList<string> maxSelectedValues = new List<string>();
    /// <summary>
    /// Both entries also appear in fruits; because the disabled example wires no ValuesChanged,
    /// nothing ever reassigns this list.
    /// </summary>
    private IReadOnlyList<string> disabledValues = new List<string> { "Apple", "Banana" };

    /// <summary>
    /// The same list instance is passed as Items to the basic, max-selected and disabled examples.
    /// </summary>
    private List<string> fruits = new()
    {
        "Apple", "Banana", "Cherry", "Date", "Elderberry", "Fig", "Grape"
    };

    private List<string> countries = new()
    {
        "USA", "Canada", "UK", "France", "Germany", "Italy", "Spain", "Japan"
    };

    /// <summary>
    /// Shown as text beside the live example and never executed, so any change to the live
    /// parameters below must be copied here by hand to keep the two in agreement; \n gives the
    /// snippet its line breaks.
    /// </summary>
    private string basicCode =
        "<SbMultiSelect TItem=\"string\" TValue=\"string\"\n    @bind-Values=\"selectedValues\"\n    Label=\"Select Fruits\"\n    Placeholder=\"Choose fruits...\"\n    Items=\"@fruits\" />";

    private string searchCode =
        "<SbMultiSelect TItem=\"string\" TValue=\"string\"\n    @bind-Values=\"searchValues\"\n    Label=\"Select Countries\"\n    Placeholder=\"Search countries...\"\n    Items=\"@countries\"\n    Searchable=\"true\" />";

    private string maxSelectedCode =
        "<SbMultiSelect TItem=\"string\" TValue=\"string\"\n    @bind-Values=\"maxSelectedValues\"\n    Label=\"Pick up to 3\"\n    Placeholder=\"Max 3 items...\"\n    Items=\"@fruits\"\n    MaxSelected=\"3\" />";

    private string disabledCode =
        "<SbMultiSelect TItem=\"string\" TValue=\"string\"\n    Values=\"@disabledValues\"\n    Label=\"Disabled\"\n    Items=\"@fruits\"\n    Disabled=\"true\" />";

    /// <summary>
    /// Each integer argument is a sequence number the renderer uses to match frames between
    /// renders, so each call site keeps a fixed literal that rises in source order; computing them
    /// or reusing one would confuse the diff.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
        // The title text joins the page name and the demo name with " - ".
        __builder.AddAttribute(1, "ChildContent",
            (RenderFragment)((__builder2) => { __builder2.AddContent(2, L["Menu:Demo:MultiSelect"] + " - " + L["Menu:Demo:VelneNixDemo"]); }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(3, "\n\n");
        // Everything after the page title is produced inside this layout's ChildContent lambda.
        __builder.OpenComponent<DemoComponents.DemoLayout>(4);
        __builder.AddAttribute(5, "ChildContent", (RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<SbHeading>(6);
            __builder2.AddComponentParameter(7, "Level", 1);
            __builder2.AddAttribute(8, "ChildContent", (RenderFragment)((__builder3) => { __builder3.AddContent(9, L["Menu:Demo:MultiSelect"]); }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(10, "\n    ");
            __builder2.OpenComponent<SbText>(11);
            __builder2.AddComponentParameter(12, "Color", SbColor.Neutral);
            __builder2.AddAttribute(13, "ChildContent", (RenderFragment)((__builder3) => { __builder3.AddContent(14, L["Demo:MultiSelectPageDescription"]); }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(15, "\n\n    ");
            __builder2.OpenComponent<SbDivider>(16);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(17, "\n\n    ");
            __builder2.OpenComponent<DemoSection>(18);
            // The indexer returns a LocalizedString, and the cast turns it into the plain string
            // that is passed as Title rather than the LocalizedString object.
            __builder2.AddComponentParameter(19, "Title", (string)L["Demo:MultiSelectBasic"]);
            __builder2.AddComponentParameter(20, "SourceCode", basicCode);
            __builder2.AddAttribute(21, "ExampleContent", (RenderFragment)((__builder3) =>
            {
                __builder3.OpenComponent<SbMultiSelect<string, string>>(22);
                __builder3.AddComponentParameter(23, "Label", "Select Fruits");
                __builder3.AddComponentParameter(24, "Placeholder", "Choose fruits...");
                __builder3.AddComponentParameter(25, "Items", fruits);
                __builder3.AddComponentParameter(26, "Values", selectedValues);
                // Creating the callback with this as receiver makes the framework re-render this
                // page after the lambda assigns the field, so the line below updates; picking
                // Apple then Cherry gives "Selected: Apple, Cherry".
                __builder3.AddComponentParameter(27, "ValuesChanged", EventCallback.Factory.Create<IReadOnlyList<string>>(this, __value => selectedValues = __value));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(28, "\n            ");
                __builder3.OpenComponent<SbText>(29);
                __builder3.AddComponentParameter(30, "Size", SbSize.Small);
                __builder3.AddComponentParameter(31, "Color", SbColor.Neutral);
                __builder3.AddAttribute(32, "ChildContent", (RenderFragment)((__builder4) =>
                {
                    __builder4.AddContent(33, "Selected: ");
                    // Reads the field at render time, so it shows whatever list the last
                    // ValuesChanged stored.
                    __builder4.AddContent(34, string.Join(", ", selectedValues));
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(35, "\n\n    ");
            __builder2.OpenComponent<DemoSection>(36);
            __builder2.AddComponentParameter(37, "Title", (string)L["Demo:MultiSelectWithSearch"]);
            __builder2.AddComponentParameter(38, "SourceCode", searchCode);
            __builder2.AddAttribute(39, "ExampleContent", (RenderFragment)((__builder3) =>
            {
                __builder3.OpenComponent<SbMultiSelect<string, string>>(40);
                __builder3.AddComponentParameter(41, "Label", "Select Countries");
                __builder3.AddComponentParameter(42, "Placeholder", "Search countries...");
                __builder3.AddComponentParameter(43, "Items", countries);
                // This is the only example that turns on Searchable, and searchCode is its
                // matching snippet.
                __builder3.AddComponentParameter(44, "Searchable", true);
                __builder3.AddComponentParameter(45, "Values", searchValues);
                // Stores into searchValues rather than selectedValues, so the two sections keep
                // separate selections even though both use strings.
                __builder3.AddComponentParameter(46, "ValuesChanged", EventCallback.Factory.Create<IReadOnlyList<string>>(this, __value => searchValues = __value));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(47, "\n            ");
                __builder3.OpenComponent<SbText>(48);
                __builder3.AddComponentParameter(49, "Size", SbSize.Small);
                __builder3.AddComponentParameter(50, "Color", SbColor.Neutral);
                __builder3.AddAttribute(51, "ChildContent", (RenderFragment)((__builder4) =>
                {
                    __builder4.AddContent(52, "Selected: ");
                    __builder4.AddContent(53, string.Join(", ", searchValues));
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(54, "\n\n    ");
            __builder2.OpenComponent<DemoSection>(55);
            __builder2.AddComponentParameter(56, "Title", (string)L["Demo:MultiSelectMaxSelected"]);
            __builder2.AddComponentParameter(57, "SourceCode", maxSelectedCode);
            __builder2.AddAttribute(58, "ExampleContent", (RenderFragment)((__builder3) =>
            {
                __builder3.OpenComponent<SbMultiSelect<string, string>>(59);
                __builder3.AddComponentParameter(60, "Label", "Pick up to 3");
                __builder3.AddComponentParameter(61, "Placeholder", "Max 3 items...");
                __builder3.AddComponentParameter(62, "Items", fruits);
                // The limit 3 also appears in the " / 3)" text and in maxSelectedCode, so all
                // three must change together.
                __builder3.AddComponentParameter(63, "MaxSelected", (int?)3);
                __builder3.AddComponentParameter(64, "Values", maxSelectedValues);
                __builder3.AddComponentParameter(65, "ValuesChanged", EventCallback.Factory.Create<IReadOnlyList<string>>(this, __value => maxSelectedValues = __value));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(66, "\n            ");
                __builder3.OpenComponent<SbText>(67);
                __builder3.AddComponentParameter(68, "Size", SbSize.Small);
                __builder3.AddComponentParameter(69, "Color", SbColor.Neutral);
                __builder3.AddAttribute(70, "ChildContent", (RenderFragment)((__builder4) =>
                {
                    __builder4.AddContent(71, "Selected: ");
                    __builder4.AddContent(72, string.Join(", ", maxSelectedValues));
                    __builder4.AddContent(73, " (");
                    // With two picks the line reads "Selected: Apple, Fig (2 / 3)"; the count
                    // comes from the stored list, not from the component.
                    __builder4.AddContent(74, maxSelectedValues.Count);
                    __builder4.AddContent(75, " / 3)");
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(76, "\n\n    ");
            __builder2.OpenComponent<DemoSection>(77);
            __builder2.AddComponentParameter(78, "Title", (string)L["Demo:MultiSelectDisabled"]);
            __builder2.AddComponentParameter(79, "SourceCode", disabledCode);
            __builder2.AddAttribute(80, "ExampleContent", (RenderFragment)((__builder3) =>
            {
                __builder3.OpenComponent<SbMultiSelect<string, string>>(81);
                // With no ValuesChanged wired, the selection is display-only and stays Apple and
                // Banana across renders.
                __builder3.AddComponentParameter(82, "Values", disabledValues);
                __builder3.AddComponentParameter(83, "Label", "Disabled");
                __builder3.AddComponentParameter(84, "Items", fruits);
                __builder3.AddComponentParameter(85, "Disabled", true);
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(86, "\n\n    ");
            __builder2.OpenComponent<SbDivider>(87);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(88, "\n\n    ");
            __builder2.OpenComponent<DemoComponents.DocViewer>(89);
            // The component name is passed as a literal string, so renaming the component does not
            // update it.
            __builder2.AddComponentParameter(90, "DocName", "SbMultiSelect");
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
    }
}
