/*
 * Renders a demo page for the stepper component by building its render tree by hand with
 * RenderTreeBuilder. BuildRenderTree sets the browser title and hands BuildPageContent to
 * DemoLayout. BuildPageContent emits a heading, nine DemoSection blocks and a DocViewer. Each
 * section pairs a live SbStepper with constant markup and code-behind strings that are only
 * displayed as text. Small helpers each emit one component. AddStepper, AddTextField and
 * AddSection are instance methods because they use the localizer or create EventCallbacks on this,
 * which write user changes back into the page's private fields and re-render the page.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Navigation;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Demo.DemoComponents;
using Volo.Abp.DependencyInjection;
using ValdeRa.VelneNix.Demo.Localization;
using Microsoft.Extensions.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/stepper")]
public class StepperPage : ComponentBase
{
    /// <summary>
    /// Resolves the page title, the section titles and the success message. Indexing it yields a
    /// LocalizedString, which converts implicitly to string where a string parameter or cast
    /// expects one.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
    /// <summary>
    /// Each live stepper has its own index field, so moving through one example leaves the others
    /// where they are. The basic section uses _activeIndex1, and the numbers are not in section
    /// order: the custom-button section uses _activeIndex9. Every index starts at the first step,
    /// 0.
    /// </summary>
    private int _activeIndex1 = 0;
    private int _activeIndex2 = 0;
    private int _activeIndex3 = 0;
    private int _activeIndex4 = 0;
    private int _activeIndex5 = 0;
    private int _activeIndex6 = 0;
    private int _activeIndex7 = 0;
    private int _activeIndex8 = 0;
    private int _activeIndex9 = 0;
    
    /// <summary>
    /// Set only by HandleFinish and never cleared in this class. Once a user finishes the stepper
    /// in the finish-callback section, its success alert stays visible for the life of the
    /// component.
    /// </summary>
    private bool _finished = false;
    /// <summary>
    /// Backs the SbSwitch on the vertical stepper's Preferences step. It is written through that
    /// switch's ValueChanged callback.
    /// </summary>
    private bool _step5Newsletters = false;

    /// <summary>
    /// Each sample is a pair of constants: the markup shown as SourceCode and the code-behind shown
    /// as RelatedCode in a DemoSection. They are display text only, and nothing here compiles or
    /// runs them, so editing them does not change the live example beside them.
    /// </summary>
    private const string basicCodeBehind = @"private int _activeIndex = 0;";
    private const string basicCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"">
    <SbStep Label=""Select campaign settings"">
        <SbCard>
            <SbHeading Level=""3"">Campaign Settings</SbHeading>
            <SbText>Configure your campaign.</SbText>
        </SbCard>
    </SbStep>
    
    <SbStep Label=""Create an ad group"">
        <SbCard>
            <SbHeading Level=""3"">Ad Group</SbHeading>
            <SbText>Set up your ad group.</SbText>
        </SbCard>
    </SbStep>
    
    <SbStep Label=""Create an ad"">
        <SbCard>
            <SbHeading Level=""3"">Create Ad</SbHeading>
            <SbText>Design your ad.</SbText>
        </SbCard>
    </SbStep>
</SbStepper>";

    private const string descriptionsCodeBehind = @"private int _activeIndex = 0;";
    private const string descriptionsCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"">
    <SbStep Label=""Account"" Description=""Enter your personal details"">
        <SbCard>
            <SbTextField Label=""Full Name"" />
        </SbCard>
    </SbStep>
    
    <SbStep Label=""Address"" Description=""Provide shipping address"">
        <SbCard>
            <SbTextField Label=""Street Address"" />
        </SbCard>
    </SbStep>
</SbStepper>";

    private const string optionalCodeBehind = @"private int _activeIndex = 0;";
    private const string optionalCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"">
    <SbStep Label=""Basic Info"">
        <SbCard><SbText>Required step</SbText></SbCard>
    </SbStep>
    
    <SbStep Label=""Additional Details"" Optional=""true"">
        <SbCard><SbText>Optional step</SbText></SbCard>
    </SbStep>
    
    <SbStep Label=""Confirmation"">
        <SbCard><SbText>Final step</SbText></SbCard>
    </SbStep>
</SbStepper>";

    private const string nonLinearCodeBehind = @"private int _activeIndex = 0;";
    private const string nonLinearCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"" Linear=""false"">
    <SbStep Label=""Step 1"">
        <SbCard><SbText>Click any step to jump</SbText></SbCard>
    </SbStep>
    
    <SbStep Label=""Step 2"">
        <SbCard><SbText>Non-sequential navigation</SbText></SbCard>
    </SbStep>
    
    <SbStep Label=""Step 3"">
        <SbCard><SbText>Flexible order</SbText></SbCard>
    </SbStep>
</SbStepper>";

    private const string verticalCodeBehind = @"private int _activeIndex = 0;";
    private const string verticalCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"" 
          Orientation=""SbStepperOrientation.Vertical"">
    <SbStep Label=""Personal Details"">
        <SbCard><SbTextField Label=""Name"" /></SbCard>
    </SbStep>
    
    <SbStep Label=""Company Info"">
        <SbCard><SbTextField Label=""Company"" /></SbCard>
    </SbStep>
</SbStepper>";
    
    /// <summary>
    /// Two-way bound to the text fields in the descriptions section. Values typed into one step
    /// survive switching to another step because they live on the page, not in the step.
    /// </summary>
    private string _step2FullName = string.Empty;
    private string _step2Email = string.Empty;
    private string _step2Street = string.Empty;
    private string _step2City = string.Empty;

    /// <summary>
    /// Passed as the OnFinish callback of the finish-callback stepper. Because it is wrapped by
    /// EventCallback.Factory.Create with this as receiver, ComponentBase re-renders after it runs,
    /// which makes the alert appear.
    /// </summary>
    private void HandleFinish()
    {
        _finished = true;
    }

    /// <summary>
    /// Two-way bound to the text fields in the vertical-orientation section, the same way the
    /// _step2 fields serve the descriptions section.
    /// </summary>
    private string _step5Name = string.Empty;
    private string _step5Email = string.Empty;
    private string _step5Company = string.Empty;
    private string _step5JobTitle = string.Empty;
    
    private const string iconsCodeBehind = @"private int _activeIndex = 0;";
    private const string iconsCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"">
    <SbStep Label=""Account"">
        <Icon>
            <SbIcon Name=""user"" Size=""SbSize.Sm"" />
        </Icon>
        <ChildContent>
            <SbCard><SbText>Create account</SbText></SbCard>
        </ChildContent>
    </SbStep>
    
    <SbStep Label=""Payment"">
        <Icon>
            <SbIcon Name=""credit-card"" Size=""SbSize.Sm"" />
        </Icon>
        <ChildContent>
            <SbCard><SbText>Enter payment</SbText></SbCard>
        </ChildContent>
    </SbStep>
</SbStepper>";

    private const string customButtonTextCodeBehind = @"private int _activeIndex = 0;";
    private const string customButtonTextCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex""
          BackText=""Previous""
          NextText=""Continue""
          FinishText=""Complete Setup""
          OptionalText=""(Optional)"">
    <SbStep Label=""Step 1"">
        <SbCard><SbText>First step content</SbText></SbCard>
    </SbStep>
    <SbStep Label=""Step 2"" Optional=""true"">
        <SbCard><SbText>Optional step content</SbText></SbCard>
    </SbStep>
    <SbStep Label=""Step 3"">
        <SbCard><SbText>Final step content</SbText></SbCard>
    </SbStep>
</SbStepper>";

    private const string noNavCodeBehind = @"private int _activeIndex = 0;";
    private const string noNavCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"" 
          ShowNavigation=""false"" 
          Linear=""false"">
    <SbStep Label=""Introduction"">
        <SbCard><SbText>Custom navigation below</SbText></SbCard>
    </SbStep>
    <!-- More steps... -->
</SbStepper>

<SbStack Direction=""SbStackDirection.Row"" Gap=""2"">
    <SbButton Disabled=""@(_activeIndex == 0)"" 
             OnClick=""@(() => _activeIndex--)"">
        Previous
    </SbButton>
    <SbButton OnClick=""@(() => _activeIndex++)"">Next</SbButton>
</SbStack>";
    /// <summary>
    /// Code-behind sample for the finish-callback section. It mirrors the _finished field and
    /// HandleFinish method that this page really uses.
    /// </summary>
    private const string finishCodeBehind = @"private int _activeIndex = 0;
private bool _finished = false;

private void HandleFinish()
{
    _finished = true;
}";
    private const string finishCode = @"<SbStepper @bind-ActiveIndex=""_activeIndex"" OnFinish=""HandleFinish"">
    <SbStep Label=""Step 1"">
        <SbCard><SbText>First step</SbText></SbCard>
    </SbStep>
    <SbStep Label=""Step 2"">
        <SbCard><SbText>Second step</SbText></SbCard>
    </SbStep>
    <SbStep Label=""Final Step"">
        <SbCard><SbText>Click Finish</SbText></SbCard>
    </SbStep>
</SbStepper>";

    /// <summary>
    /// The title fragment and the layout are opened on the same builder with ascending sequence
    /// numbers 0 to 4. Blazor's diffing relies on these numbers to match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The tab title joins two localized strings with " - ". For example, "Stepper" and
        // "VelneNix Demo" give "Stepper - VelneNix Demo".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, (string)L["Menu:Demo:Stepper"] + " - " + (string)L["Menu:Demo:VelneNixDemo"])));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(3);
        // Passing the method group as a RenderFragment means BuildPageContent runs whenever
        // DemoLayout renders its child content. The current field values are read at that time.
        builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildPageContent);
        builder.CloseComponent();
    }

    private void BuildPageContent(RenderTreeBuilder builder)
    {
        AddHeading(builder, 1, L["Menu:Demo:Stepper"]);
        AddText(builder, L["Demo:StepperDescription"], SbColor.Muted);

        // Dividers use sequence numbers 100 and 101. The sibling helpers called on this builder
        // use low fixed numbers such as 0 to 5 and 60 to 64.
        builder.OpenComponent<SbDivider>(100);
        builder.CloseComponent();

        // Each section passes the current index and a setter lambda. Together they act like
        // @bind-ActiveIndex: the stepper receives the value each render and reports changes
        // through the setter.
        AddSection(builder, "Demo:BasicStepper", basicCode, basicCodeBehind, example =>
            AddStepper(example, _activeIndex1, value => _activeIndex1 = value, steps =>
            {
                AddStep(steps, "Select campaign settings", card =>
                {
                    AddHeading(card, 3, "Campaign Settings");
                    AddText(card, "Configure your campaign name and description.");
                });
                AddStep(steps, "Create an ad group", card =>
                {
                    AddHeading(card, 3, "Ad Group");
                    AddText(card, "Set up your ad group and targeting options.");
                });
                AddStep(steps, "Create an ad", card =>
                {
                    AddHeading(card, 3, "Create Ad");
                    AddText(card, "Design your advertisement content.");
                });
            }));

        AddSection(builder, "Demo:WithDescriptions", descriptionsCode, descriptionsCodeBehind, example =>
            AddStepper(example, _activeIndex2, value => _activeIndex2 = value, steps =>
            {
                // Each step's fields are wrapped in an SbStack with gap 4 so that the two inputs
                // sit spaced inside the step's card.
                AddStep(steps, "Account Information", card => AddStack(card, 4, fields =>
                {
                    // The getter lambda becomes the ValueExpression, which identifies which field
                    // the input edits. The setter and the current value complete the two-way
                    // binding.
                    AddTextField(fields, "Full Name", _step2FullName, value => _step2FullName = value, () => _step2FullName, placeholder: "John Doe");
                    AddTextField(fields, "Email", _step2Email, value => _step2Email = value, () => _step2Email, placeholder: "john@example.com", type: "email");
                }), description: "Enter your personal details");
                AddStep(steps, "Address", card => AddStack(card, 4, fields =>
                {
                    AddTextField(fields, "Street Address", _step2Street, value => _step2Street = value, () => _step2Street);
                    AddTextField(fields, "City", _step2City, value => _step2City = value, () => _step2City);
                }), description: "Provide your shipping address");
                AddStep(steps, "Review", card =>
                {
                    AddHeading(card, 3, "Review Your Details");
                    AddText(card, "Please review the information you've provided.", SbColor.Muted);
                }, description: "Confirm your information");
            }));

        AddSection(builder, "Demo:WithOptionalSteps", optionalCode, optionalCodeBehind, example =>
            AddStepper(example, _activeIndex3, value => _activeIndex3 = value, steps =>
            {
                AddStep(steps, "Basic Info", card => AddText(card, "Required: Enter basic information."));
                AddStep(steps, "Additional Details", card => AddText(card, "Optional: Add extra details if you wish."), optional: true);
                AddStep(steps, "Confirmation", card => AddText(card, "Required: Confirm your submission."));
            }));

        AddSection(builder, "Demo:NonLinearStepper", nonLinearCode, nonLinearCodeBehind, example =>
            AddStepper(example, _activeIndex4, value => _activeIndex4 = value, steps =>
            {
                AddStep(steps, "Step 1", card => AddText(card, "You can jump to any step in non-linear mode."));
                AddStep(steps, "Step 2", card => AddText(card, "Click any step number to navigate."));
                AddStep(steps, "Step 3", card => AddText(card, "No need to follow sequential order."));
            }, parameters => parameters.AddComponentParameter(41, "Linear", false)));

        AddSection(builder, "Demo:VerticalOrientation", verticalCode, verticalCodeBehind, example =>
            AddStepper(example, _activeIndex5, value => _activeIndex5 = value, steps =>
            {
                AddStep(steps, "Personal Details", card => AddStack(card, 3, fields =>
                {
                    AddTextField(fields, "Name", _step5Name, value => _step5Name = value, () => _step5Name);
                    AddTextField(fields, "Email", _step5Email, value => _step5Email = value, () => _step5Email, type: "email");
                }));
                AddStep(steps, "Company Info", card => AddStack(card, 3, fields =>
                {
                    AddTextField(fields, "Company Name", _step5Company, value => _step5Company = value, () => _step5Company);
                    AddTextField(fields, "Job Title", _step5JobTitle, value => _step5JobTitle = value, () => _step5JobTitle);
                }));
                AddStep(steps, "Preferences", card =>
                {
                    // Written inline rather than through a helper because a bool switch is needed
                    // here and AddTextField only builds string text fields.
                    card.OpenComponent<SbSwitch>(70);
                    card.AddComponentParameter(71, "Label", "Receive newsletters");
                    card.AddComponentParameter(72, "Value", _step5Newsletters);
                    // The switch's ValueChanged callback is created on this so that the page
                    // re-renders after the newsletter flag changes.
                    card.AddComponentParameter(73, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => _step5Newsletters = value));
                    card.CloseComponent();
                });
            }, parameters => parameters.AddComponentParameter(42, "Orientation", SbStepperOrientation.Vertical)));

        AddSection(builder, "Demo:CustomIcons", iconsCode, iconsCodeBehind, example =>
            AddStepper(example, _activeIndex6, value => _activeIndex6 = value, steps =>
            {
                // StepIcon returns a fragment that is placed in the step's Icon slot, not in its
                // card content.
                AddStep(steps, "Account", card => AddText(card, "Create your account"), icon: StepIcon("user"));
                AddStep(steps, "Payment", card => AddText(card, "Enter payment details"), icon: StepIcon("credit-card"));
                AddStep(steps, "Complete", card => AddText(card, "All set!"), icon: StepIcon("check"));
            }));

        // This section uses _activeIndex9, while the sections after it use _activeIndex7 and
        // _activeIndex8. Renumbering the fields must keep each section tied to a single field.
        AddSection(builder, "Demo:StepperCustomButtonText", customButtonTextCode, customButtonTextCodeBehind, example =>
            AddStepper(example, _activeIndex9, value => _activeIndex9 = value, steps =>
            {
                AddStep(steps, "Step 1", card => AddText(card, "First step content"));
                AddStep(steps, "Step 2", card => AddText(card, "Optional step content"), optional: true);
                AddStep(steps, "Step 3", card => AddText(card, "Final step content"));
            }, parameters =>
            {
                // These four parameters replace the stepper's button and optional-step labels with
                // fixed English text rather than localized text.
                parameters.AddComponentParameter(43, "BackText", "Previous");
                parameters.AddComponentParameter(44, "NextText", "Continue");
                parameters.AddComponentParameter(45, "FinishText", "Complete Setup");
                parameters.AddComponentParameter(46, "OptionalText", "(Optional)");
            }));

        // The stepper here hides its own navigation and is non-linear. The button row below is the
        // only way to move between steps, and both controls share _activeIndex7.
        AddSection(builder, "Demo:WithoutNavigationButtons", noNavCode, noNavCodeBehind, example =>
            AddStack(example, 4, content =>
            {
                AddStepper(content, _activeIndex7, value => _activeIndex7 = value, steps =>
                {
                    AddStep(steps, "Introduction", card => AddText(card, "Welcome! Use the custom buttons below to navigate."));
                    AddStep(steps, "Details", card => AddText(card, "This stepper has custom navigation controls."));
                    AddStep(steps, "Finish", card => AddText(card, "You've reached the end!"));
                }, parameters =>
                {
                    parameters.AddComponentParameter(47, "ShowNavigation", false);
                    parameters.AddComponentParameter(48, "Linear", false);
                });

                content.OpenComponent<SbStack>(80);
                content.AddComponentParameter(81, "Direction", SbStackDirection.Row);
                content.AddComponentParameter(82, "Gap", 2);
                content.AddComponentParameter(83, "Justify", SbJustify.SpaceBetween);
                content.AddAttribute(84, "ChildContent", (RenderFragment)(buttons =>
                {
                    buttons.OpenComponent<SbButton>(85);
                    buttons.AddComponentParameter(86, "Variant", SbButtonVariant.Outlined);
                    // Previous is disabled on the first step. While index 0 is shown, the
                    // decrement never runs, so the index does not reach -1.
                    buttons.AddComponentParameter(87, "Disabled", _activeIndex7 == 0);
                    buttons.AddComponentParameter(88, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _activeIndex7--));
                    buttons.AddAttribute(89, "ChildContent", TextContent("Previous"));
                    buttons.CloseComponent();

                    buttons.OpenComponent<SbButton>(90);
                    // The index is capped at 2, the last of the three steps. For example, at index
                    // 1 Next moves to 2, and at index 2 Math.Min(3, 2) keeps it at 2. If a step is
                    // added, this cap and the check on the "Done" label must change with it.
                    buttons.AddComponentParameter(91, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _activeIndex7 = Math.Min(_activeIndex7 + 1, 2)));
                    // The label switches to "Done" on the last step. Only the text changes; the
                    // click still runs the capped increment.
                    buttons.AddAttribute(92, "ChildContent", TextContent(_activeIndex7 == 2 ? "Done" : "Next"));
                    buttons.CloseComponent();
                }));
                content.CloseComponent();
            }));

        AddSection(builder, "Demo:WithFinishCallback", finishCode, finishCodeBehind, example =>
            AddStack(example, 4, content =>
            {
                AddStepper(content, _activeIndex8, value => _activeIndex8 = value, steps =>
                {
                    AddStep(steps, "Step 1", card => AddText(card, "First step content"));
                    AddStep(steps, "Step 2", card => AddText(card, "Second step content"));
                    AddStep(steps, "Final Step", card => AddText(card, "Click Finish to complete"));
                }, parameters => parameters.AddComponentParameter(49, "OnFinish", EventCallback.Factory.Create(this, HandleFinish)));

                // Evaluated each time the section renders, so the alert appears on the first
                // render after HandleFinish sets the flag.
                if (_finished)
                {
                    content.OpenComponent<SbAlert>(93);
                    content.AddComponentParameter(94, "Severity", SbAlertSeverity.Success);
                    content.AddAttribute(95, "ChildContent", TextContent(L["Demo:StepperCompletedSuccess"]));
                    content.CloseComponent();
                }
            }));

        builder.OpenComponent<SbDivider>(101);
        builder.CloseComponent();

        // Shows the reference documentation named "SbStepper" below all the examples.
        builder.OpenComponent<DocViewer>(102);
        builder.AddComponentParameter(103, "DocName", "SbStepper");
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps a plain string as a RenderFragment for components that take ChildContent. It is also
    /// used for the button labels and the alert text.
    /// </summary>
    private static RenderFragment TextContent(string text) => builder => builder.AddContent(0, text);

    private static void AddHeading(RenderTreeBuilder builder, int level, string text)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", level);
        builder.AddAttribute(2, "ChildContent", TextContent(text));
        builder.CloseComponent();
    }

    /// <summary>
    /// Color is added only when the caller supplies one. Without it, SbText receives no Color
    /// parameter and keeps whatever default it defines.
    /// </summary>
    private static void AddText(RenderTreeBuilder builder, string text, SbColor? color = null)
    {
        builder.OpenComponent<SbText>(3);
        if (color.HasValue)
        {
            builder.AddComponentParameter(4, "Color", color.Value);
        }
        builder.AddAttribute(5, "ChildContent", TextContent(text));
        builder.CloseComponent();
    }

    /// <summary>
    /// The returned fragment captures name. Each call gives an independent icon at size Sm that
    /// renders only where a step places it.
    /// </summary>
    private static RenderFragment StepIcon(string name) => builder =>
    {
        builder.OpenComponent<SbIcon>(0);
        builder.AddComponentParameter(1, "Name", name);
        builder.AddComponentParameter(2, "Size", SbSize.Sm);
        builder.CloseComponent();
    };

    /// <summary>
    /// Description, Optional and Icon are added only when the caller supplies them, so unset steps
    /// keep SbStep's own defaults. Optional is passed only as true, never as false. The caller's
    /// content is always wrapped in an SbCard inside the step.
    /// </summary>
    private static void AddStep(RenderTreeBuilder builder, string label, RenderFragment cardContent, string? description = null, bool optional = false, RenderFragment? icon = null)
    {
        builder.OpenComponent<SbStep>(10);
        builder.AddComponentParameter(11, "Label", label);
        if (description != null)
        {
            builder.AddComponentParameter(12, "Description", description);
        }
        if (optional)
        {
            builder.AddComponentParameter(13, "Optional", true);
        }
        if (icon != null)
        {
            builder.AddAttribute(14, "Icon", icon);
        }
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<SbCard>(16);
            card.AddAttribute(17, "ChildContent", cardContent);
            card.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void AddTextField(RenderTreeBuilder builder, string label, string value, Action<string> setValue, Expression<Func<string>> valueExpression, string? placeholder = null, string? type = null)
    {
        builder.OpenComponent<SbTextField<string>>(20);
        builder.AddComponentParameter(21, "Label", label);
        if (placeholder != null)
        {
            builder.AddComponentParameter(22, "Placeholder", placeholder);
        }
        if (type != null)
        {
            builder.AddComponentParameter(23, "Type", type);
        }
        builder.AddComponentParameter(24, "Value", value);
        builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(26, "ValueExpression", valueExpression);
        builder.CloseComponent();
    }

    private static void AddStack(RenderTreeBuilder builder, int gap, RenderFragment content)
    {
        builder.OpenComponent<SbStack>(30);
        builder.AddComponentParameter(31, "Gap", gap);
        builder.AddAttribute(32, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// addParameters runs right after the component opens, so its parameters precede ActiveIndex,
    /// ActiveIndexChanged and ChildContent. If it is null, no extra parameters are added.
    /// </summary>
    private void AddStepper(RenderTreeBuilder builder, int activeIndex, Action<int> setActiveIndex, RenderFragment steps, Action<RenderTreeBuilder>? addParameters = null)
    {
        builder.OpenComponent<SbStepper>(40);
        addParameters?.Invoke(builder);
        builder.AddComponentParameter(50, "ActiveIndex", activeIndex);
        // The setter runs when the stepper reports a new index. Because the callback is bound to
        // this, ComponentBase re-renders the page after it runs, and the new index is passed back
        // in on the next render.
        builder.AddComponentParameter(51, "ActiveIndexChanged", EventCallback.Factory.Create(this, setActiveIndex));
        builder.AddAttribute(52, "ChildContent", steps);
        builder.CloseComponent();
    }

    /// <summary>
    /// titleKey is a localization key resolved here. sourceCode and relatedCode are passed as
    /// given, and example is the live content the section renders.
    /// </summary>
    private void AddSection(RenderTreeBuilder builder, string titleKey, string sourceCode, string relatedCode, RenderFragment example)
    {
        builder.OpenComponent<DemoSection>(60);
        builder.AddComponentParameter(61, "Title", (string)L[titleKey]);
        builder.AddComponentParameter(62, "SourceCode", sourceCode);
        builder.AddComponentParameter(63, "RelatedCode", relatedCode);
        builder.AddAttribute(64, "ExampleContent", example);
        builder.CloseComponent();
    }
}
