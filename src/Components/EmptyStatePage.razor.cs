/*
 * Builds a demo page for the SbEmptyState component by writing its render tree by hand. The page
 * first sets the browser title, then fills a DemoLayout with a heading, muted intro text and a
 * divider. Next come four DemoSection blocks, and each one pairs a live SbEmptyState example with
 * a fixed source snippet. A second divider and a DocViewer for "SbEmptyState" end the page. All
 * visible wording is looked up through the injected localizer by resource key, while snippets,
 * icon names and the emoji are fixed literals.
 */
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Surfaces;

using ValdeRa.VelneNix.Components.Typography;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// The page is served at this path, and it keeps no state of its own, so its output changes only
/// with the localized strings.
/// </summary>
[Route("/demo/velnenix/empty-state")]
public class EmptyStatePage : ComponentBase
{
    /// <summary>
    /// In a verbatim string each doubled quote becomes one quote character, so this displays as
    /// Title="No items found". The line break and leading spaces inside the literal are part of the
    /// displayed snippet.
    /// </summary>
    private const string basicCode = @"<SbEmptyState Title=""No items found"" 
             Description=""There are no items."" />";

    /// <summary>
    /// These constants are passed to DemoSection only as SourceCode text, so editing them does not
    /// change the live examples. The live examples also pass localized text and extra parameters
    /// such as Description and Color, which the snippets do not contain.
    /// </summary>
    private const string iconCode = @"<SbEmptyState Title=""No messages"">
    <Icon>
        <SbIcon Name=""mail"" Size=""SbSize.Xxl"" />
    </Icon>
</SbEmptyState>";

    private const string actionsCode = @"<SbEmptyState Title=""No projects yet"">
    <Actions>
        <SbButton>Create Project</SbButton>
    </Actions>
</SbEmptyState>";

    private const string emojiCode = @"<SbEmptyState IconText=""🔍"" Title=""No results"" />";

    /// <summary>
    /// The framework sets this by dependency injection before the first render; the default!
    /// initializer only suppresses the nullable warning.
    /// </summary>
    [Inject]
    private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Each Open call must be matched by a Close on the same builder before the next sibling
    /// starts. The sequence numbers are literal constants that rise from 0 to 68 across the whole
    /// method, nested fragments included. Render diffing uses them to match frames between renders,
    /// so a new frame needs an unused number rather than a computed one.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The cast gives the lambda a delegate type; without it the lambda cannot be converted to
        // the object value that AddAttribute takes.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            // The browser title is the localized page name followed by the localized showcase
            // name, e.g. "Empty State - VelneNix Demo" when those are the resource values.
            title.AddContent(2, L["Menu:Demo:EmptyState"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
        }));
        builder.CloseComponent();
        // This literal whitespace between sibling components reproduces the spacing that
        // hand-written markup would have.
        builder.AddMarkupContent(3, "\n\n");

        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<SbHeading>(6);
            layout.AddComponentParameter(7, "Level", 1);
            layout.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
            {
                heading.AddContent(9, L["Menu:Demo:EmptyState"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(10, "\n    ");

            layout.OpenComponent<SbText>(11);
            layout.AddComponentParameter(12, "Color", SbColor.Muted);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, L["Demo:DisplayWhenNoData"].Value);
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(15, "\n\n    ");

            layout.OpenComponent<SbDivider>(16);
            layout.CloseComponent();
            layout.AddMarkupContent(17, "\n\n    ");

            layout.OpenComponent<DemoSection>(18);
            layout.AddComponentParameter(19, "Title", L["Demo:BasicEmptyState"].Value);
            layout.AddComponentParameter(20, "SourceCode", basicCode);
            // The fragment runs when DemoSection renders it, so the localizer lookups inside it
            // happen at that time rather than here.
            layout.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbEmptyState>(22);
                example.AddComponentParameter(23, "Title", L["Demo:NoItemsFound"].Value);
                example.AddComponentParameter(24, "Description", L["Demo:ThereAreNoItems"].Value);
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(25, "\n\n    ");

            layout.OpenComponent<DemoSection>(26);
            layout.AddComponentParameter(27, "Title", L["Demo:WithCustomIcon"].Value);
            layout.AddComponentParameter(28, "SourceCode", iconCode);
            layout.AddAttribute(29, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbEmptyState>(30);
                example.AddComponentParameter(31, "Title", L["Demo:NoMessages"].Value);
                example.AddComponentParameter(32, "Description", L["Demo:InboxEmpty"].Value);
                // This section supplies the icon as a nested SbIcon component, while the fourth
                // section passes a plain IconText string instead.
                example.AddAttribute(33, "Icon", (RenderFragment)(icon =>
                {
                    icon.OpenComponent<SbIcon>(34);
                    icon.AddComponentParameter(35, "Name", "mail");
                    icon.AddComponentParameter(36, "Size", SbSize.Xxl);
                    icon.AddComponentParameter(37, "Color", (SbColor?)SbColor.Muted);
                    icon.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(38, "\n\n    ");

            layout.OpenComponent<DemoSection>(39);
            layout.AddComponentParameter(40, "Title", L["Demo:WithAction"].Value);
            layout.AddComponentParameter(41, "SourceCode", actionsCode);
            layout.AddAttribute(42, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbEmptyState>(43);
                example.AddComponentParameter(44, "Title", L["Demo:NoProjectsYet"].Value);
                example.AddComponentParameter(45, "Description", L["Demo:GetStartedFirstProject"].Value);
                example.AddAttribute(46, "Icon", (RenderFragment)(icon =>
                {
                    icon.OpenComponent<SbIcon>(47);
                    icon.AddComponentParameter(48, "Name", "folder-plus");
                    icon.AddComponentParameter(49, "Size", SbSize.Xxl);
                    icon.AddComponentParameter(50, "Color", (SbColor?)SbColor.Primary);
                    icon.CloseComponent();
                }));
                example.AddAttribute(51, "Actions", (RenderFragment)(actions =>
                {
                    actions.OpenComponent<SbButton>(52);
                    actions.AddAttribute(53, "ChildContent", (RenderFragment)(button =>
                    {
                        button.AddContent(54, L["Demo:CreateProject"].Value);
                    }));
                    actions.CloseComponent();
                }));
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(55, "\n\n    ");

            layout.OpenComponent<DemoSection>(56);
            layout.AddComponentParameter(57, "Title", L["Demo:CustomIconText"].Value);
            layout.AddComponentParameter(58, "SourceCode", emojiCode);
            layout.AddAttribute(59, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbEmptyState>(60);
                // The emoji is a literal rather than a localized value, so it is the same in every
                // culture, and this example supplies no Icon fragment.
                example.AddComponentParameter(61, "IconText", "🔍");
                example.AddComponentParameter(62, "Title", L["Demo:NoResults"].Value);
                example.AddComponentParameter(63, "Description", L["Demo:TryAdjustingSearch"].Value);
                example.CloseComponent();
            }));
            layout.CloseComponent();
            layout.AddMarkupContent(64, "\n\n    ");

            layout.OpenComponent<SbDivider>(65);
            layout.CloseComponent();
            layout.AddMarkupContent(66, "\n    ");

            // DocName is a fixed component name rather than a localized value.
            layout.OpenComponent<DocViewer>(67);
            layout.AddComponentParameter(68, "DocName", "SbEmptyState");
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
