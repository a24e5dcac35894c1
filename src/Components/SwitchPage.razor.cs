/*
 * Renders the demo page for the SbSwitch control by building its render tree in code rather than
 * markup. The page holds a page title, a heading, a muted description, five DemoSection blocks and
 * a DocViewer at the end. Each section gets a localized title, a source snippet string to display,
 * and an ExampleContent fragment with live switches. Interactive switches get a Value from a
 * private bool field and a ValueChanged callback that writes the field back. Because each callback
 * is created with this page as its receiver, invoking it re-renders the page, so the new field
 * value flows back into the switch and into any text that reads it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The route has no parameters. The switch states live in fields of the page instance, so toggles
/// last only as long as that instance does.
/// </summary>
[Route("/demo/velnenix/switch")]
public class SwitchPage : ComponentBase
{
    /// <summary>
    /// Filled by injection before the first render, which is why the non-null default is enough.
    /// Every visible label and title on the page is looked up through it.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// One field per interactive switch. Primary, Success, Warning, Danger and Md start on, and the
    /// others start off. The Disabled section uses none of these fields.
    /// </summary>
    private bool basicChecked = false;
    private bool primaryChecked = true;
    private bool successChecked = true;
    private bool warningChecked = true;
    private bool dangerChecked = true;
    private bool smChecked = false;
    private bool mdChecked = true;
    private bool lgChecked = false;
    private bool helperChecked = false;

    /// <summary>
    /// Passed to the Basic section as RelatedCode, next to basicCode, so the snippet shows the
    /// field that its binding refers to.
    /// </summary>
    private string basicCodeBehind = @"private bool basicChecked = false;";

    private string basicCode = @"<SbSwitch @bind-Value=""basicChecked"" Label=""Enable notifications"" />";

    /// <summary>
    /// Verbatim string, so the doubled quotes become single quotes and the line breaks and
    /// indentation are shown as written.
    /// </summary>
    private string colorsCode = @"<SbStack Direction=""SbStackDirection.Column"" Gap=""3"">
    <SbSwitch @bind-Value=""primaryChecked"" Color=""SbColor.Primary"" Label=""Primary"" />
    <SbSwitch @bind-Value=""successChecked"" Color=""SbColor.Success"" Label=""Success"" />
    <SbSwitch @bind-Value=""warningChecked"" Color=""SbColor.Warning"" Label=""Warning"" />
    <SbSwitch @bind-Value=""dangerChecked"" Color=""SbColor.Danger"" Label=""Danger"" />
</SbStack>";

    private string sizesCode = @"<SbStack Direction=""SbStackDirection.Column"" Gap=""3"">
    <SbSwitch @bind-Value=""smChecked"" Size=""SbSize.Sm"" Label=""Small"" />
    <SbSwitch @bind-Value=""mdChecked"" Size=""SbSize.Md"" Label=""Medium"" />
    <SbSwitch @bind-Value=""lgChecked"" Size=""SbSize.Lg"" Label=""Large"" />
</SbStack>";

    /// <summary>
    /// Shown only as text. Its labels are literals, while the live example takes its label and
    /// helper text from the localizer.
    /// </summary>
    private string helperCode = @"<SbSwitch 
    @bind-Value=""helperChecked"" 
    Label=""Enable dark mode"" 
    HelperText=""Switch between light and dark themes"" />";

    /// <summary>
    /// These snippet switches have fixed values and no binding, matching the live Disabled example.
    /// </summary>
    private string disabledCode = @"<SbStack Direction=""SbStackDirection.Column"" Gap=""3"">
    <SbSwitch Value=""false"" Label=""Disabled (Off)"" Disabled=""true"" />
    <SbSwitch Value=""true"" Label=""Disabled (On)"" Disabled=""true"" />
</SbStack>";

    /// <summary>
    /// Sequence numbers are constant literals that rise through the method, with nested lambdas
    /// continuing the count: 0 to 3 at the top, 4 to 129 in the layout. The renderer diffs frames
    /// by these numbers between renders, so each position needs its own fixed number; computing
    /// them or reusing one would break matching.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle takes its text as ChildContent, so the title is a fragment and not a string
        // parameter.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            // With both keys translated, this gives for example "Switch - VelneNix Demo". A missing
            // key falls back to its own name, so the title still renders.
            title.AddContent(2, L["Menu:Demo:Switch"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        // Literal whitespace text nodes like this one sit between components only to copy spacing.
        // They add no structure.
        builder.AddMarkupContent(3, "\n\n");

        // DemoLayout wraps all remaining content through its ChildContent fragment, which is
        // invoked with its own builder named page.
        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(page =>
        {
            page.OpenComponent<SbHeading>(6);
            // AddComponentParameter passes typed values such as the int 1 here, while the
            // fragments are passed with AddAttribute.
            page.AddComponentParameter(7, "Level", 1);
            page.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Demo:Switch"].Value);
            }));
            page.CloseComponent();
            page.AddMarkupContent(10, "\n    ");

            page.OpenComponent<SbText>(11);
            // SbColor.Muted is applied through the Color parameter. The same value tones the
            // captions further down.
            page.AddComponentParameter(12, "Color", SbColor.Muted);
            page.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, L["Demo:SwitchPageDescription"].Value);
            }));
            page.CloseComponent();
            page.AddMarkupContent(15, "\n\n    ");

            page.OpenComponent<SbDivider>(16);
            page.CloseComponent();
            page.AddMarkupContent(17, "\n\n    ");

            // Basic
            page.OpenComponent<DemoSection>(18);
            page.AddComponentParameter(19, "Title", L["Demo:SwitchBasic"].Value);
            page.AddComponentParameter(20, "SourceCode", basicCode);
            // The Basic section is the only one given RelatedCode. The others pass just
            // SourceCode.
            page.AddComponentParameter(21, "RelatedCode", basicCodeBehind);
            // Every section supplies its demo through the ExampleContent fragment. DemoSection
            // decides where it is placed relative to the displayed code.
            page.AddAttribute(22, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(23);
                example.AddComponentParameter(24, "Direction", SbStackDirection.Column);
                example.AddComponentParameter(25, "Gap", 3);
                example.AddAttribute(26, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbSwitch>(27);
                    stack.AddComponentParameter(28, "Label", L["Demo:SwitchEnableNotifications"].Value);
                    // Value and ValueChanged together are what @bind-Value in basicCode stands
                    // for. Dropping ValueChanged would leave the field unchanged when the user
                    // toggles.
                    stack.AddComponentParameter(29, "Value", basicChecked);
                    // When the switch reports, for example, true, the lambda sets basicChecked to
                    // true. Because the receiver is this page, it then re-renders, and both the
                    // switch and the caption below read the new value.
                    stack.AddComponentParameter(30, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => basicChecked = value));
                    stack.CloseComponent();
                    stack.AddMarkupContent(31, "\n\t\t\t\t");

                    // A live readout of the same field, so the effect of the binding is visible
                    // next to the switch.
                    stack.OpenComponent<SbText>(32);
                    stack.AddComponentParameter(33, "Variant", SbTextVariant.Caption);
                    stack.AddComponentParameter(34, "Color", SbColor.Muted);
                    stack.AddAttribute(35, "ChildContent", (RenderFragment)(text =>
                    {
                        text.AddContent(36, L["Demo:SwitchValue"].Value);
                        text.AddContent(37, ": ");
                        // The bool is added as text through its string form, so the caption reads
                        // "Value: True" or "Value: False" in the localized prefix.
                        text.AddContent(38, basicChecked);
                    }));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(39, "\n\n    ");

            // Colors
            page.OpenComponent<DemoSection>(40);
            page.AddComponentParameter(41, "Title", L["Demo:SwitchColors"].Value);
            page.AddComponentParameter(42, "SourceCode", colorsCode);
            page.AddAttribute(43, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(44);
                example.AddComponentParameter(45, "Direction", SbStackDirection.Column);
                example.AddComponentParameter(46, "Gap", 3);
                example.AddAttribute(47, "ChildContent", (RenderFragment)(stack =>
                {
                    // The four color switches differ only in Color, label key and backing field.
                    // Each callback writes only its own field, so toggling one leaves the others
                    // as they were.
                    stack.OpenComponent<SbSwitch>(48);
                    stack.AddComponentParameter(49, "Color", SbColor.Primary);
                    stack.AddComponentParameter(50, "Label", L["Demo:SwitchColorPrimary"].Value);
                    stack.AddComponentParameter(51, "Value", primaryChecked);
                    // Each lambda captures a different field. Copying a block without changing the
                    // field name would tie two switches to one value.
                    stack.AddComponentParameter(52, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => primaryChecked = value));
                    stack.CloseComponent();
                    stack.AddMarkupContent(53, "\n                ");

                    stack.OpenComponent<SbSwitch>(54);
                    stack.AddComponentParameter(55, "Color", SbColor.Success);
                    stack.AddComponentParameter(56, "Label", L["Demo:SwitchColorSuccess"].Value);
                    stack.AddComponentParameter(57, "Value", successChecked);
                    stack.AddComponentParameter(58, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => successChecked = value));
                    stack.CloseComponent();
                    stack.AddMarkupContent(59, "\n                ");

                    stack.OpenComponent<SbSwitch>(60);
                    stack.AddComponentParameter(61, "Color", SbColor.Warning);
                    stack.AddComponentParameter(62, "Label", L["Demo:SwitchColorWarning"].Value);
                    stack.AddComponentParameter(63, "Value", warningChecked);
                    stack.AddComponentParameter(64, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => warningChecked = value));
                    stack.CloseComponent();
                    stack.AddMarkupContent(65, "\n                ");

                    stack.OpenComponent<SbSwitch>(66);
                    stack.AddComponentParameter(67, "Color", SbColor.Danger);
                    stack.AddComponentParameter(68, "Label", L["Demo:SwitchColorDanger"].Value);
                    stack.AddComponentParameter(69, "Value", dangerChecked);
                    stack.AddComponentParameter(70, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => dangerChecked = value));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(71, "\n\n    ");

            // Sizes
            page.OpenComponent<DemoSection>(72);
            page.AddComponentParameter(73, "Title", L["Demo:SwitchSizes"].Value);
            page.AddComponentParameter(74, "SourceCode", sizesCode);
            page.AddAttribute(75, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(76);
                example.AddComponentParameter(77, "Direction", SbStackDirection.Column);
                example.AddComponentParameter(78, "Gap", 3);
                example.AddAttribute(79, "ChildContent", (RenderFragment)(stack =>
                {
                    // The size switches follow the color pattern, with Size in place of Color and
                    // the sm, md and lg fields as their state.
                    stack.OpenComponent<SbSwitch>(80);
                    stack.AddComponentParameter(81, "Size", SbSize.Sm);
                    stack.AddComponentParameter(82, "Label", L["Demo:SwitchSizeSmall"].Value);
                    stack.AddComponentParameter(83, "Value", smChecked);
                    stack.AddComponentParameter(84, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => smChecked = value));
                    stack.CloseComponent();
                    stack.AddMarkupContent(85, "\n                ");

                    stack.OpenComponent<SbSwitch>(86);
                    stack.AddComponentParameter(87, "Size", SbSize.Md);
                    stack.AddComponentParameter(88, "Label", L["Demo:SwitchSizeMedium"].Value);
                    stack.AddComponentParameter(89, "Value", mdChecked);
                    stack.AddComponentParameter(90, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => mdChecked = value));
                    stack.CloseComponent();
                    stack.AddMarkupContent(91, "\n                ");

                    stack.OpenComponent<SbSwitch>(92);
                    stack.AddComponentParameter(93, "Size", SbSize.Lg);
                    stack.AddComponentParameter(94, "Label", L["Demo:SwitchSizeLarge"].Value);
                    stack.AddComponentParameter(95, "Value", lgChecked);
                    stack.AddComponentParameter(96, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => lgChecked = value));
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(97, "\n\n    ");

            // Helper text
            page.OpenComponent<DemoSection>(98);
            page.AddComponentParameter(99, "Title", L["Demo:SwitchHelperText"].Value);
            page.AddComponentParameter(100, "SourceCode", helperCode);
            page.AddAttribute(101, "ExampleContent", (RenderFragment)(example =>
            {
                // Here the switch is placed directly in ExampleContent with no SbStack around it,
                // since the section has one control.
                example.OpenComponent<SbSwitch>(102);
                example.AddComponentParameter(103, "Label", L["Demo:SwitchDarkMode"].Value);
                // The helper line is a separate localized string passed as HelperText, next to the
                // label key.
                example.AddComponentParameter(104, "HelperText", L["Demo:SwitchHelperDarkMode"].Value);
                example.AddComponentParameter(105, "Value", helperChecked);
                example.AddComponentParameter(106, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => helperChecked = value));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(107, "\n\n    ");

            // Disabled
            page.OpenComponent<DemoSection>(108);
            page.AddComponentParameter(109, "Title", L["Demo:SwitchDisabled"].Value);
            page.AddComponentParameter(110, "SourceCode", disabledCode);
            page.AddAttribute(111, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(112);
                example.AddComponentParameter(113, "Direction", SbStackDirection.Column);
                example.AddComponentParameter(114, "Gap", 3);
                example.AddAttribute(115, "ChildContent", (RenderFragment)(stack =>
                {
                    // Literal values and no ValueChanged mean this page never changes what these
                    // two switches show, whatever they report.
                    stack.OpenComponent<SbSwitch>(116);
                    stack.AddComponentParameter(117, "Value", false);
                    stack.AddComponentParameter(118, "Label", L["Demo:SwitchDisabledOff"].Value);
                    // Disabled is passed as true to both switches. One shows the off state and one
                    // the on state.
                    stack.AddComponentParameter(119, "Disabled", true);
                    stack.CloseComponent();
                    stack.AddMarkupContent(120, "\n                ");

                    stack.OpenComponent<SbSwitch>(121);
                    stack.AddComponentParameter(122, "Value", true);
                    stack.AddComponentParameter(123, "Label", L["Demo:SwitchDisabledOn"].Value);
                    stack.AddComponentParameter(124, "Disabled", true);
                    stack.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(125, "\n\n    ");

            // A second divider separates the interactive sections from the documentation below.
            page.OpenComponent<SbDivider>(126);
            page.CloseComponent();
            page.AddMarkupContent(127, "\n\n    ");

            // DocViewer is given only the literal name SbSwitch and is the last element inside the
            // layout.
            page.OpenComponent<DocViewer>(128);
            page.AddComponentParameter(129, "DocName", "SbSwitch");
            page.CloseComponent();
        }));
        // Closes DemoLayout. The title and the layout are the only two top-level components this
        // method emits.
        builder.CloseComponent();
    }
}
