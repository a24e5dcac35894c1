/*
 * Renders a demo page for the SbTextArea component, with its render tree built by hand in C#
 * rather than from Razor markup. The page has a localized heading and description, then eight
 * DemoSection blocks, then a DocViewer. Each section pairs a live SbTextArea example with a fixed
 * code string that shows the equivalent markup. Every editable example reads its text from a
 * private field and writes edits back through a ValueChanged callback, and that callback makes the
 * page render again with the new value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The page answers this route only, and the demo layout and navigation show it there.
/// </summary>
[Route("/demo/velnenix/text-area")]
public class TextAreaPage : ComponentBase
{
    /// <summary>
    /// The injected localizer supplies the page title, heading, description and every section
    /// title, and each one is cast to string where it is used; null! only silences the nullable
    /// warning until injection sets the property.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    /// <summary>
    /// Each section keeps its own backing field, so typing in one example never changes another;
    /// starting at "" means the first Value passed down is an empty string, not null.
    /// </summary>
    private string basicValue = "";
    private string labelValue = "";
    private string requiredValue = "";
    private string helperValue = "";
    private string errorValue = "";
    private string characterCountValue = "";
    /// <summary>
    /// Starts with text so the read-only example has something to show, because it cannot be typed
    /// into.
    /// </summary>
    private string readOnlyValue = "This content is read-only and cannot be edited.";
    /// <summary>
    /// The code strings are shown as text only and nothing links them to the real parameters in
    /// BuildRenderTree, so a change to one side must be copied by hand to the other; for example,
    /// basicCode says Rows="4" and the basic example also passes 4.
    /// </summary>
    private string basicCode = "<SbTextArea \n" +
        "    @bind-Value=\"basicValue\"\n" +
        "    Placeholder=\"Enter your message...\" \n" +
        "    Rows=\"4\" />";
    
    private string labelCode = "<SbTextArea \n" +
        "    @bind-Value=\"labelValue\"\n" +
        "    Label=\"Description\"\n" +
        "    Placeholder=\"Enter description...\" \n" +
        "    Rows=\"5\" />";
    
    private string requiredCode = "<SbTextArea \n" +
        "    @bind-Value=\"requiredValue\"\n" +
        "    Label=\"Message\"\n" +
        "    Required=\"true\"\n" +
        "    Placeholder=\"This field is required...\" \n" +
        "    Rows=\"4\" />";
    
    private string disabledCode = "<SbTextArea \n" +
        "    Value=\"This field is disabled\"\n" +
        "    Label=\"Disabled\"\n" +
        "    Disabled=\"true\" \n" +
        "    Rows=\"3\" />";
    
    private string helperCode = "<SbTextArea \n" +
        "    @bind-Value=\"helperValue\"\n" +
        "    Label=\"Comments\"\n" +
        "    HelperText=\"Maximum 500 characters\"\n" +
        "    Placeholder=\"Enter comments...\" \n" +
        "    Rows=\"4\" />";
    
    private string errorCode = "<SbTextArea \n" +
        "    @bind-Value=\"errorValue\"\n" +
        "    Label=\"Feedback\"\n" +
        "    Error=\"true\"\n" +
        "    ErrorMessage=\"This field contains invalid content\"\n" +
        "    Placeholder=\"Enter feedback...\" \n" +
        "    Rows=\"4\" />";
    
    private string characterCountCode = "<SbTextArea \n" +
        "    @bind-Value=\"characterCountValue\"\n" +
        "    Label=\"Bio\"\n" +
        "    MaxLength=\"500\"\n" +
        "    ShowCharacterCount=\"true\"\n" +
        "    Placeholder=\"Tell us about yourself...\" \n" +
        "    Rows=\"4\" />";
    
    private string readOnlyCode = "<SbTextArea \n" +
        "    @bind-Value=\"readOnlyValue\"\n" +
        "    Label=\"View Only\"\n" +
        "    ReadOnly=\"true\"\n" +
        "    Rows=\"3\" />";

    /// <summary>
    /// Sequence numbers are fixed literals that run 0 to 113 in source order, even inside nested
    /// fragments; the renderer matches frames between renders by these numbers, so reusing or
    /// computing them would break or slow down the diff. Each Open call must be paired with a Close
    /// call at the same level.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The PageTitle content joins two localized entries with " - ", so entries "A" and "B"
        // give the title "A - B".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, (string)L["Menu:Demo:TextArea"] + " - " + (string)L["Menu:Demo:VelneNixDemo"])));
        builder.CloseComponent();
        // This markup holds only the whitespace that Razor would emit between elements, so it does
        // not change the layout.
        builder.AddMarkupContent(3, "\n\n");

        // All visible content goes into the DemoLayout's ChildContent fragment, and the layout
        // renders that fragment with its own builder.
        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
                heading.AddContent(9, (string)L["Menu:Demo:TextArea"])));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                text.AddContent(14, (string)L["Demo:TextAreaPageDescription"])));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            // Basic usage
            layout.OpenComponent<DemoSection>(18);
            // Every DemoSection gets the same three parameters: a localized Title, the matching
            // code string as SourceCode, and an ExampleContent fragment that holds the live
            // component.
            layout.AddComponentParameter(19, "Title", (string)L["Demo:TextAreaBasicUsage"]);
            layout.AddComponentParameter(20, "SourceCode", basicCode);
            layout.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(22);
                example.AddComponentParameter(23, "Placeholder", "Enter your message...");
                example.AddComponentParameter(24, "Rows", 4);
                // Passing Value together with ValueChanged is the manual form of the @bind-Value
                // shown in basicCode.
                example.AddComponentParameter(25, "Value", basicValue);
                // Creating the callback with this as receiver makes the page render again after
                // the lambda runs; typing "hi" sets basicValue to "hi", and the next render passes
                // "hi" back down as Value.
                example.AddComponentParameter(26, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => basicValue = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(27, "\n\n    ");

            // With label
            layout.OpenComponent<DemoSection>(28);
            layout.AddComponentParameter(29, "Title", (string)L["Demo:TextAreaWithLabel"]);
            layout.AddComponentParameter(30, "SourceCode", labelCode);
            layout.AddAttribute(31, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(32);
                example.AddComponentParameter(33, "Label", "Description");
                example.AddComponentParameter(34, "Placeholder", "Enter description...");
                example.AddComponentParameter(35, "Rows", 5);
                // Same binding pattern as the basic example, but this one writes labelValue and
                // uses five rows.
                example.AddComponentParameter(36, "Value", labelValue);
                example.AddComponentParameter(37, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => labelValue = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(38, "\n\n    ");

            // Required
            layout.OpenComponent<DemoSection>(39);
            layout.AddComponentParameter(40, "Title", (string)L["Demo:TextAreaRequired"]);
            layout.AddComponentParameter(41, "SourceCode", requiredCode);
            layout.AddAttribute(42, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(43);
                example.AddComponentParameter(44, "Label", "Message");
                // Only the Required flag is passed here, so whatever SbTextArea does with it comes
                // from the component itself, not from this page.
                example.AddComponentParameter(45, "Required", true);
                example.AddComponentParameter(46, "Placeholder", "This field is required...");
                example.AddComponentParameter(47, "Rows", 4);
                example.AddComponentParameter(48, "Value", requiredValue);
                example.AddComponentParameter(49, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => requiredValue = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(50, "\n\n    ");

            // Disabled
            layout.OpenComponent<DemoSection>(51);
            layout.AddComponentParameter(52, "Title", (string)L["Demo:TextAreaDisabled"]);
            layout.AddComponentParameter(53, "SourceCode", disabledCode);
            layout.AddAttribute(54, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(55);
                // The value is a literal and there is no ValueChanged callback, so the text shown
                // here is not kept in any field.
                example.AddComponentParameter(56, "Value", "This field is disabled");
                example.AddComponentParameter(57, "Label", "Disabled");
                example.AddComponentParameter(58, "Disabled", true);
                example.AddComponentParameter(59, "Rows", 3);
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(60, "\n\n    ");

            // With helper text
            layout.OpenComponent<DemoSection>(61);
            layout.AddComponentParameter(62, "Title", (string)L["Demo:TextAreaWithHelperText"]);
            layout.AddComponentParameter(63, "SourceCode", helperCode);
            layout.AddAttribute(64, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(65);
                example.AddComponentParameter(66, "Label", "Comments");
                // The helper text is just a displayed string; this page does not enforce the
                // 500-character limit it mentions.
                example.AddComponentParameter(67, "HelperText", "Maximum 500 characters");
                example.AddComponentParameter(68, "Placeholder", "Enter comments...");
                example.AddComponentParameter(69, "Rows", 4);
                example.AddComponentParameter(70, "Value", helperValue);
                example.AddComponentParameter(71, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => helperValue = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(72, "\n\n    ");

            // Error state
            layout.OpenComponent<DemoSection>(73);
            layout.AddComponentParameter(74, "Title", (string)L["Demo:TextAreaError"]);
            layout.AddComponentParameter(75, "SourceCode", errorCode);
            layout.AddAttribute(76, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(77);
                example.AddComponentParameter(78, "Label", "Feedback");
                // The error state is fixed at true with a fixed message, so it stays the same
                // whatever the user types into errorValue.
                example.AddComponentParameter(79, "Error", true);
                example.AddComponentParameter(80, "ErrorMessage", "This field contains invalid content");
                example.AddComponentParameter(81, "Placeholder", "Enter feedback...");
                example.AddComponentParameter(82, "Rows", 4);
                example.AddComponentParameter(83, "Value", errorValue);
                example.AddComponentParameter(84, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => errorValue = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(85, "\n\n    ");

            // Character count
            layout.OpenComponent<DemoSection>(86);
            layout.AddComponentParameter(87, "Title", (string)L["Demo:TextAreaCharacterCount"]);
            layout.AddComponentParameter(88, "SourceCode", characterCountCode);
            layout.AddAttribute(89, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(90);
                example.AddComponentParameter(91, "Label", "Bio");
                // Boxing an int? that holds 500 stores a plain boxed int, so the component
                // receives 500.
                example.AddComponentParameter(92, "MaxLength", (int?)500);
                // The character count is turned on by this flag together with MaxLength; this page
                // only supplies the two values.
                example.AddComponentParameter(93, "ShowCharacterCount", true);
                example.AddComponentParameter(94, "Placeholder", "Tell us about yourself...");
                example.AddComponentParameter(95, "Rows", 4);
                example.AddComponentParameter(96, "Value", characterCountValue);
                example.AddComponentParameter(97, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => characterCountValue = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(98, "\n\n    ");

            // Read-only
            layout.OpenComponent<DemoSection>(99);
            layout.AddComponentParameter(100, "Title", (string)L["Demo:TextAreaReadOnly"]);
            layout.AddComponentParameter(101, "SourceCode", readOnlyCode);
            layout.AddAttribute(102, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbTextArea>(103);
                example.AddComponentParameter(104, "Label", "View Only");
                // The field is still bound through ValueChanged, so readOnlyValue would take any
                // value the component reports back.
                example.AddComponentParameter(105, "ReadOnly", true);
                example.AddComponentParameter(106, "Rows", 3);
                example.AddComponentParameter(107, "Value", readOnlyValue);
                example.AddComponentParameter(108, "ValueChanged",
                    EventCallback.Factory.Create<string>(this, value => readOnlyValue = value));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(109, "\n\n    ");

            layout.OpenComponent<SbDivider>(110);
            layout.CloseComponent();
            layout.AddMarkupContent(111, "\n\n    ");

            // The DocViewer comes after the final divider, and its DocName is the plain component
            // name, not a localized key.
            layout.OpenComponent<DocViewer>(112);
            layout.AddComponentParameter(113, "DocName", "SbTextArea");
            layout.CloseComponent();
        }));
        // Closes the DemoLayout that wraps all the page content; PageTitle was already closed
        // before the layout was opened.
        builder.CloseComponent();
    }
}
