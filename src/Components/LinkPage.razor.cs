/*
 * Renders a demo page for the SbLink component by building the Blazor render tree in code rather
 * than in Razor markup. BuildRenderTree emits the page title and gives DemoLayout a fragment from
 * BuildLayoutContent, which lays out a heading, a description, six example sections and a
 * DocViewer. Each section pairs a snippet string shown as source with a live example built through
 * AddSection, AddStack and AddLink, which each take consecutive sequence numbers from a starting
 * value the caller passes. All visible text comes from the injected localizer through Text, and
 * the click example shares the linkClickCount field with OnLinkClick.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    [Route("/demo/velnenix/link")]
    public class LinkPage : ComponentBase
    {
        /// <summary>
        /// The null-forgiving initializer only quiets nullable warnings, because dependency
        /// injection assigns the localizer before the component first renders.
        /// </summary>
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

        /// <summary>
        /// Starts at zero, which makes the counter text show the ClickCountNone resource until the
        /// first click.
        /// </summary>
        private int linkClickCount;

        /// <summary>
        /// The snippet fields are raw string literals that are passed to DemoSection as text to
        /// display and are never compiled; indentation up to the closing quotes is stripped.
        /// </summary>
        private string basicCode = """
            <SbLink Href="#">Basic Link</SbLink>
            """;

        private string colorsCode = """
            <SbStack Direction="SbStackDirection.Column" Gap="2">
                <SbLink Href="#" Color="SbColor.Primary">Primary Link</SbLink>
                <SbLink Href="#" Color="SbColor.Secondary">Secondary Link</SbLink>
                <SbLink Href="#" Color="SbColor.Success">Success Link</SbLink>
                <SbLink Href="#" Color="SbColor.Warning">Warning Link</SbLink>
                <SbLink Href="#" Color="SbColor.Danger">Danger Link</SbLink>
            </SbStack>
            """;

        private string underlineCode = """
            <SbStack Direction="SbStackDirection.Column" Gap="2">
                <SbLink Href="#" Underline="SbLinkUnderline.Always">Always Underlined</SbLink>
                <SbLink Href="#" Underline="SbLinkUnderline.Hover">Underline on Hover</SbLink>
                <SbLink Href="#" Underline="SbLinkUnderline.None">No Underline</SbLink>
            </SbStack>
            """;

        private string externalCode = """
            <SbLink Href="https://github.com" Target="_blank" External="true">
                Visit GitHub
            </SbLink>
            """;

        private string disabledCode = """
            <SbLink Href="#" Disabled="true">Admin (Restricted)</SbLink>
            """;

        /// <summary>
        /// This snippet repeats the real linkClickCount field and OnLinkClick handler of this
        /// class, so the displayed code matches what the live example runs.
        /// </summary>
        private string clickHandlerCode = """
            <SbLink Href="#" OnClick="OnLinkClick">Click me</SbLink>

            @code {
                private int linkClickCount;
                private void OnLinkClick(MouseEventArgs e) => linkClickCount++;
            }
            """;

        /// <summary>
        /// Each sequence number must stay fixed for its position in the tree because the renderer
        /// uses it to match frames between renders, so numbers are hard-coded rather than counted
        /// at run time.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<PageTitle>(0);
            // The title joins two localized strings with " - ", for example "Link - VelneNix
            // Demo" if those are the resource values.
            __builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
                title.AddContent(2, Text("Menu:Demo:Link") + " - " + Text("Menu:Demo:VelneNixDemo"))));
            __builder.CloseComponent();
            __builder.AddMarkupContent(3, "\n\n");

            __builder.OpenComponent<DemoLayout>(4);
            // The method group becomes a RenderFragment, so BuildLayoutContent runs each time
            // DemoLayout renders its child content and picks up the current click count.
            __builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutContent);
            __builder.CloseComponent();
        }

        private void BuildLayoutContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SbHeading>(6);
            builder.AddComponentParameter(7, "Level", 1);
            builder.AddAttribute(8, "ChildContent", TextFragment(9, "Menu:Demo:Link"));
            builder.CloseComponent();
            builder.AddMarkupContent(10, "\n    ");

            builder.OpenComponent<SbText>(11);
            builder.AddComponentParameter(12, "Color", SbColor.Muted);
            builder.AddAttribute(13, "ChildContent", TextFragment(14, "Demo:LinkPageDescription"));
            builder.CloseComponent();
            builder.AddMarkupContent(15, "\n\n    ");

            builder.OpenComponent<SbDivider>(16);
            builder.CloseComponent();
            builder.AddMarkupContent(17, "\n\n    ");

            // AddSection takes 18 to 21, and the link inside takes 22 (open), 23 (Href), 24
            // (ChildContent) and 25 (text), so the next number free here is 26.
            AddSection(builder, 18, "Demo:BasicUsage", basicCode, example =>
                AddLink(example, 22, "#", "Demo:BasicLink"));
            builder.AddMarkupContent(26, "\n\n    ");

            // The stack has no Align, so it takes 31 to 34; the first link starts at 35 and takes
            // 35 to 39 with one extra Color parameter, so each later link starts six higher after
            // its whitespace frame.
            AddSection(builder, 27, "Demo:Colors", colorsCode, example =>
                AddStack(example, 31, SbStackDirection.Column, 2, null, stack =>
                {
                    AddLink(stack, 35, "#", "Demo:PrimaryLink", ("Color", SbColor.Primary));
                    stack.AddMarkupContent(40, "\n                ");
                    AddLink(stack, 41, "#", "Demo:SecondaryLink", ("Color", SbColor.Secondary));
                    stack.AddMarkupContent(46, "\n                ");
                    AddLink(stack, 47, "#", "Demo:SuccessLink", ("Color", SbColor.Success));
                    stack.AddMarkupContent(52, "\n                ");
                    AddLink(stack, 53, "#", "Demo:WarningLink", ("Color", SbColor.Warning));
                    stack.AddMarkupContent(58, "\n                ");
                    AddLink(stack, 59, "#", "Demo:DangerLink", ("Color", SbColor.Danger));
                }));
            builder.AddMarkupContent(64, "\n\n    ");

            AddSection(builder, 65, "Demo:Underline", underlineCode, example =>
                AddStack(example, 69, SbStackDirection.Column, 2, null, stack =>
                {
                    AddLink(stack, 73, "#", "Demo:AlwaysUnderlined", ("Underline", SbLinkUnderline.Always));
                    stack.AddMarkupContent(78, "\n                ");
                    AddLink(stack, 79, "#", "Demo:UnderlineOnHover", ("Underline", SbLinkUnderline.Hover));
                    stack.AddMarkupContent(84, "\n                ");
                    AddLink(stack, 85, "#", "Demo:NoUnderline", ("Underline", SbLinkUnderline.None));
                }));
            builder.AddMarkupContent(90, "\n\n    ");

            // With two extra parameters the link takes 95 (open), 96 (Href), 97 (Target), 98
            // (External), 99 (ChildContent) and 100 (text), leaving 101 for the markup after it.
            AddSection(builder, 91, "Demo:ExternalLink", externalCode, example =>
                AddLink(example, 95, "https://github.com", "Demo:VisitGitHub", ("Target", "_blank"), ("External", true)));
            builder.AddMarkupContent(101, "\n\n    ");

            AddSection(builder, 102, "Demo:Disabled", disabledCode, example =>
                AddLink(example, 106, "#", "Demo:LinkDisabledText", ("Disabled", true)));
            builder.AddMarkupContent(111, "\n\n    ");

            // Passing an Align value adds one parameter, so the stack takes 116 to 120 and the
            // link starts at 121.
            AddSection(builder, 112, "Demo:ClickHandler", clickHandlerCode, example =>
                AddStack(example, 116, SbStackDirection.Row, 3, SbAlign.Center, stack =>
                {
                    // Creating the callback with this as receiver makes Blazor re-render this
                    // component after the handler runs, which refreshes the counter text below.
                    AddLink(stack, 121, "#", "Demo:ClickMe",
                        ("OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnLinkClick)));
                    stack.AddMarkupContent(126, "\n                ");

                    stack.OpenComponent<SbText>(127);
                    stack.AddComponentParameter(128, "Color", SbColor.Muted);
                    // A count of zero selects the ClickCountNone text; any other count is
                    // formatted into the ClickCount resource, so after three clicks its {0}
                    // placeholder becomes 3.
                    stack.AddAttribute(129, "ChildContent", (RenderFragment)(counter =>
                        counter.AddContent(130, linkClickCount == 0
                            ? Text("Demo:ClickCountNone")
                            : string.Format(Text("Demo:ClickCount"), linkClickCount))));
                    stack.CloseComponent();
                }));
            builder.AddMarkupContent(131, "\n\n    ");

            builder.OpenComponent<SbDivider>(132);
            builder.CloseComponent();
            builder.AddMarkupContent(133, "\n\n    ");

            builder.OpenComponent<DocViewer>(134);
            builder.AddComponentParameter(135, "DocName", "SbLink");
            builder.CloseComponent();
        }

        /// <summary>
        /// Uses sequence through sequence+3, so callers start the example fragment at sequence+4 to
        /// keep numbers rising through the file.
        /// </summary>
        private void AddSection(RenderTreeBuilder builder, int sequence, string titleKey, string sourceCode, RenderFragment exampleContent)
        {
            builder.OpenComponent<DemoSection>(sequence);
            builder.AddComponentParameter(sequence + 1, "Title", Text(titleKey));
            builder.AddComponentParameter(sequence + 2, "SourceCode", sourceCode);
            builder.AddAttribute(sequence + 3, "ExampleContent", exampleContent);
            builder.CloseComponent();
        }

        /// <summary>
        /// Uses sequence through sequence+3, or through sequence+4 when align has a value, because
        /// ChildContent moves up one number to make room for Align.
        /// </summary>
        private static void AddStack(RenderTreeBuilder builder, int sequence, SbStackDirection direction, int gap, SbAlign? align, RenderFragment childContent)
        {
            builder.OpenComponent<SbStack>(sequence);
            builder.AddComponentParameter(sequence + 1, "Direction", direction);
            builder.AddComponentParameter(sequence + 2, "Gap", gap);
            var next = sequence + 3;
            if (align.HasValue)
            {
                builder.AddComponentParameter(next, "Align", align.Value);
                next++;
            }
            builder.AddAttribute(next, "ChildContent", childContent);
            builder.CloseComponent();
        }

        /// <summary>
        /// Uses 4 plus the count of extra parameters: the component, Href, one number for each name
        /// and value pair in order, then ChildContent and its text. A call without extra parameters
        /// therefore uses exactly sequence through sequence+3.
        /// </summary>
        private void AddLink(RenderTreeBuilder builder, int sequence, string href, string textKey, params (string Name, object Value)[] parameters)
        {
            builder.OpenComponent<SbLink>(sequence);
            builder.AddComponentParameter(sequence + 1, "Href", href);
            var next = sequence + 2;
            foreach (var parameter in parameters)
            {
                builder.AddComponentParameter(next, parameter.Name, parameter.Value);
                next++;
            }
            builder.AddAttribute(next, "ChildContent", TextFragment(next + 1, textKey));
            builder.CloseComponent();
        }

        /// <summary>
        /// The lambda calls Text when the fragment renders, not when it is created, so the string
        /// is looked up again on each render.
        /// </summary>
        private RenderFragment TextFragment(int sequence, string key) =>
            content => content.AddContent(sequence, Text(key));

        /// <summary>
        /// The indexer returns a LocalizedString that converts to string; the standard localizer
        /// returns the key itself when the resource has no matching entry.
        /// </summary>
        private string Text(string key) => L[key];

        /// <summary>
        /// The mouse event data is not used; only the count changes.
        /// </summary>
        private void OnLinkClick(MouseEventArgs e) => linkClickCount++;
    }
}
