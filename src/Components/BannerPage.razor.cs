/*
 * Builds the banner demo page in C# rather than Razor markup. BuildRenderTree sets the browser tab
 * title and wraps the body in DemoLayout, whose ChildContent is RenderContent. RenderContent lays
 * out a heading, a description, four DemoSection examples and the SbBanner doc viewer. Each
 * section pairs a snippet constant, shown as text, with a RenderFragment that draws live SbBanner
 * instances. RenderSection, RenderBanner and RenderActionButton each open a region at the caller's
 * sequence number, so their own frames can number from 0 wherever they are called. Every visible
 * string is looked up through the injected localizer L.
 */
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    [Route("/demo/velnenix/banner")]
    public class BannerPage : ComponentBase
    {
        /// <summary>
        /// Filled by Blazor property injection before the component renders; every title, message
        /// and label on the page is read from it by key through .Value.
        /// </summary>
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        /// <summary>
        /// Passed to DemoSection as SourceCode and displayed as text only. Doubled quotes in the
        /// verbatim string come out as single quotes, and nothing here is compiled against
        /// SbBanner.
        /// </summary>
        private const string basicCode = @"<SbBanner Title=""Information"" 
         Message=""This is a banner."" 
         Severity=""SbBannerSeverity.Info"" />";

        /// <summary>
        /// Snippet for the severity section; the live example under it is built separately in
        /// RenderContent.
        /// </summary>
        private const string severityCode = @"<SbBanner Title=""Success"" Message=""..."" Severity=""SbBannerSeverity.Success"" />
<SbBanner Title=""Warning"" Message=""..."" Severity=""SbBannerSeverity.Warning"" />
<SbBanner Title=""Error"" Message=""..."" Severity=""SbBannerSeverity.Error"" />";

        /// <summary>
        /// The Actions element in the snippet matches the Actions RenderFragment parameter that the
        /// live example fills.
        /// </summary>
        private const string actionsCode = @"<SbBanner Title=""New Features"" Message=""..."">
    <Actions>
        <SbButton Size=""SbSize.Sm"">Learn More</SbButton>
    </Actions>
</SbBanner>";

        private const string nonDismissCode = @"<SbBanner Title=""Notice"" Message=""..."" Dismissible=""false"" />";

        /// <summary>
        /// The page title joins two localized strings, e.g. "Banner - VelneNix Demo" when the keys
        /// resolve that way.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // PageTitle receives the joined text as its ChildContent. The sequence numbers here
            // and throughout are literal constants, so the renderer can match frames between one
            // render and the next.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
                title.AddContent(2, L["Menu:Demo:Banner"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
            builder.CloseComponent();
            // These whitespace markup frames copy what a Razor file would emit between elements;
            // they add no behaviour.
            builder.AddMarkupContent(3, "\n\n");
            builder.OpenComponent<DemoLayout>(4);
            // Passed as a method-group delegate, so RenderContent runs each time DemoLayout
            // renders its ChildContent, not once here.
            builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderContent);
            builder.CloseComponent();
        }

        /// <summary>
        /// Sequence numbers rise from 6 to 88 down the method. Each helper call uses a single
        /// number for its whole region, and the numbers skipped after those calls are allowed.
        /// </summary>
        private void RenderContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SbHeading>(6);
            builder.AddComponentParameter(7, "Level", 1);
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(heading => heading.AddContent(9, L["Menu:Demo:Banner"].Value)));
            builder.CloseComponent();
            builder.AddMarkupContent(10, "\n    ");

            builder.OpenComponent<SbText>(11);
            builder.AddComponentParameter(12, "Color", SbColor.Muted);
            builder.AddAttribute(13, "ChildContent", (RenderFragment)(text => text.AddContent(14, L["Demo:BannerDescription"].Value)));
            builder.CloseComponent();
            builder.AddMarkupContent(15, "\n\n    ");

            builder.OpenComponent<SbDivider>(16);
            builder.CloseComponent();
            builder.AddMarkupContent(17, "\n\n    ");

            // The lambda receives the builder DemoSection uses for ExampleContent, so the 0 given
            // to RenderBanner starts a fresh numbering inside that fragment rather than following
            // 18.
            RenderSection(builder, 18, "Demo:BasicBanner", basicCode, example =>
                RenderBanner(example, 0, "Demo:Information", "Demo:BannerInfoMessage", SbBannerSeverity.Info));
            builder.AddMarkupContent(26, "\n\n    ");

            RenderSection(builder, 27, "Demo:SeverityTypes", severityCode, example =>
            {
                // The four banners sit in an SbStack with Gap 4. Inside its ChildContent,
                // RenderBanner takes the odd numbers 3, 5, 7 and 9 and whitespace takes the even
                // ones, so each call site stays distinct.
                example.OpenComponent<SbStack>(0);
                example.AddComponentParameter(1, "Gap", 4);
                example.AddAttribute(2, "ChildContent", (RenderFragment)(banners =>
                {
                    RenderBanner(banners, 3, "Demo:SystemUpdate", "Demo:BannerNewVersion", SbBannerSeverity.Info);
                    banners.AddMarkupContent(4, "\n                ");
                    RenderBanner(banners, 5, "Demo:ToastSuccessTitle", "Demo:BannerProfileUpdated", SbBannerSeverity.Success);
                    banners.AddMarkupContent(6, "\n                ");
                    RenderBanner(banners, 7, "Demo:ToastWarningTitle", "Demo:BannerSubscriptionExpire", SbBannerSeverity.Warning);
                    banners.AddMarkupContent(8, "\n                ");
                    RenderBanner(banners, 9, "Demo:ToastErrorTitle", "Demo:BannerConnectionFailed", SbBannerSeverity.Error);
                }));
                example.CloseComponent();
            });
            builder.AddMarkupContent(53, "\n\n    ");

            RenderSection(builder, 54, "Demo:WithAction", actionsCode, example =>
            {
                example.OpenComponent<SbBanner>(0);
                example.AddComponentParameter(1, "Title", L["Demo:NewFeaturesAvailable"].Value);
                example.AddComponentParameter(2, "Message", L["Demo:BannerCheckFeatures"].Value);
                example.AddComponentParameter(3, "Severity", SbBannerSeverity.Info);
                // Actions is a RenderFragment parameter; the two buttons are rendered into it,
                // each inside its own region.
                example.AddAttribute(4, "Actions", (RenderFragment)(actions =>
                {
                    RenderActionButton(actions, 5, "Demo:BannerLearnMore");
                    actions.AddMarkupContent(6, "\n                    ");
                    RenderActionButton(actions, 7, "Demo:BannerDismiss");
                }));
                example.CloseComponent();
            });
            builder.AddMarkupContent(74, "\n\n    ");

            RenderSection(builder, 75, "Demo:NonDismissible", nonDismissCode, example =>
            {
                // Built inline rather than through RenderBanner because that helper has no way to
                // pass Dismissible.
                example.OpenComponent<SbBanner>(0);
                example.AddComponentParameter(1, "Title", L["Demo:MaintenanceNotice"].Value);
                example.AddComponentParameter(2, "Message", L["Demo:BannerMaintenanceMessage"].Value);
                example.AddComponentParameter(3, "Severity", SbBannerSeverity.Warning);
                example.AddComponentParameter(4, "Dismissible", false);
                example.CloseComponent();
            });
            builder.AddMarkupContent(84, "\n\n    ");

            builder.OpenComponent<SbDivider>(85);
            builder.CloseComponent();
            builder.AddMarkupContent(86, "\n    ");

            // The doc viewer is selected by the component name string SbBanner.
            builder.OpenComponent<DocViewer>(87);
            builder.AddComponentParameter(88, "DocName", "SbBanner");
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps one DemoSection in a region opened at the caller's sequence, so its inner numbers
        /// 0 to 3 cannot clash with the caller's frames. Only the title goes through the localizer;
        /// sourceCode and the example fragment are passed on unchanged.
        /// </summary>
        private void RenderSection(RenderTreeBuilder builder, int sequence, string titleKey, string sourceCode, RenderFragment example)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DemoSection>(0);
            builder.AddComponentParameter(1, "Title", L[titleKey].Value);
            builder.AddComponentParameter(2, "SourceCode", sourceCode);
            builder.AddAttribute(3, "ExampleContent", example);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders one SbBanner from two localizer keys and a severity. Dismissible and Actions are
        /// not set, so those banners keep whatever defaults SbBanner has.
        /// </summary>
        private void RenderBanner(RenderTreeBuilder builder, int sequence, string titleKey, string messageKey, SbBannerSeverity severity)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<SbBanner>(0);
            builder.AddComponentParameter(1, "Title", L[titleKey].Value);
            builder.AddComponentParameter(2, "Message", L[messageKey].Value);
            builder.AddComponentParameter(3, "Severity", severity);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a small Text-variant SbButton whose label comes from textKey; no click handler
        /// is attached here.
        /// </summary>
        private void RenderActionButton(RenderTreeBuilder builder, int sequence, string textKey)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<SbButton>(0);
            builder.AddComponentParameter(1, "Size", SbSize.Sm);
            builder.AddComponentParameter(2, "Variant", SbButtonVariant.Text);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(4, L[textKey].Value)));
            builder.CloseComponent();
            builder.CloseRegion();
        }
    }
}
