/*
 * Renders a demo page for a numeric input component. Each live example sits in a section block
 * next to a string of its markup, and a documentation viewer closes the page. The page title,
 * headings and labels come from the injected localizer, while the markup strings are fixed text.
 * Six of the seven examples bind two-way to a private field: the field supplies the shown value,
 * and a callback writes edits back, so each field keeps its last value across re-renders. The
 * disabled example passes a constant and has no callback.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// Blazor routes requests for this path to the page. The class declares no parameters, so all its
/// state lives in the private fields below.
/// </summary>
[Route("/demo/velnenix/number-field")]
public class NumberFieldPage : ComponentBase
{
    /// <summary>
    /// Dependency injection fills this before the first render, and the default! initializer only
    /// silences nullable warnings. The indexer returns a LocalizedString, which the (string) casts
    /// below convert implicitly; a missing key yields the key text itself.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    // Basic usage
    private decimal basicValue;

    // Label
    private decimal labelValue;

    // Min/Max
    private int minMaxValue;

    // Step
    private decimal stepValue;

    // Year field
    private int yearValue = 2025;

    // Read-only state
    private decimal readOnlyValue = 42;
    // Source codes
    private string basicCode = "<SbNumberField \n    @bind-Value=\"basicValue\"\n    Placeholder=\"Enter a number\" />";

    /// <summary>
    /// These strings are only displayed as sample markup and are never parsed or run, and each \n
    /// makes a line break in the shown snippet. Changing an example's live arguments does not
    /// update its string, so the two must be edited together.
    /// </summary>
    private string labelCode = "<SbNumberField \n    @bind-Value=\"labelValue\"\n    Label=\"Quantity\"\n    Placeholder=\"0\" />";

    private string minMaxCode = "<SbNumberField \n    @bind-Value=\"minMaxValue\"\n    Label=\"Age\"\n    Min=\"0\"\n    Max=\"120\"\n    HelperText=\"Enter age between 0 and 120\" />";

    private string stepCode = "<SbNumberField \n    @bind-Value=\"stepValue\"\n    Label=\"Price\"\n    Step=\"0.5m\"\n    Placeholder=\"0.00\" />";

    /// <summary>
    /// Matches the disabled example below, which passes the literal 100 with no binding, so the
    /// value that field shows never changes.
    /// </summary>
    private string disabledCode = "<SbNumberField \n    Value=\"100\"\n    Label=\"Disabled\"\n    Disabled=\"true\" />";

    /// <summary>
    /// The Min and Max here mirror the 1900 and 2100 passed in the year example, which binds to the
    /// int field yearValue.
    /// </summary>
    private string noSpinButtonsCode = "<SbNumberField \n    @bind-Value=\"yearValue\"\n    Label=\"Year\"\n    ShowSpinButtons=\"false\"\n    Min=\"1900\"\n    Max=\"2100\"\n    Placeholder=\"e.g. 2025\" />";

    private string readOnlyCode = "<SbNumberField \n    @bind-Value=\"readOnlyValue\"\n    Label=\"Fixed Value\"\n    ReadOnly=\"true\" />";
    /// <summary>
    /// Builds the whole page in one pass on every render. Each integer passed next to a frame or
    /// value is a sequence number that the renderer uses to match frames between renders. These
    /// numbers must stay unique and in increasing order within this method, since reused or
    /// reordered numbers can make the diff pair the wrong frames.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
        __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            // The tab title joins the component's localized menu name and the demo's localized
            // name with " - ".
            __builder2.AddContent(2, (string)L["Menu:Demo:NumberField"] + " - " + (string)L["Menu:Demo:VelneNixDemo"]);
        }
        ));
        __builder.CloseComponent();
        // Whitespace between blocks; it only shapes the emitted HTML.
        __builder.AddMarkupContent(3, "\n\n");
        // Everything after the title goes into the layout's ChildContent fragment, and the layout
        // decides where to render it.
        __builder.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoLayout>(4);
        __builder.AddAttribute(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<ValdeRa.VelneNix.Components.Typography.SbHeading>(6);
            // Level 1 makes this the page's top heading.
            __builder2.AddComponentParameter(7, "Level", 1);
            __builder2.AddAttribute(8, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddContent(9, (string)L["Menu:Demo:NumberField"]);
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(10, "\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Components.Typography.SbText>(11);
            __builder2.AddComponentParameter(12, "Color", SbColor.Secondary);
            __builder2.AddAttribute(13, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddContent(14, (string)L["Demo:NumberFieldPageDescription"]);
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(15, "\n\n    ");
            // This divider separates the intro from the examples, and a second one at the end
            // separates the examples from the docs.
            __builder2.OpenComponent<ValdeRa.VelneNix.Components.Surfaces.SbDivider>(16);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(17, "\n\n    ");
            // Each section gets a localized title, its markup string and the live example as an
            // ExampleContent fragment, which runs only when the section renders it.
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoSection>(18);
            __builder2.AddComponentParameter(19, "Title", (string)L["Demo:BasicUsage"]);
            __builder2.AddComponentParameter(20, "SourceCode", basicCode);
            __builder2.AddAttribute(21, "ExampleContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // The generic argument sets the field's value type, decimal here to match
                // basicValue. The callback assigns the new value to basicValue, and because its
                // receiver is this page, handling it re-renders the page, which passes the updated
                // field back in.
                __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage.TypeInference.CreateSbNumberField_0<decimal>(__builder3, 22, 23, L["Demo:EnterNumber"], 24, basicValue, 25, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => basicValue = __value, basicValue)
                ));
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(26, "\n\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoSection>(27);
            __builder2.AddComponentParameter(28, "Title", (string)L["Demo:WithLabel"]);
            __builder2.AddComponentParameter(29, "SourceCode", labelCode);
            __builder2.AddAttribute(30, "ExampleContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // The placeholder "0" is a literal here, while the label goes through the
                // localizer.
                __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage.TypeInference.CreateSbNumberField_1<decimal>(__builder3, 31, 32, L["Demo:Quantity"], 33, "0", 34, labelValue, 35, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => labelValue = __value, labelValue)
                ));
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(36, "\n\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoSection>(37);
            __builder2.AddComponentParameter(38, "Title", (string)L["Demo:MinMaxValues"]);
            __builder2.AddComponentParameter(39, "SourceCode", minMaxCode);
            __builder2.AddAttribute(40, "ExampleContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // The int instantiation matches minMaxValue and the int literals 0 and 120 given
                // as bounds; the helper text comes from the localizer.
                __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage.TypeInference.CreateSbNumberField_2<int>(__builder3, 41, 42, L["Demo:Age"], 43, 0, 44, 120, 45, L["Demo:HelperAge"], 46, minMaxValue, 47, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => minMaxValue = __value, minMaxValue)
                ));
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(48, "\n\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoSection>(49);
            __builder2.AddComponentParameter(50, "Title", (string)L["Demo:StepIncrement"]);
            __builder2.AddComponentParameter(51, "SourceCode", stepCode);
            __builder2.AddAttribute(52, "ExampleContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // The step 0.5m is a decimal literal, matching the decimal type argument and
                // stepValue.
                __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage.TypeInference.CreateSbNumberField_3<decimal>(__builder3, 53, 54, L["Demo:Price"], 55, 0.5m, 56, "0.00", 57, stepValue, 58, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => stepValue = __value, stepValue)
                ));
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(59, "\n\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoSection>(60);
            __builder2.AddComponentParameter(61, "Title", (string)L["Demo:DisabledState"]);
            __builder2.AddComponentParameter(62, "SourceCode", disabledCode);
            __builder2.AddAttribute(63, "ExampleContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // Passes the value 100 with Disabled set to true and no callback, so no edit can
                // reach a field and every render sends 100 again.
                __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage.TypeInference.CreateSbNumberField_4<int>(__builder3, 64, 65, 100, 66, L["Demo:Disabled"], 67, true);
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(68, "\n\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoSection>(69);
            __builder2.AddComponentParameter(70, "Title", (string)L["Demo:WithoutSpinButtons"]);
            __builder2.AddComponentParameter(71, "SourceCode", noSpinButtonsCode);
            __builder2.AddAttribute(72, "ExampleContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // The arguments follow the snippet's order: label, false for spin buttons, 1900
                // and 2100 as bounds, then a literal placeholder. The value comes from the int
                // field yearValue.
                __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage.TypeInference.CreateSbNumberField_5<int>(__builder3, 73, 74, L["Demo:Year"], 75, false, 76, 1900, 77, 2100, 78, "e.g. 2025", 79, yearValue, 80, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => yearValue = __value, yearValue)
                ));
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(81, "\n\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DemoSection>(82);
            __builder2.AddComponentParameter(83, "Title", (string)L["Demo:ReadOnlyState"]);
            __builder2.AddComponentParameter(84, "SourceCode", readOnlyCode);
            __builder2.AddAttribute(85, "ExampleContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                // ReadOnly is true, yet the field still gets a callback, so readOnlyValue, which
                // starts at 42, changes only if the component raises that callback.
                __Blazor.ValdeRa.VelneNix.Demo.Pages.Components.NumberFieldPage.TypeInference.CreateSbNumberField_6<decimal>(__builder3, 86, 87, L["Demo:FixedValue"], 88, true, 89, readOnlyValue, 90, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => readOnlyValue = __value, readOnlyValue)
                ));
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(91, "\n\n    ");
            __builder2.OpenComponent<ValdeRa.VelneNix.Components.Surfaces.SbDivider>(92);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(93, "\n\n    ");
            // DocViewer gets only the component name, and how it finds and shows the documentation
            // is up to DocViewer.
            __builder2.OpenComponent<ValdeRa.VelneNix.Demo.DemoComponents.DocViewer>(94);
            __builder2.AddComponentParameter(95, "DocName", "SbNumberField");
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
    }
}
