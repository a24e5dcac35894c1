/*
 * Renders the checkbox demo page by writing its render tree directly in C#. BuildRenderTree emits
 * a page title and a DemoLayout whose child content is BuildPageContent, which lays out a heading,
 * a description, five DemoSection blocks and a DocViewer. Each section pairs a live example, built
 * by one of the Build…Example methods, with display-only source strings. AddSection, AddStack and
 * AddCheckbox wrap the repeated builder calls and use regions so their frames can be numbered from
 * zero. Checkbox state lives in private fields, and the interactive examples write those fields
 * through callbacks, while the indeterminate example keeps a select-all box in step with three
 * item boxes.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The route takes no parameters, so every piece of page state comes from the fields below.
/// </summary>
[Route("/demo/velnenix/checkbox")]
public class CheckboxPage : ComponentBase
{
    /// <summary>
    /// Every title and label is looked up by key through this localizer. Reading .Value passes the
    /// localized string itself as the parameter.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; }

    /// <summary>
    /// The initial item values (true, false, true) check two of three items, so select-all starts
    /// unchecked and indeterminate.
    /// </summary>
    private bool _checked;
    /// <summary>
    /// The three option fields back the multiple example on their own; no code links them to each
    /// other.
    /// </summary>
    private bool _option1 = true;
    private bool _option2;
    private bool _option3 = true;
    private bool _selectAll;
    /// <summary>
    /// UpdateSelectAllState does not run at startup, so these starting values are set by hand. If
    /// the item defaults change, _selectAll and _indeterminate must be changed to match, or the
    /// first render will disagree with the items until the first click.
    /// </summary>
    private bool _indeterminate = true;
    private bool _item1 = true;
    private bool _item2;
    private bool _item3 = true;

    /// <summary>
    /// The code strings are only shown as text by DemoSection and are never run. They must be kept
    /// in step with the Build…Example methods by hand.
    /// </summary>
    private string basicCodeBehind =
@"private bool _checked = false;";

    private string basicCode =
@"<SbCheckbox @bind-Value=""_checked"" Label=""Accept terms and conditions"" />";

    private string multipleCodeBehind =
@"private bool _option1 = true;
private bool _option2 = false;
private bool _option3 = true;";

    private string multipleCode =
@"<SbStack Gap=""2"">
    <SbCheckbox @bind-Value=""_option1"" Label=""Option 1"" />
    <SbCheckbox @bind-Value=""_option2"" Label=""Option 2"" />
    <SbCheckbox @bind-Value=""_option3"" Label=""Option 3"" />
</SbStack>";

    /// <summary>
    /// This snippet repeats the handler logic found at the end of the class, so changing one
    /// without the other makes the shown code misleading.
    /// </summary>
    private string indeterminateCodeBehind =
@"private bool _selectAll, _indeterminate = true;
private bool _item1 = true, _item2 = false, _item3 = true;

private void OnSelectAllChanged(bool value) {
    _selectAll = value;
    _indeterminate = false;
    _item1 = _item2 = _item3 = value;
}
private void OnItem1Changed(bool value) { _item1 = value; UpdateSelectAllState(); }
private void OnItem2Changed(bool value) { _item2 = value; UpdateSelectAllState(); }
private void OnItem3Changed(bool value) { _item3 = value; UpdateSelectAllState(); }
private void UpdateSelectAllState() {
    var count = (_item1 ? 1 : 0) + (_item2 ? 1 : 0) + (_item3 ? 1 : 0);
    _selectAll = count == 3;
    _indeterminate = count > 0 && count < 3;
}";

    private string indeterminateCode =
@"<SbCheckbox Value=""@_selectAll"" Indeterminate=""@_indeterminate""
    ValueChanged=""OnSelectAllChanged"" Label=""Select all"" />
<SbCheckbox Value=""@_item1"" ValueChanged=""OnItem1Changed"" Label=""Option 1"" />
<SbCheckbox Value=""@_item2"" ValueChanged=""OnItem2Changed"" Label=""Option 2"" />
<SbCheckbox Value=""@_item3"" ValueChanged=""OnItem3Changed"" Label=""Option 3"" />";

    /// <summary>
    /// The disabled and colors examples have no code-behind string. Their sections pass null, so no
    /// RelatedCode parameter is sent.
    /// </summary>
    private string disabledCode =
@"<SbCheckbox Value=""true"" Label=""Disabled checked"" Disabled=""true"" />
<SbCheckbox Value=""false"" Label=""Disabled unchecked"" Disabled=""true"" />";

    private string colorsCode =
@"<SbStack Direction=""SbStackDirection.Row"" Gap=""4"" Wrap=""true"">
    <SbCheckbox Value=""true"" Label=""Primary"" Color=""SbColor.Primary"" />
    <SbCheckbox Value=""true"" Label=""Success"" Color=""SbColor.Success"" />
    <SbCheckbox Value=""true"" Label=""Warning"" Color=""SbColor.Warning"" />
    <SbCheckbox Value=""true"" Label=""Danger"" Color=""SbColor.Danger"" />
</SbStack>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The lambda's builder is a separate child fragment, so its sequence number 2 does not
        // clash with the outer 0–3.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, $"{L["Menu:Demo:Checkbox"].Value} - {L["Menu:Demo:VelneNixDemo"].Value}")));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(3);
        // Passing the method group as a RenderFragment defers building the body until DemoLayout
        // renders its child content.
        builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildPageContent);
        builder.CloseComponent();
    }

    private void BuildPageContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(heading =>
            heading.AddContent(3, L["Menu:Demo:Checkbox"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(4);
        builder.AddComponentParameter(5, "Color", SbColor.Muted);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(text =>
            text.AddContent(7, L["Demo:CheckboxPageDescription"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(8);
        builder.CloseComponent();

        // Each AddSection call gets its own fixed outer sequence (9–13), and its region restarts
        // inner numbering at 0. The example method reads the fields at render time, so the current
        // values always appear.
        AddSection(builder, 9, "Demo:CheckboxBasic", basicCode, basicCodeBehind, BuildBasicExample);
        AddSection(builder, 10, "Demo:CheckboxMultiple", multipleCode, multipleCodeBehind, BuildMultipleExample);
        AddSection(builder, 11, "Demo:CheckboxIndeterminate", indeterminateCode, indeterminateCodeBehind, BuildIndeterminateExample);
        AddSection(builder, 12, "Demo:CheckboxDisabled", disabledCode, null, BuildDisabledExample);
        AddSection(builder, 13, "Demo:CheckboxColors", colorsCode, null, BuildColorsExample);

        builder.OpenComponent<SbDivider>(14);
        builder.CloseComponent();

        builder.OpenComponent<DocViewer>(15);
        builder.AddComponentParameter(16, "DocName", "SbCheckbox");
        builder.CloseComponent();
    }

    private void BuildBasicExample(RenderTreeBuilder builder)
    {
        // Gap 3 spaces the checkbox and its status caption vertically.
        AddStack(builder, 3, stack =>
        {
            AddCheckbox(stack, 0, "Demo:CheckboxAcceptTerms", _checked, value => _checked = value);

            stack.OpenComponent<SbText>(1);
            stack.AddComponentParameter(2, "Variant", SbTextVariant.Caption);
            stack.AddComponentParameter(3, "Color", SbColor.Muted);
            stack.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(5, L["Demo:CheckboxChecked"].Value);
                text.AddContent(6, ": ");
                // The bool is written as content, so the caption reads its string form, for
                // example ": True" after the box is checked.
                text.AddContent(7, _checked);
            }));
            stack.CloseComponent();
        });
    }

    private void BuildMultipleExample(RenderTreeBuilder builder)
    {
        AddStack(builder, 2, stack =>
        {
            AddCheckbox(stack, 0, "Demo:CheckboxOption1", _option1, value => _option1 = value);
            AddCheckbox(stack, 1, "Demo:CheckboxOption2", _option2, value => _option2 = value);
            AddCheckbox(stack, 2, "Demo:CheckboxOption3", _option3, value => _option3 = value);
        });
    }

    /// <summary>
    /// This example uses named handlers instead of plain field-setting lambdas, because each change
    /// must also update the other boxes.
    /// </summary>
    private void BuildIndeterminateExample(RenderTreeBuilder builder)
    {
        AddStack(builder, 2, stack =>
        {
            // Only the select-all box passes indeterminate. The item boxes leave it null, so
            // AddCheckbox omits that parameter for them.
            AddCheckbox(stack, 0, "Demo:CheckboxSelectAll", _selectAll, OnSelectAllChanged, indeterminate: _indeterminate);
            AddCheckbox(stack, 1, "Demo:CheckboxOption1", _item1, OnItem1Changed);
            AddCheckbox(stack, 2, "Demo:CheckboxOption2", _item2, OnItem2Changed);
            AddCheckbox(stack, 3, "Demo:CheckboxOption3", _item3, OnItem3Changed);
        });
    }

    private void BuildDisabledExample(RenderTreeBuilder builder)
    {
        AddStack(builder, 2, stack =>
        {
            // With no callback given, these boxes get no ValueChanged, and their literal values
            // cannot change any page state.
            AddCheckbox(stack, 0, "Demo:CheckboxDisabledChecked", true, disabled: true);
            AddCheckbox(stack, 1, "Demo:CheckboxDisabledUnchecked", false, disabled: true);
        });
    }

    private void BuildColorsExample(RenderTreeBuilder builder)
    {
        AddStack(builder, 4, stack =>
        {
            AddCheckbox(stack, 0, "Demo:CheckboxColorPrimary", true, color: SbColor.Primary);
            AddCheckbox(stack, 1, "Demo:CheckboxColorSuccess", true, color: SbColor.Success);
            AddCheckbox(stack, 2, "Demo:CheckboxColorWarning", true, color: SbColor.Warning);
            AddCheckbox(stack, 3, "Demo:CheckboxColorDanger", true, color: SbColor.Danger);
        }, row: true);
    }

    private void AddSection(RenderTreeBuilder builder, int sequence, string titleKey, string sourceCode, string relatedCode, RenderFragment example)
    {
        // The region isolates this section's frames, so several sections can use the same inner
        // numbers 0–4.
        builder.OpenRegion(sequence);
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", L[titleKey].Value);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        // RelatedCode is added only when a string exists, so DemoSection keeps its own default
        // when it is absent.
        if (relatedCode != null)
        {
            builder.AddComponentParameter(3, "RelatedCode", relatedCode);
        }
        builder.AddAttribute(4, "ExampleContent", example);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// This helper is static because it needs neither the localizer nor the fields. The optional
    /// Direction and Wrap keep fixed sequence numbers whether or not they are emitted, so diffing
    /// stays stable.
    /// </summary>
    private static void AddStack(RenderTreeBuilder builder, int gap, RenderFragment content, bool row = false)
    {
        builder.OpenComponent<SbStack>(0);
        if (row)
        {
            builder.AddComponentParameter(1, "Direction", SbStackDirection.Row);
        }
        builder.AddComponentParameter(2, "Gap", gap);
        if (row)
        {
            builder.AddComponentParameter(3, "Wrap", true);
        }
        builder.AddAttribute(4, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each optional argument is emitted only when supplied, leaving SbCheckbox's own default
    /// otherwise. The region lets every call reuse sequence numbers 0–6.
    /// </summary>
    private void AddCheckbox(RenderTreeBuilder builder, int sequence, string labelKey, bool value,
        Action<bool> valueChanged = null, bool? indeterminate = null, bool disabled = false, SbColor? color = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbCheckbox>(0);
        builder.AddComponentParameter(1, "Label", L[labelKey].Value);
        builder.AddComponentParameter(2, "Value", value);
        if (indeterminate.HasValue)
        {
            builder.AddComponentParameter(3, "Indeterminate", indeterminate.Value);
        }
        if (valueChanged != null)
        {
            // Creating the callback with this component as receiver routes the call through its
            // event handling. That re-renders the component afterwards, so updated fields reach
            // every box.
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<bool>(this, valueChanged));
        }
        if (disabled)
        {
            builder.AddComponentParameter(5, "Disabled", true);
        }
        if (color.HasValue)
        {
            builder.AddComponentParameter(6, "Color", color.Value);
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Checking select-all sets all three items true, and unchecking sets them false. The count is
    /// then 3 or 0, so clearing _indeterminate agrees with what UpdateSelectAllState would compute.
    /// </summary>
    private void OnSelectAllChanged(bool value)
    {
        _selectAll = value;
        _indeterminate = false;
        _item1 = _item2 = _item3 = value;
    }

    /// <summary>
    /// Each item handler stores its own value and then recomputes the select-all state from all
    /// three items.
    /// </summary>
    private void OnItem1Changed(bool value)
    {
        _item1 = value;
        UpdateSelectAllState();
    }

    private void OnItem2Changed(bool value)
    {
        _item2 = value;
        UpdateSelectAllState();
    }

    private void OnItem3Changed(bool value)
    {
        _item3 = value;
        UpdateSelectAllState();
    }

    /// <summary>
    /// The select-all state is derived only from the item fields. For example, (true, false, true)
    /// gives count 2, so select-all is false and indeterminate is true. (true, true, true) gives 3,
    /// so select-all is true and indeterminate is false. (false, false, false) gives 0, so both are
    /// false.
    /// </summary>
    private void UpdateSelectAllState()
    {
        var count = (_item1 ? 1 : 0) + (_item2 ? 1 : 0) + (_item3 ? 1 : 0);
        _selectAll = count == 3;
        _indeterminate = count > 0 && count < 3;
    }
}
