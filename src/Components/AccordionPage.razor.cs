/*
 * Builds the accordion demo page entirely in C# render-tree code, with no Razor markup. The page
 * sets the browser title, then passes BuildContent to the demo layout as its child content.
 * BuildContent emits a heading and a description, then a series of demo sections, each pairing a
 * live accordion with a snippet string. The small static helpers (Accordion, Item, Text, Subtitle,
 * SmallIcon, Stack) return deferred RenderFragments that build nothing until they are invoked. The
 * four private fields hold form state that persists across renders: input components write into
 * them through callbacks, and the next render reads them back.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Demo.DemoComponents;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Components.Navigation;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/accordion")]
public class AccordionPage : ComponentBase
{
    /// <summary>
    /// Resolved by property injection before the first render; the default! initializer only
    /// silences the nullable warning. It supplies the page title, the section titles and the
    /// description text, while the accordion item text stays as inline English literals.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Two-way bound to the text fields in the "with icons" section; they start empty and are
    /// replaced on every keystroke or change event the field reports.
    /// </summary>
    private string _accordionFullName = "";
    private string _accordionEmail = "";

    /// <summary>
    /// Backing values for the two switches in the same section; both default to false, so the
    /// switches render off on first load.
    /// </summary>
    private bool _accordionNotifications;
    private bool _accordionTwoFactor;

    /// <summary>
    /// The page title and the layout sit at sequence numbers 0–3 of this builder; the page content
    /// is handed over as a fragment, so its own sequence numbers restart at 0 without clashing with
    /// these.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title is the localized page name and the demo name joined with " - ", rebuilt on
        // every render so a culture change takes effect on the next render.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(0, L["Menu:Demo:Accordion"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(2);
        // The method group converts to a RenderFragment, so the layout decides when and where the
        // content is built.
        builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs each time the layout renders its child content, so every accordion fragment is rebuilt
    /// and picks up the current field values.
    /// </summary>
    private void BuildContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(heading => heading.AddContent(0, L["Menu:Demo:Accordion"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(3);
        builder.AddComponentParameter(4, "Color", SbColor.Muted);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, L["Demo:AccordionDescription"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(6);
        builder.CloseComponent();

        // AddSection always emits sequence numbers 0–3, so each call is wrapped in its own region
        // (7, 8, 9 …). The region gives those repeated numbers a separate scope, so the diff can
        // tell one section's frames from another's.
        builder.OpenRegion(7);
        AddSection(builder, L["Demo:BasicAccordion"].Value, basicCode, Accordion(false,
            Item("What is VelneNix?", Text("VelneNix is a comprehensive component library for Blazor applications, providing a rich set of UI components following modern design principles.")),
            Item("How do I get started?", Text("Install the VelneNix NuGet package and add it to your Blazor project. Then you can start using the components in your pages.")),
            Item("Is it free to use?", Text("Yes, VelneNix is open source and free to use in your projects."))));
        builder.CloseRegion();

        builder.OpenRegion(8);
        AddSection(builder, L["Demo:MultipleExpanded"].Value, multipleCode, Accordion(true,
            Item("Section 1", Text("This accordion allows multiple sections to be expanded at the same time.")),
            Item("Section 2", Text("Try expanding multiple sections simultaneously.")),
            Item("Section 3", Text("All sections can remain open together."))));
        builder.CloseRegion();

        builder.OpenRegion(9);
        AddSection(builder, L["Demo:WithIcons"].Value, iconsCode, Accordion(false,
            Item("Personal Information", Stack(3, fields =>
            {
                // AddTextField and AddSwitch both start at sequence 0 on the shared stack builder,
                // so each call gets its own region; without them the two fields would emit
                // identical sequence numbers.
                fields.OpenRegion(0);
                // The last argument is an expression tree pointing at the field itself, and the
                // setter lambda writes the new value back, completing the
                // Value/ValueChanged/ValueExpression binding triple.
                AddTextField(fields, "Full Name", null, _accordionFullName, value => _accordionFullName = value, () => _accordionFullName);
                fields.CloseRegion();
                fields.OpenRegion(1);
                AddTextField(fields, "Email", "email", _accordionEmail, value => _accordionEmail = value, () => _accordionEmail);
                fields.CloseRegion();
            }), icon: SmallIcon("user")),
            Item("Account Settings", Stack(3, switches =>
            {
                switches.OpenRegion(0);
                AddSwitch(switches, "Enable notifications", _accordionNotifications, value => _accordionNotifications = value);
                switches.CloseRegion();
                switches.OpenRegion(1);
                AddSwitch(switches, "Two-factor authentication", _accordionTwoFactor, value => _accordionTwoFactor = value);
                switches.CloseRegion();
            }), icon: SmallIcon("settings")),
            Item("Security", Text("Change your password and manage security settings."), icon: SmallIcon("lock"))));
        builder.CloseRegion();

        builder.OpenRegion(10);
        AddSection(builder, L["Demo:WithSubtitles"].Value, subtitlesCode, Accordion(false,
            Item("Profile", Text("Update your profile details including name, email, and avatar."),
                subtitle: Subtitle("Manage your personal information")),
            Item("Notifications", Text("Choose which notifications you want to receive via email or push."),
                subtitle: Subtitle("Configure notification preferences"))));
        builder.CloseRegion();

        builder.OpenRegion(11);
        AddSection(builder, L["Demo:DefaultExpanded"].Value, defaultExpandedCode, Accordion(false,
            Item("Introduction", Text("This section is expanded by default when the page loads."), defaultExpanded: true),
            Item("Details", Text("This section starts collapsed.")),
            Item("Conclusion", Text("This section also starts collapsed."))));
        builder.CloseRegion();

        builder.OpenRegion(12);
        AddSection(builder, L["Demo:DisabledItems"].Value, disabledCode, Accordion(false,
            Item("Available Section", Text("This section can be expanded and collapsed.")),
            Item("Disabled Section", Text("This content is not accessible because the item is disabled."), disabled: true),
            Item("Another Available Section", Text("This section is also interactive."))));
        builder.CloseRegion();

        builder.OpenRegion(13);
        AddSection(builder, L["Demo:FAQExample"].Value, faqCode, Accordion(false,
            Item("How do I reset my password?", Stack(2, steps =>
            {
                steps.OpenRegion(0);
                // Text returns a fragment, and calling it on this builder writes its frames
                // inline. It is wrapped in region 0 so its internal sequence 0–1 cannot collide
                // with the markup emitted at sequence 1 below.
                Text("To reset your password:")(steps);
                steps.CloseRegion();
                // Raw HTML is inserted as a markup frame and is not escaped; the inline style
                // reads the spacing CSS variable so the list indent follows the theme.
                steps.AddMarkupContent(1, "<ol style=\"margin-left: var(--sb-space-4);\"><li>Click on \"Forgot Password\" on the login page</li>\n                                <li>Enter your email address</li>\n                                <li>Check your email for the reset link</li>\n                                <li>Follow the instructions to create a new password</li></ol>");
            }), icon: SmallIcon("help-circle")),
            Item("How do I contact support?", contact =>
            {
                // Same pattern as the password item, but the content is passed directly as a
                // lambda instead of through Stack, so the text and the list are not wrapped in a
                // stack with a gap.
                contact.OpenRegion(0);
                Text("You can reach our support team via:")(contact);
                contact.CloseRegion();
                contact.AddMarkupContent(1, "<ul style=\"margin-left: var(--sb-space-4);\"><li>Email: support@example.com</li>\n                            <li>Phone: 1-800-123-4567</li>\n                            <li>Live chat (available 9 AM - 5 PM EST)</li></ul>");
            }, icon: SmallIcon("help-circle")),
            Item("What payment methods do you accept?", Text("We accept all major credit cards (Visa, MasterCard, American Express), PayPal, and bank transfers."),
                icon: SmallIcon("help-circle")),
            Item("Can I cancel my subscription?", Text("Yes, you can cancel your subscription at any time from your account settings. Your access will continue until the end of your current billing period."),
                icon: SmallIcon("help-circle"))));
        builder.CloseRegion();

        builder.OpenRegion(14);
        // An accordion fragment can itself be an item's content, because Accordion returns an
        // ordinary RenderFragment; the inner accordion keeps its own expand state independently of
        // the outer one.
        AddSection(builder, L["Demo:NestedAccordions"].Value, nestedCode, Accordion(false,
            Item("Category 1", Accordion(false,
                Item("Subcategory 1.1", Text("Content for subcategory 1.1")),
                Item("Subcategory 1.2", Text("Content for subcategory 1.2")))),
            Item("Category 2", Text("Content for category 2"))));
        builder.CloseRegion();

        builder.OpenComponent<SbDivider>(15);
        builder.CloseComponent();

        // After the demos, a documentation viewer is rendered for the name "SbAccordion".
        builder.OpenComponent<DocViewer>(16);
        builder.AddComponentParameter(17, "DocName", "SbAccordion");
        builder.CloseComponent();
    }

    /// <summary>
    /// Emits one DemoSection with the title, the snippet string, and the live example as its
    /// ExampleContent fragment. The example is not built here; DemoSection invokes it when it
    /// renders.
    /// </summary>
    private static void AddSection(RenderTreeBuilder builder, string title, string sourceCode, RenderFragment example)
    {
        builder.OpenComponent<DemoSection>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddComponentParameter(2, "SourceCode", sourceCode);
        builder.AddAttribute(3, "ExampleContent", example);
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds a deferred fragment over the given item fragments. With multiple = false the Multiple
    /// parameter is omitted entirely, so the accordion keeps its own default rather than receiving
    /// an explicit false.
    /// </summary>
    private static RenderFragment Accordion(bool multiple, params RenderFragment[] items) => builder =>
    {
        builder.OpenComponent<SbAccordion>(0);
        if (multiple)
        {
            builder.AddComponentParameter(1, "Multiple", true);
        }
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            // Every item fragment starts at sequence 0, so each one is wrapped in a region
            // numbered by its index. For three items, regions 0, 1 and 2 keep their frames apart,
            // and reordering the array changes which region each item diffs against.
            for (var i = 0; i < items.Length; i++)
            {
                content.OpenRegion(i);
                items[i](content);
                content.CloseRegion();
            }
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Builds one accordion item. Only Title and ChildContent are always set; the optional flags
    /// and fragments are added only when they are set, so unset options fall back to the item's
    /// defaults.
    /// </summary>
    private static RenderFragment Item(string title, RenderFragment content, RenderFragment? icon = null,
        RenderFragment? subtitle = null, bool defaultExpanded = false, bool disabled = false) => builder =>
    {
        builder.OpenComponent<SbAccordionItem>(0);
        builder.AddComponentParameter(1, "Title", title);
        // The sequence numbers stay fixed whether or not a branch runs. For example, a disabled
        // item that is not expanded emits 0, 1, 3 and 6, and the diff still matches frames by
        // number.
        if (defaultExpanded)
        {
            builder.AddComponentParameter(2, "DefaultExpanded", true);
        }
        if (disabled)
        {
            builder.AddComponentParameter(3, "Disabled", true);
        }
        if (icon != null)
        {
            builder.AddAttribute(4, "Icon", icon);
        }
        if (subtitle != null)
        {
            builder.AddAttribute(5, "Subtitle", subtitle);
        }
        // ChildContent is added last at sequence 6, after the optional frames, keeping ascending
        // order within this fragment.
        builder.AddAttribute(6, "ChildContent", content);
        builder.CloseComponent();
    };

    /// <summary>
    /// Wraps a plain string in a default-styled text component; the string is added as text
    /// content, so any markup characters in it are shown literally rather than parsed.
    /// </summary>
    private static RenderFragment Text(string content) => builder =>
    {
        builder.OpenComponent<SbText>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, content)));
        builder.CloseComponent();
    };

    /// <summary>
    /// Same as Text but small and muted, for use in an item's Subtitle slot beneath the title.
    /// </summary>
    private static RenderFragment Subtitle(string content) => builder =>
    {
        builder.OpenComponent<SbText>(0);
        builder.AddComponentParameter(1, "Size", (SbSize?)SbSize.Sm);
        builder.AddComponentParameter(2, "Color", SbColor.Muted);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, content)));
        builder.CloseComponent();
    };

    /// <summary>
    /// Every demo icon uses the small size; name is the icon identifier that SbIcon resolves.
    /// </summary>
    private static RenderFragment SmallIcon(string name) => builder =>
    {
        builder.OpenComponent<SbIcon>(0);
        builder.AddComponentParameter(1, "Name", name);
        builder.AddComponentParameter(2, "Size", SbSize.Sm);
        builder.CloseComponent();
    };

    /// <summary>
    /// Lays out the content with the given gap value (3 for the form fields, 2 for the FAQ steps);
    /// the content fragment is passed through unchanged as the stack's children.
    /// </summary>
    private static RenderFragment Stack(int gap, RenderFragment content) => builder =>
    {
        builder.OpenComponent<ValdeRa.VelneNix.Components.Layout.SbStack>(0);
        builder.AddComponentParameter(1, "Gap", gap);
        builder.AddAttribute(2, "ChildContent", content);
        builder.CloseComponent();
    };

    /// <summary>
    /// Not static because the callback is created with this as its receiver. The type parameter is
    /// only set when it is non-null, so "Full Name" uses the field's default type and "Email"
    /// passes "email".
    /// </summary>
    private void AddTextField(RenderTreeBuilder builder, string label, string? type, string value,
        Action<string> setValue, Expression<Func<string>> valueExpression)
    {
        builder.OpenComponent<SbTextField<string>>(0);
        builder.AddComponentParameter(1, "Label", label);
        if (type != null)
        {
            builder.AddComponentParameter(2, "Type", type);
        }
        builder.AddComponentParameter(3, "Value", value);
        // Binding the callback to the page component means that, after setValue runs, the page
        // re-renders with the new field value.
        builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
        // Input components read this expression to identify the bound field, for example for
        // validation messages.
        builder.AddComponentParameter(5, "ValueExpression", valueExpression);
        builder.CloseComponent();
    }

    /// <summary>
    /// Unlike AddTextField, no value expression is passed, only Value and a ValueChanged callback
    /// that writes back to the page field.
    /// </summary>
    private void AddSwitch(RenderTreeBuilder builder, string label, bool value, Action<bool> setValue)
    {
        builder.OpenComponent<SbSwitch>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "Value", value);
        builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<bool>(this, setValue));
        builder.CloseComponent();
    }

        /// <summary>
        /// Each snippet string is passed to AddSection as display text only; it is never compiled
        /// or rendered as a component. The snippets shorten the item text with ellipses and can
        /// omit items shown in the live example.
        /// </summary>
        const string basicCode = @"<SbAccordion>
    <SbAccordionItem Title=""What is VelneNix?"">
        <SbText>VelneNix is a comprehensive component library...</SbText>
    </SbAccordionItem>
    
    <SbAccordionItem Title=""How do I get started?"">
        <SbText>Install the VelneNix NuGet package...</SbText>
    </SbAccordionItem>
    
    <SbAccordionItem Title=""Is it free to use?"">
        <SbText>Yes, VelneNix is open source...</SbText>
    </SbAccordionItem>
</SbAccordion>";

        const string multipleCode = @"<SbAccordion Multiple=""true"">
    <SbAccordionItem Title=""Section 1"">
        <SbText>Multiple sections can be expanded...</SbText>
    </SbAccordionItem>
    
    <SbAccordionItem Title=""Section 2"">
        <SbText>Try expanding multiple sections...</SbText>
    </SbAccordionItem>
    
    <SbAccordionItem Title=""Section 3"">
        <SbText>All sections can remain open...</SbText>
    </SbAccordionItem>
</SbAccordion>";

        /// <summary>
        /// This snippet shows the Icon and ChildContent slots used by Item's icon argument. It
        /// lists only the first field and the first switch, and leaves out the Security item.
        /// </summary>
        const string iconsCode = @"<SbAccordion>
    <SbAccordionItem Title=""Personal Information"">
        <Icon>
            <SbIcon Name=""user"" Size=""SbSize.Sm"" />
        </Icon>
        <ChildContent>
            <SbTextField Label=""Full Name"" />
        </ChildContent>
    </SbAccordionItem>
    
    <SbAccordionItem Title=""Account Settings"">
        <Icon>
            <SbIcon Name=""settings"" Size=""SbSize.Sm"" />
        </Icon>
        <ChildContent>
            <SbSwitch Label=""Enable notifications"" />
        </ChildContent>
    </SbAccordionItem>
</SbAccordion>";

        const string subtitlesCode = @"<SbAccordion>
    <SbAccordionItem Title=""Profile"">
        <Subtitle>
            <SbText Size=""SbSize.Sm"" Color=""SbColor.Muted"">
                Manage your personal information
            </SbText>
        </Subtitle>
        <ChildContent>
            <SbText>Update your profile details...</SbText>
        </ChildContent>
    </SbAccordionItem>
</SbAccordion>";

        const string defaultExpandedCode = @"<SbAccordion>
    <SbAccordionItem Title=""Introduction"" DefaultExpanded=""true"">
        <SbText>This section is expanded by default...</SbText>
    </SbAccordionItem>
    
    <SbAccordionItem Title=""Details"">
        <SbText>This section starts collapsed...</SbText>
    </SbAccordionItem>
</SbAccordion>";

        const string disabledCode = @"<SbAccordion>
    <SbAccordionItem Title=""Available Section"">
        <SbText>This section can be expanded...</SbText>
    </SbAccordionItem>
    
    <SbAccordionItem Title=""Disabled Section"" Disabled=""true"">
        <SbText>This content is not accessible...</SbText>
    </SbAccordionItem>
</SbAccordion>";

        /// <summary>
        /// Only the first FAQ item appears here, and its list is shorter than the live one; an HTML
        /// comment marks the items that are left out.
        /// </summary>
        const string faqCode = @"<SbAccordion>
    <SbAccordionItem Title=""How do I reset my password?"">
        <Icon>
            <SbIcon Name=""help-circle"" Size=""SbSize.Sm"" />
        </Icon>
        <ChildContent>
            <SbText>To reset your password:</SbText>
            <ol>
                <li>Click on ""Forgot Password""</li>
                <li>Enter your email</li>
                <li>Check your email for reset link</li>
            </ol>
        </ChildContent>
    </SbAccordionItem>
    <!-- More FAQ items... -->
</SbAccordion>";

        const string nestedCode = @"<SbAccordion>
    <SbAccordionItem Title=""Category 1"">
        <SbAccordion>
            <SbAccordionItem Title=""Subcategory 1.1"">
                <SbText>Nested content...</SbText>
            </SbAccordionItem>
            <SbAccordionItem Title=""Subcategory 1.2"">
                <SbText>Nested content...</SbText>
            </SbAccordionItem>
        </SbAccordion>
    </SbAccordionItem>
</SbAccordion>";
}
