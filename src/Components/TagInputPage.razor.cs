/*
 * Renders a routed demo page for SbTagInput with six sections: basic, max tags, duplicates, custom
 * delimiters, prepopulated and disabled. Each section is a DemoSection that gets a localized
 * title, a live example, and two snippet constants to display. BuildRenderTree writes the whole
 * tree by hand: a page title, then a DemoLayout holding a heading, a description, the six sections
 * and a DocViewer. Five examples keep their tags in a page field through a Tags value plus a
 * TagsChanged callback. The disabled example passes only Tags and Disabled, so its field keeps its
 * initial entries.
 */
using System.Collections.Generic;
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
/// The page is served at this path. It has no route parameters, so all state lives in the fields
/// below.
/// </summary>
[Route("/demo/velnenix/tag-input")]
public class TagInputPage : ComponentBase
{
    /// <summary>
    /// The localizer supplies every visible string built in BuildRenderTree: the tab title,
    /// heading, description, section titles, labels and placeholders. The snippet constants are the
    /// only hard-coded display text.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Each of these lists backs exactly one section. A TagsChanged callback replaces the field
    /// with whatever list the component reports, so after an edit the field may refer to a
    /// different list object than the one created here.
    /// </summary>
    private List<string> _tags = new();
    private List<string> _skills = new();
    private List<string> _items = new();
    private List<string> _emails = new();
    /// <summary>
    /// These starting values make the Prepopulated example show three tags on first render. The
    /// text in prepopulatedCodeBehind repeats this initializer by hand, so the two must be kept in
    /// step.
    /// </summary>
    private List<string> _categories = new() { "Technology", "Business", "Design" };
    /// <summary>
    /// This list is never reassigned, because the Disabled section registers no TagsChanged
    /// callback.
    /// </summary>
    private List<string> _lockedTags = new() { "Read-only", "Tag 1", "Tag 2" };

    #region Code

    /// <summary>
    /// The snippet constants are display text only: each pair goes to a DemoSection as SourceCode
    /// (markup) and RelatedCode (field declaration). They are not compiled or run, so changing the
    /// live render code below does not update them.
    /// </summary>
    private const string basicCodeBehind = """
        private List<string> _tags = new();
        """;

    private const string basicCode = """
        <SbFormField Label="Tags">
            <SbTagInput @bind-Tags="_tags" Placeholder="Add tags..." />
        </SbFormField>
        """;

    private const string maxTagsCodeBehind = """
        private List<string> _skills = new();
        """;

    /// <summary>
    /// The snippet sets MaxTags as a Razor attribute, while the live example at the matching
    /// section passes the number 5 directly as a component parameter.
    /// </summary>
    private const string maxTagsCode = """
        <SbFormField Label="Skills">
            <SbTagInput @bind-Tags="_skills" 
                       MaxTags="5"
                       Placeholder="Add up to 5 skills..." />
        </SbFormField>
        """;

    private const string duplicatesCodeBehind = """
        private List<string> _items = new();
        """;

    private const string duplicatesCode = """
        <SbFormField Label="Items">
            <SbTagInput @bind-Tags="_items" 
                       AllowDuplicates="true" />
        </SbFormField>
        """;

    private const string delimitersCodeBehind = """
        private List<string> _emails = new();
        """;

    /// <summary>
    /// The Delimiters expression here mirrors the array the live example passes: the key name
    /// "Enter" and a single space.
    /// </summary>
    private const string delimitersCode = """
        <SbFormField Label="Emails">
            <SbTagInput @bind-Tags="_emails" 
                       Delimiters="@(new[] { "Enter", " " })"
                       Placeholder="Enter emails separated by space..." />
        </SbFormField>
        """;

    private const string prepopulatedCodeBehind = """
        private List<string> _categories = new() { "Technology", "Business", "Design" };
        """;

    private const string prepopulatedCode = """
        <SbFormField Label="Categories">
            <SbTagInput @bind-Tags="_categories" />
        </SbFormField>
        """;

    private const string disabledCodeBehind = """
        private List<string> _lockedTags = new() { "Read-only", "Tag 1", "Tag 2" };
        """;

    private const string disabledCode = """
        <SbFormField Label="Locked Tags">
            <SbTagInput Tags="@_lockedTags" Disabled="true" />
        </SbFormField>
        """;

    #endregion

    /// <summary>
    /// Every integer argument is a sequence number that Blazor uses to match frames between
    /// renders. The numbers are literal constants and increase in source order, and the count
    /// continues through the nested lambdas (0 to 131). A new frame needs its own constant in that
    /// order; numbers computed at run time would defeat the diffing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle sets the browser tab title. Its text is the localized page name and the demo
        // name joined by " - ".
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            title.AddContent(2, L["Menu:Demo:TagInput"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        // The markup frames holding only newlines and spaces reproduce the whitespace a .razor
        // template would emit between elements. They do not change behavior.
        builder.AddMarkupContent(3, "\n\n");

        // DemoLayout receives everything that follows as one ChildContent fragment, closed at the
        // end of the method.
        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            // Level 1 makes this the page's top heading; the section titles are handed to
            // DemoSection as plain strings.
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:TagInput"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, L["Demo:TagInputPageDescription"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            // Basic
            layout.OpenComponent<DemoSection>(18);
            // Each DemoSection receives four parameters: Title, SourceCode, RelatedCode and an
            // ExampleContent fragment. All six sections follow this same shape.
            layout.AddComponentParameter(19, "Title", L["Demo:TagInputBasic"].Value);
            layout.AddComponentParameter(20, "SourceCode", basicCode);
            layout.AddComponentParameter(21, "RelatedCode", basicCodeBehind);
            layout.AddAttribute(22, "ExampleContent", (RenderFragment)(section =>
            {
                section.OpenComponent<SbStack>(23);
                section.AddComponentParameter(24, "Gap", 4);
                // Every example stack is limited to 400px wide with a gap of 4, so the six inputs
                // line up the same way.
                section.AddComponentParameter(25, "Style", "max-width: 400px;");
                section.AddAttribute(26, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFormField>(27);
                    stack.AddComponentParameter(28, "Label", L["Demo:TagInputTags"].Value);
                    stack.AddAttribute(29, "ChildContent", (RenderFragment)(field =>
                    {
                        field.OpenComponent<SbTagInput>(30);
                        field.AddComponentParameter(31, "Placeholder", L["Demo:TagInputPlaceholderAdd"].Value);
                        // Passing the field as Tags and a TagsChanged callback together gives
                        // two-way binding, the same effect as @bind-Tags in the snippet.
                        field.AddComponentParameter(32, "Tags", _tags);
                        // The callback is created with this page as its receiver, so Blazor
                        // re-renders the page after it runs. For example, adding "a" raises
                        // TagsChanged with a list containing "a". _tags is set to that list, and
                        // the next render passes it back and shows "Tags: a" in the caption.
                        field.AddComponentParameter(33, "TagsChanged",
                            EventCallback.Factory.Create<List<string>>(this, value => _tags = value));
                        field.CloseComponent();
                    }));
                    stack.CloseComponent();
                    stack.AddMarkupContent(34, "\n                ");

                    stack.OpenComponent<SbText>(35);
                    stack.AddComponentParameter(36, "Variant", SbTextVariant.Caption);
                    stack.AddComponentParameter(37, "Color", SbColor.Muted);
                    stack.AddAttribute(38, "ChildContent", (RenderFragment)(text =>
                    {
                        text.AddContent(39, L["Demo:TagInputTags"].Value);
                        text.AddContent(40, ": ");
                        // string.Join over an empty list yields an empty string, so before any tag
                        // is added the caption reads just the label followed by ": ".
                        text.AddContent(41, string.Join(", ", _tags));
                    }));
                    stack.CloseComponent();
                }));
                section.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(42, "\n\n    ");

            // Max tags
            layout.OpenComponent<DemoSection>(43);
            layout.AddComponentParameter(44, "Title", L["Demo:TagInputMaxTags"].Value);
            layout.AddComponentParameter(45, "SourceCode", maxTagsCode);
            layout.AddComponentParameter(46, "RelatedCode", maxTagsCodeBehind);
            layout.AddAttribute(47, "ExampleContent", (RenderFragment)(section =>
            {
                section.OpenComponent<SbStack>(48);
                section.AddComponentParameter(49, "Gap", 4);
                section.AddComponentParameter(50, "Style", "max-width: 400px;");
                section.AddAttribute(51, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFormField>(52);
                    stack.AddComponentParameter(53, "Label", L["Demo:TagInputSkills"].Value);
                    stack.AddAttribute(54, "ChildContent", (RenderFragment)(field =>
                    {
                        field.OpenComponent<SbTagInput>(55);
                        // MaxTags is 5 here, matching the snippet and the placeholder text the
                        // localizer supplies.
                        field.AddComponentParameter(56, "MaxTags", (int?)5);
                        field.AddComponentParameter(57, "Placeholder", L["Demo:TagInputPlaceholderSkills"].Value);
                        field.AddComponentParameter(58, "Tags", _skills);
                        field.AddComponentParameter(59, "TagsChanged",
                            EventCallback.Factory.Create<List<string>>(this, value => _skills = value));
                        field.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                section.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(60, "\n\n    ");

            // Allow duplicates
            layout.OpenComponent<DemoSection>(61);
            layout.AddComponentParameter(62, "Title", L["Demo:TagInputAllowDuplicates"].Value);
            layout.AddComponentParameter(63, "SourceCode", duplicatesCode);
            layout.AddComponentParameter(64, "RelatedCode", duplicatesCodeBehind);
            layout.AddAttribute(65, "ExampleContent", (RenderFragment)(section =>
            {
                section.OpenComponent<SbStack>(66);
                section.AddComponentParameter(67, "Gap", 4);
                section.AddComponentParameter(68, "Style", "max-width: 400px;");
                section.AddAttribute(69, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFormField>(70);
                    stack.AddComponentParameter(71, "Label", L["Demo:TagInputItems"].Value);
                    stack.AddAttribute(72, "ChildContent", (RenderFragment)(field =>
                    {
                        field.OpenComponent<SbTagInput>(73);
                        // AllowDuplicates is set to true only in this section; the other five
                        // examples leave it unset.
                        field.AddComponentParameter(74, "AllowDuplicates", true);
                        field.AddComponentParameter(75, "Tags", _items);
                        field.AddComponentParameter(76, "TagsChanged",
                            EventCallback.Factory.Create<List<string>>(this, value => _items = value));
                        field.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                section.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(77, "\n\n    ");

            // Custom delimiters
            layout.OpenComponent<DemoSection>(78);
            layout.AddComponentParameter(79, "Title", L["Demo:TagInputCustomDelimiters"].Value);
            layout.AddComponentParameter(80, "SourceCode", delimitersCode);
            layout.AddComponentParameter(81, "RelatedCode", delimitersCodeBehind);
            layout.AddAttribute(82, "ExampleContent", (RenderFragment)(section =>
            {
                section.OpenComponent<SbStack>(83);
                section.AddComponentParameter(84, "Gap", 4);
                section.AddComponentParameter(85, "Style", "max-width: 400px;");
                section.AddAttribute(86, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFormField>(87);
                    stack.AddComponentParameter(88, "Label", L["Demo:TagInputEmails"].Value);
                    stack.AddAttribute(89, "ChildContent", (RenderFragment)(field =>
                    {
                        field.OpenComponent<SbTagInput>(90);
                        // A new two-element array is allocated each time this fragment runs. Its
                        // entries are the key name "Enter" and a single space, so either should
                        // finish a tag in this example.
                        field.AddComponentParameter(91, "Delimiters", new[] { "Enter", " " });
                        field.AddComponentParameter(92, "Placeholder", L["Demo:TagInputPlaceholderEmails"].Value);
                        field.AddComponentParameter(93, "Tags", _emails);
                        field.AddComponentParameter(94, "TagsChanged",
                            EventCallback.Factory.Create<List<string>>(this, value => _emails = value));
                        field.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                section.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(95, "\n\n    ");

            // Prepopulated
            layout.OpenComponent<DemoSection>(96);
            layout.AddComponentParameter(97, "Title", L["Demo:TagInputPrepopulated"].Value);
            layout.AddComponentParameter(98, "SourceCode", prepopulatedCode);
            layout.AddComponentParameter(99, "RelatedCode", prepopulatedCodeBehind);
            layout.AddAttribute(100, "ExampleContent", (RenderFragment)(section =>
            {
                section.OpenComponent<SbStack>(101);
                section.AddComponentParameter(102, "Gap", 4);
                section.AddComponentParameter(103, "Style", "max-width: 400px;");
                section.AddAttribute(104, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFormField>(105);
                    stack.AddComponentParameter(106, "Label", L["Demo:TagInputCategories"].Value);
                    stack.AddAttribute(107, "ChildContent", (RenderFragment)(field =>
                    {
                        field.OpenComponent<SbTagInput>(108);
                        // _categories starts with three entries, so this example shows tags before
                        // any input. Edits replace the field through the callback below, like the
                        // other bound sections.
                        field.AddComponentParameter(109, "Tags", _categories);
                        field.AddComponentParameter(110, "TagsChanged",
                            EventCallback.Factory.Create<List<string>>(this, value => _categories = value));
                        field.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                section.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(111, "\n\n    ");

            // Disabled
            layout.OpenComponent<DemoSection>(112);
            layout.AddComponentParameter(113, "Title", L["Demo:TagInputDisabled"].Value);
            layout.AddComponentParameter(114, "SourceCode", disabledCode);
            layout.AddComponentParameter(115, "RelatedCode", disabledCodeBehind);
            layout.AddAttribute(116, "ExampleContent", (RenderFragment)(section =>
            {
                section.OpenComponent<SbStack>(117);
                section.AddComponentParameter(118, "Gap", 4);
                section.AddComponentParameter(119, "Style", "max-width: 400px;");
                section.AddAttribute(120, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<SbFormField>(121);
                    stack.AddComponentParameter(122, "Label", L["Demo:TagInputLockedTags"].Value);
                    stack.AddAttribute(123, "ChildContent", (RenderFragment)(field =>
                    {
                        field.OpenComponent<SbTagInput>(124);
                        // Only Tags and Disabled are passed, with no TagsChanged. Even if the
                        // component raised a change, nothing would store it, so _lockedTags keeps
                        // its three initial entries.
                        field.AddComponentParameter(125, "Tags", _lockedTags);
                        field.AddComponentParameter(126, "Disabled", true);
                        field.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                section.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(127, "\n\n    ");

            // A second divider separates the six examples from the documentation viewer below
            // them.
            layout.OpenComponent<SbDivider>(128);
            layout.CloseComponent();
            layout.AddMarkupContent(129, "\n\n    ");

            layout.OpenComponent<DocViewer>(130);
            // DocViewer is given the component name as a plain string rather than a localized
            // value.
            layout.AddComponentParameter(131, "DocName", "SbTagInput");
            layout.CloseComponent();
        }));
        // This closes the DemoLayout opened at the start. Every OpenComponent call in this method
        // is paired with a CloseComponent on the same builder; an unpaired call would leave the
        // frame tree malformed.
        builder.CloseComponent();
    }
}
