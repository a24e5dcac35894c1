/*
 * A routable Blazor page that builds its whole render tree in C# and shows five select demos:
 * basic, item-bound, disabled, clearable and searchable. BuildRenderTree sets the browser title
 * and passes BuildPageContent to DemoLayout, which lays out the heading, description, the five
 * DemoSections and a DocViewer. Each Build*Example method nests RenderStack, then RenderFormField,
 * then a select component. Every interactive example binds Value to a private field and uses a
 * ValueChanged callback that writes the field back, so the next render shows the new choice in its
 * "Selected:" line. The snippet strings are only displayed beside each demo and are never
 * compiled.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The class derives from ComponentBase with no markup file, so the route attribute here is what
/// makes the page reachable and BuildRenderTree supplies all of its output.
/// </summary>
[Route("/demo/velnenix/select")]
public class SelectPage : ComponentBase
{
    /// <summary>
    /// Injected before the first render, which is why null! is acceptable; every key is looked up
    /// again on each render rather than cached.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Starts as an empty string, so the "Selected:" line after the basic select shows no value
    /// until the user picks a country.
    /// </summary>
    private string _selectedCountry = "";

    /// <summary>
    /// In a verbatim string a doubled quote stands for one quote, so the page displays this as a
    /// single line of C# with an empty string literal.
    /// </summary>
    private string basicSelectCodeBehind = @"private string _selectedCountry = """";";

    /// <summary>
    /// Markup shown to readers for the basic demo; BuildBasicExample builds the same structure by
    /// hand, so a change to one should be mirrored in the other.
    /// </summary>
    private string basicSelectCode = @"<SbFormField Label=""Country"" InputId=""country"">
    <SbSimpleSelect TValue=""string"" @bind-Value=""_selectedCountry"" Id=""country"" Placeholder=""Select a country"">
        <SbSelectOption TValue=""string"" Value=""us"">United States</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""uk"">United Kingdom</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""ca"">Canada</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""au"">Australia</SbSelectOption>
    </SbSimpleSelect>
</SbFormField>";

    /// <summary>
    /// Receives the Value string of the chosen StatusOption through the ValueChanged callback in
    /// BuildWithItemsExample.
    /// </summary>
    private string? _selectedStatus = "";

    /// <summary>
    /// Passed as the Items parameter on every render; the select shows each entry's Label and binds
    /// to its Value.
    /// </summary>
    private List<StatusOption> _statusOptions = new()
    {
        new StatusOption { Value = "active", Label = "Active" },
        new StatusOption { Value = "pending", Label = "Pending" },
        new StatusOption { Value = "inactive", Label = "Inactive" },
        new StatusOption { Value = "archived", Label = "Archived" }
    };

    private string withItemsCodeBehind = @"private string _selectedStatus = """";

private List<StatusOption> _statusOptions = new()
{
    new StatusOption { Value = ""active"", Label = ""Active"" },
    new StatusOption { Value = ""pending"", Label = ""Pending"" },
    new StatusOption { Value = ""inactive"", Label = ""Inactive"" },
    new StatusOption { Value = ""archived"", Label = ""Archived"" }
};

private class StatusOption
{
    public string Value { get; set; } = """";
    public string Label { get; set; } = """";
}";

    /// <summary>
    /// The TextField and ValueField lambdas in this snippet correspond to the two Func casts passed
    /// in BuildWithItemsExample.
    /// </summary>
    private string withItemsCode = @"<SbFormField Label=""Status"" InputId=""status"">
    <SbSelect TItem=""StatusOption"" TValue=""string""
              Items=""_statusOptions""
              @bind-Value=""_selectedStatus""
              Id=""status""
              Placeholder=""Select status""
              TextField=""@(s => s.Label)""
              ValueField=""@(s => s.Value)"" />
</SbFormField>";

    /// <summary>
    /// The disabled demo has no code-behind snippet, so its RenderSection call passes null and no
    /// RelatedCode parameter is set.
    /// </summary>
    private string disabledCode = @"<SbFormField Label=""Disabled Select"" InputId=""disabled-select"">
    <SbSimpleSelect TValue=""string"" Value=""option1"" Id=""disabled-select"" Disabled=""true"">
        <SbSelectOption TValue=""string"" Value=""option1"">Option 1</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""option2"">Option 2</SbSelectOption>
    </SbSimpleSelect>
</SbFormField>";

    /// <summary>
    /// Starts as "red" so the clearable demo opens with a value already chosen; if the select ever
    /// reports null, the display line falls back to "None".
    /// </summary>
    private string? _clearableValue = "red";

    private string clearableCodeBehind = @"private string? _clearableValue = ""red"";";

    private string clearableCode = @"<SbFormField Label=""Clearable Select"" InputId=""clearable-select"">
    <SbSimpleSelect TValue=""string"" @bind-Value=""_clearableValue"" Id=""clearable-select"" Clearable=""true"">
        <SbSelectOption TValue=""string"" Value=""red"">Red</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""green"">Green</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""blue"">Blue</SbSelectOption>
    </SbSimpleSelect>
</SbFormField>";

    /// <summary>
    /// Left null, so the searchable demo's display line reads "None" until a fruit is chosen.
    /// </summary>
    private string? _searchableValue;

    private string searchableCodeBehind = @"private string? _searchableValue;";

    private string searchableCode = @"<SbFormField Label=""Fruit"" InputId=""searchable-select"">
    <SbSimpleSelect TValue=""string"" @bind-Value=""_searchableValue"" Id=""searchable-select"" Searchable=""true"" Placeholder=""Type to search..."">
        <SbSelectOption TValue=""string"" Value=""apple"">Apple</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""banana"">Banana</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""cherry"">Cherry</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""date"">Date</SbSelectOption>
        <SbSelectOption TValue=""string"" Value=""elderberry"">Elderberry</SbSelectOption>
    </SbSimpleSelect>
</SbFormField>";

    /// <summary>
    /// Sequence numbers are fixed literals per call site so Blazor's diff can match frames between
    /// renders; they must not be computed or reused inside one builder.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title text joins two localized strings with " - ", the page name first and the demo
        // name second.
        builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(0, $"{L["Menu:Demo:Select"].Value} - {L["Menu:Demo:VelneNixDemo"].Value}")));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(2);
        // The method group becomes a RenderFragment that DemoLayout invokes with its own builder,
        // so BuildPageContent's sequence numbers are separate from these.
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)BuildPageContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Sequences 0 to 14 are each used once and increase in source order, which the render tree
    /// diff relies on.
    /// </summary>
    private void BuildPageContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(heading => heading.AddContent(0, L["Menu:Demo:Select"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(3);
        builder.AddComponentParameter(4, "Color", SbColor.Muted);
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, L["Demo:SelectPageDescription"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(6);
        builder.CloseComponent();

        // Each section gets its own outer sequence, from 7 to 11; RenderSection opens a region
        // with it so the section's inner frames can restart at 0.
        RenderSection(builder, 7, L["Demo:SelectBasic"].Value, basicSelectCode, basicSelectCodeBehind, BuildBasicExample);
        RenderSection(builder, 8, L["Demo:SelectWithItems"].Value, withItemsCode, withItemsCodeBehind, BuildWithItemsExample);
        RenderSection(builder, 9, L["Demo:SelectDisabled"].Value, disabledCode, null, BuildDisabledExample);
        RenderSection(builder, 10, L["Demo:SelectClearable"].Value, clearableCode, clearableCodeBehind, BuildClearableExample);
        RenderSection(builder, 11, L["Demo:SelectSearchable"].Value, searchableCode, searchableCodeBehind, BuildSearchableExample);

        builder.OpenComponent<SbDivider>(12);
        builder.CloseComponent();

        builder.OpenComponent<DocViewer>(13);
        builder.AddComponentParameter(14, "DocName", "SbSelect");
        builder.CloseComponent();
    }

    /// <summary>
    /// Passed to DemoSection as a RenderFragment and invoked on every render, so it always reads
    /// the current field values.
    /// </summary>
    private void BuildBasicExample(RenderTreeBuilder builder)
    {
        RenderStack(builder, stack =>
        {
            RenderFormField(stack, 0, "Country", "country", field =>
            {
                field.OpenComponent<SbSimpleSelect<string>>(0);
                field.AddComponentParameter(1, "Id", "country");
                field.AddComponentParameter(2, "Placeholder", "Select a country");
                field.AddComponentParameter(3, "Value", _selectedCountry);
                // Passing this as the receiver makes Blazor re-render this page after the
                // callback, so the updated _selectedCountry appears in the display line below.
                field.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _selectedCountry = value));
                field.AddComponentParameter(5, "ChildContent", Options(
                    ("us", "United States"),
                    ("uk", "United Kingdom"),
                    ("ca", "Canada"),
                    ("au", "Australia")));
                field.CloseComponent();
            });
            // Sequence 1 follows the form field's 0 inside the same stack fragment; both calls
            // wrap themselves in regions.
            RenderSelectedText(stack, 1, _selectedCountry);
        });
    }

    private void BuildWithItemsExample(RenderTreeBuilder builder)
    {
        RenderStack(builder, stack =>
        {
            RenderFormField(stack, 0, "Status", "status", field =>
            {
                // The first type argument is the item type and the second is the bound value type.
                field.OpenComponent<SbSelect<StatusOption, string>>(0);
                field.AddComponentParameter(1, "Items", _statusOptions);
                field.AddComponentParameter(2, "Id", "status");
                field.AddComponentParameter(3, "Placeholder", "Select status");
                // AddComponentParameter takes object, so the lambdas need explicit Func casts to
                // have a delegate type.
                field.AddComponentParameter(4, "TextField", (Func<StatusOption, string>)(s => s.Label));
                field.AddComponentParameter(5, "ValueField", (Func<StatusOption, string>)(s => s.Value));
                field.AddComponentParameter(6, "Value", _selectedStatus);
                field.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _selectedStatus = value));
                field.CloseComponent();
            });
            RenderSelectedText(stack, 1, _selectedStatus);
        });
    }

    /// <summary>
    /// Value is fixed to "option1" and no ValueChanged is supplied, so the displayed choice never
    /// changes; this example also has no display line.
    /// </summary>
    private void BuildDisabledExample(RenderTreeBuilder builder)
    {
        RenderStack(builder, stack =>
        {
            RenderFormField(stack, 0, "Disabled Select", "disabled-select", field =>
            {
                field.OpenComponent<SbSimpleSelect<string>>(0);
                field.AddComponentParameter(1, "Value", "option1");
                field.AddComponentParameter(2, "Id", "disabled-select");
                field.AddComponentParameter(3, "Disabled", true);
                field.AddComponentParameter(4, "ChildContent", Options(
                    ("option1", "Option 1"),
                    ("option2", "Option 2")));
                field.CloseComponent();
            });
        });
    }

    private void BuildClearableExample(RenderTreeBuilder builder)
    {
        RenderStack(builder, stack =>
        {
            RenderFormField(stack, 0, "Clearable Select", "clearable-select", field =>
            {
                field.OpenComponent<SbSimpleSelect<string>>(0);
                field.AddComponentParameter(1, "Id", "clearable-select");
                field.AddComponentParameter(2, "Clearable", true);
                field.AddComponentParameter(3, "Placeholder", "Select an option");
                field.AddComponentParameter(4, "Value", _clearableValue);
                field.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _clearableValue = value));
                field.AddComponentParameter(6, "ChildContent", Options(
                    ("red", "Red"),
                    ("green", "Green"),
                    ("blue", "Blue")));
                field.CloseComponent();
            });
            // Null coalescing gives the user a visible word when no color is set, rather than an
            // empty display line.
            RenderSelectedText(stack, 1, _clearableValue ?? "None");
        });
    }

    private void BuildSearchableExample(RenderTreeBuilder builder)
    {
        RenderStack(builder, stack =>
        {
            RenderFormField(stack, 0, "Fruit", "searchable-select", field =>
            {
                field.OpenComponent<SbSimpleSelect<string>>(0);
                field.AddComponentParameter(1, "Id", "searchable-select");
                field.AddComponentParameter(2, "Searchable", true);
                field.AddComponentParameter(3, "Placeholder", "Type to search...");
                field.AddComponentParameter(4, "Value", _searchableValue);
                field.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _searchableValue = value));
                field.AddComponentParameter(6, "ChildContent", Options(
                    ("apple", "Apple"),
                    ("banana", "Banana"),
                    ("cherry", "Cherry"),
                    ("date", "Date"),
                    ("elderberry", "Elderberry")));
                field.CloseComponent();
            });
            RenderSelectedText(stack, 1, _searchableValue ?? "None");
        });
    }

    /// <summary>
    /// The region scopes inner sequence numbers, so every section can use 0 to 4 internally. When
    /// relatedCode is null the parameter is left out entirely and sequence 3 is skipped, which is
    /// allowed because sequences only need to increase.
    /// </summary>
    private static void RenderSection(RenderTreeBuilder builder, int sequence, string title, string sourceCode, string? relatedCode, RenderFragment exampleContent)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        if (relatedCode != null)
        {
            builder.AddComponentParameter(3, "RelatedCode", relatedCode);
        }
        builder.AddComponentParameter(4, "ExampleContent", exampleContent);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// No region is opened here because each example fragment calls this once, as its only
    /// top-level frame at sequence 0. Gap 4 and a 300px maximum width are the same for every
    /// example.
    /// </summary>
    private static void RenderStack(RenderTreeBuilder builder, RenderFragment content)
    {
        builder.OpenComponent<SbStack>(0);
        builder.AddComponentParameter(1, "Gap", 4);
        builder.AddComponentParameter(2, "Style", "max-width: 300px;");
        builder.AddComponentParameter(3, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// The region lets each caller choose the outer sequence while the label, input id and input
    /// fragment always use 1 to 3 inside it.
    /// </summary>
    private static void RenderFormField(RenderTreeBuilder builder, int sequence, string label, string inputId, RenderFragment input)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbFormField>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "InputId", inputId);
        builder.AddComponentParameter(3, "ChildContent", input);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The selected value is captured by the inner lambda at the time of the call, so the text
    /// reflects the field's value during this render pass.
    /// </summary>
    private static void RenderSelectedText(RenderTreeBuilder builder, int sequence, string? selected)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbText>(0);
        builder.AddComponentParameter(1, "Variant", SbTextVariant.Small);
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(text =>
        {
            text.AddContent(0, "Selected: ");
            text.AddContent(1, selected);
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Returns a fragment that builds one SbSelectOption&lt;string&gt; per tuple; for example
    /// ("us", "United States") becomes an option with Value "us" showing the text United States.
    /// Every iteration reuses sequence 0, and without keys, options are matched by position when
    /// the list is diffed.
    /// </summary>
    private static RenderFragment Options(params (string Value, string Text)[] options) => builder =>
    {
        foreach (var (value, text) in options)
        {
            builder.OpenComponent<SbSelectOption<string>>(0);
            builder.AddComponentParameter(1, "Value", value);
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
        }
    };

    /// <summary>
    /// Used as TItem in the item-bound demo: ValueField reads Value and TextField reads Label. Both
    /// default to an empty string, so neither is null unless explicitly set to null.
    /// </summary>
    private class StatusOption
    {
        public string Value { get; set; } = "";
        public string Label { get; set; } = "";
    }
}
