/*
 * Renders a demo page for the stat card component, building the render tree directly in C# rather
 * than in Razor markup. BuildRenderTree sets the browser tab title through PageTitle and wraps
 * everything else in DemoLayout. Inside the layout it emits a heading, an intro text and six
 * DemoSection blocks. Each block gets a localized title, one of the verbatim snippet constants as
 * SourceCode, and an ExampleContent fragment that renders live SbStatCard instances in a row
 * SbStack. The injected localizer is read on every render, so page titles and headings follow the
 * culture current at that moment. A DocViewer for SbStatCard ends the page.
 */
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Data;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

/// <summary>
/// Blazor's router finds this attribute on the component type and serves the page at this path. The
/// template has no placeholders, so the page takes no route values.
/// </summary>
[Route("/demo/velnenix/stat-card")]
public class StatCardPage : ComponentBase
{
    /// <summary>
    /// Blazor fills this by property injection after construction and before the first render, so
    /// it is set by the time BuildRenderTree reads it. The null! initializer only silences the
    /// nullable warning. Keys such as "Demo:BasicUsage" are looked up against the
    /// VelneNixDemoResource resources.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;
    
    /// <summary>
    /// Verbatim string shown as the listing of the basic section. Inside @"..." each doubled quote
    /// stands for one quote character, so the displayed markup reads Label="Total Users". The text
    /// is only displayed and never compiled, so it has to be edited by hand to stay in step with
    /// the cards built in the basic section below.
    /// </summary>
    private const string basicCode = @"<SbStatCard Label=""Total Users""
          Value=""2,543"" />

<SbStatCard Label=""Revenue""
          Value=""98,234""
          Prefix=""$"" />

<SbStatCard Label=""Growth Rate""
          Value=""12.5""
          Suffix=""%"" />";

    /// <summary>
    /// Listing for the icon section. It shows the first two cards, while the rendered example also
    /// builds a third "Conversion Rate" card. The nested &lt;Icon&gt; element in the markup
    /// corresponds to the "Icon" RenderFragment attribute set in C#.
    /// </summary>
    private const string iconsCode = @"<SbStatCard Label=""Total Sales""
          Value=""1,249""
          Prefix=""$"">
    <Icon>
        <SbIcon Name=""dollar-sign"" Size=""SbSize.Xl"" Color=""SbColor.Success"" />
    </Icon>
</SbStatCard>

<SbStatCard Label=""Active Users""
          Value=""8,459"">
    <Icon>
        <SbIcon Name=""users"" Size=""SbSize.Xl"" Color=""SbColor.Primary"" />
    </Icon>
</SbStatCard>";

    /// <summary>
    /// Listing for the trends section, showing the first and third rendered cards. The "Revenue"
    /// card with an 8.2 trend is rendered but not listed. Trend values appear here as attribute
    /// strings, while the C# side passes them as double? values.
    /// </summary>
    private const string trendsCode = @"<SbStatCard Label=""Total Orders""
          Value=""3,456""
          Trend=""12.5""
          TrendLabel=""vs last month"">
    <Icon>
        <SbIcon Name=""shopping-cart"" Size=""SbSize.Xl"" Color=""SbColor.Primary"" />
    </Icon>
</SbStatCard>

<SbStatCard Label=""Bounce Rate""
          Value=""23.4""
          Suffix=""%""
          Trend=""-5.3""
          TrendLabel=""vs last month"">
    <Icon>
        <SbIcon Name=""trend-down"" Size=""SbSize.Xl"" Color=""SbColor.Warning"" />
    </Icon>
</SbStatCard>";

    /// <summary>
    /// Listing for the descriptions section. It carries the "Page Views" card, and the rendered
    /// example adds an "Average Session" card with a negative trend.
    /// </summary>
    private const string descriptionsCode = @"<SbStatCard Label=""Page Views""
          Value=""234,567""
          Trend=""15.3""
          TrendLabel=""from last month""
          Description=""Total page views across all pages"">
    <Icon>
        <SbIcon Name=""eye"" Size=""SbSize.Xl"" Color=""SbColor.Info"" />
    </Icon>
</SbStatCard>";

    /// <summary>
    /// Listing for the actions section, showing the card whose Actions slot holds a text button.
    /// The rendered example adds a second card whose action is an icon-only button.
    /// </summary>
    private const string actionsCode = @"<SbStatCard Label=""Pending Tasks""
          Value=""12""
          Description=""Tasks awaiting review"">
    <Icon>
        <SbIcon Name=""clipboard-list"" Size=""SbSize.Xl"" Color=""SbColor.Warning"" />
    </Icon>
    <Actions>
        <SbButton Size=""SbSize.Sm"" Variant=""SbButtonVariant.Outline"">
            View All
        </SbButton>
    </Actions>
</SbStatCard>";

    /// <summary>
    /// Listing for the no-trend section. ShowTrend="false" in the markup corresponds to passing the
    /// bool false as a parameter in C#. The rendered example adds a "Categories" card built the
    /// same way.
    /// </summary>
    private const string noTrendCode = @"<SbStatCard Label=""Total Products""
          Value=""1,234""
          ShowTrend=""false""
          Description=""Items in inventory"">
    <Icon>
        <SbIcon Name=""package"" Size=""SbSize.Xl"" Color=""SbColor.Secondary"" />
    </Icon>
</SbStatCard>";

    /// <summary>
    /// Builds the page as a sequence of frames. Every OpenComponent must be paired with a
    /// CloseComponent on the same builder before its parent closes, or rendering fails. The integer
    /// given to each call is a sequence number that the diffing algorithm uses to match frames
    /// between renders. Here they are literal constants that grow in source order. New calls should
    /// get fresh literals rather than computed or reused values; otherwise unchanged elements can
    /// be taken for new ones and rebuilt.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle passes its child content to the document head through HeadOutlet rather than
        // rendering in place. Its position as a sibling of the layout therefore does not decide
        // where the title shows.
        builder.OpenComponent<PageTitle>(0);
        // The title joins two localized strings with a " - " separator, for example "Stat Card -
        // Demo". If a key is missing, IStringLocalizer returns the key name itself, so the tab
        // would show "Menu:Demo:StatCard - Menu:Demo:VelneNixDemo" rather than failing.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, L["Menu:Demo:StatCard"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value)));
        builder.CloseComponent();
        // Markup content is written as raw HTML without encoding. This string and the later
        // whitespace strings reproduce the line breaks and indentation that Razor would emit
        // between elements. They only add text nodes between siblings.
        builder.AddMarkupContent(3, "\n\n");

        // Everything else lives in the layout's ChildContent fragment. The lambda runs only when
        // DemoLayout renders that fragment, using the builder named page, so the frames below
        // become part of the layout's render output, not this component's top-level frames.
        builder.OpenComponent<DemoLayout>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(page =>
        {
            // Level is passed as the int 1. AddComponentParameter takes the value as object and
            // Blazor assigns it to the component's parameter, so the value must be compatible with
            // the declared parameter type, or setting parameters throws.
            page.OpenComponent<SbHeading>(6);
            page.AddComponentParameter(7, "Level", 1);
            page.AddAttribute(8, "ChildContent", (RenderFragment)(heading =>
                heading.AddContent(9, L["Menu:Demo:StatCard"].Value)));
            page.CloseComponent();
            page.AddMarkupContent(10, "\n    ");

            page.OpenComponent<SbText>(11);
            // SbColor.Muted is passed without a cast, while the icons below cast their colors to
            // SbColor?. Both box to the same runtime value, because boxing a non-null nullable
            // enum yields the plain enum.
            page.AddComponentParameter(12, "Color", SbColor.Muted);
            page.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
                text.AddContent(14, L["Demo:StatCardDescription"].Value)));
            page.CloseComponent();
            page.AddMarkupContent(15, "\n\n    ");

            // Two dividers frame the example sections: this one after the intro, and a second one
            // before the documentation viewer.
            page.OpenComponent<SbDivider>(16);
            page.CloseComponent();
            page.AddMarkupContent(17, "\n\n    ");

            // Basic usage
            page.OpenComponent<DemoSection>(18);
            // Each DemoSection receives three values: a localized title, a constant snippet as
            // SourceCode, and an ExampleContent fragment with the live example.
            page.AddComponentParameter(19, "Title", L["Demo:BasicUsage"].Value);
            page.AddComponentParameter(20, "SourceCode", basicCode);
            // The example fragment is a lambda that the section invokes with its own builder. The
            // snippet constant is only text, so editing this fragment does not change what the
            // listing shows, and the reverse holds too.
            page.AddAttribute(21, "ExampleContent", (RenderFragment)(example =>
            {
                // All six sections pass the same three stack parameters (Row direction, gap 4,
                // Wrap true). A change to the card layout has to be repeated in each of them.
                example.OpenComponent<SbStack>(22);
                example.AddComponentParameter(23, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(24, "Gap", 4);
                example.AddComponentParameter(25, "Wrap", true);
                example.AddAttribute(26, "ChildContent", (RenderFragment)(cards =>
                {
                    // The basic cards pass only Label and Value, plus Prefix or Suffix. Value is a
                    // preformatted string such as "2,543", so this page does no number formatting
                    // or culture conversion. The card receives the digits and separator exactly as
                    // written.
                    cards.OpenComponent<SbStatCard>(27);
                    cards.AddComponentParameter(28, "Label", "Total Users");
                    cards.AddComponentParameter(29, "Value", "2,543");
                    cards.CloseComponent();
                    cards.AddMarkupContent(30, "\n                ");

                    cards.OpenComponent<SbStatCard>(31);
                    cards.AddComponentParameter(32, "Label", "Revenue");
                    cards.AddComponentParameter(33, "Value", "98,234");
                    cards.AddComponentParameter(34, "Prefix", "$");
                    cards.CloseComponent();
                    cards.AddMarkupContent(35, "\n                ");

                    cards.OpenComponent<SbStatCard>(36);
                    cards.AddComponentParameter(37, "Label", "Growth Rate");
                    cards.AddComponentParameter(38, "Value", "12.5");
                    cards.AddComponentParameter(39, "Suffix", "%");
                    cards.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(40, "\n\n    ");

            // With icons
            page.OpenComponent<DemoSection>(41);
            page.AddComponentParameter(42, "Title", L["Demo:StatCardWithIcons"].Value);
            page.AddComponentParameter(43, "SourceCode", iconsCode);
            page.AddAttribute(44, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(45);
                example.AddComponentParameter(46, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(47, "Gap", 4);
                example.AddComponentParameter(48, "Wrap", true);
                example.AddAttribute(49, "ChildContent", (RenderFragment)(cards =>
                {
                    cards.OpenComponent<SbStatCard>(50);
                    cards.AddComponentParameter(51, "Label", "Total Sales");
                    cards.AddComponentParameter(52, "Value", "1,249");
                    cards.AddComponentParameter(53, "Prefix", "$");
                    // Named slots such as Icon, and later Actions, are RenderFragment parameters
                    // set with AddAttribute. The lambda produces the SbIcon only when the stat
                    // card invokes that fragment, using a builder the card supplies; if the card
                    // never invokes it, nothing is rendered.
                    cards.AddAttribute(54, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(55);
                        icon.AddComponentParameter(56, "Name", "dollar-sign");
                        icon.AddComponentParameter(57, "Size", SbSize.Xl);
                        // AddComponentParameter takes object?, so the cast to SbColor? only fixes
                        // the compile-time type of the argument. At run time the boxed value is a
                        // plain SbColor.
                        icon.AddComponentParameter(58, "Color", (SbColor?)SbColor.Success);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                    cards.AddMarkupContent(59, "\n                \n                ");

                    cards.OpenComponent<SbStatCard>(60);
                    cards.AddComponentParameter(61, "Label", "Active Users");
                    cards.AddComponentParameter(62, "Value", "8,459");
                    cards.AddAttribute(63, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(64);
                        icon.AddComponentParameter(65, "Name", "users");
                        icon.AddComponentParameter(66, "Size", SbSize.Xl);
                        icon.AddComponentParameter(67, "Color", (SbColor?)SbColor.Primary);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                    cards.AddMarkupContent(68, "\n                \n                ");

                    cards.OpenComponent<SbStatCard>(69);
                    cards.AddComponentParameter(70, "Label", "Conversion Rate");
                    cards.AddComponentParameter(71, "Value", "3.24");
                    cards.AddComponentParameter(72, "Suffix", "%");
                    cards.AddAttribute(73, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(74);
                        icon.AddComponentParameter(75, "Name", "trend-up");
                        icon.AddComponentParameter(76, "Size", SbSize.Xl);
                        icon.AddComponentParameter(77, "Color", (SbColor?)SbColor.Info);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(78, "\n\n    ");

            // With trends
            page.OpenComponent<DemoSection>(79);
            page.AddComponentParameter(80, "Title", L["Demo:StatCardWithTrends"].Value);
            page.AddComponentParameter(81, "SourceCode", trendsCode);
            page.AddAttribute(82, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(83);
                example.AddComponentParameter(84, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(85, "Gap", 4);
                example.AddComponentParameter(86, "Wrap", true);
                example.AddAttribute(87, "ChildContent", (RenderFragment)(cards =>
                {
                    // Trend cards add a numeric Trend and a TrendLabel string. Card labels, values
                    // and trend labels throughout the examples are literal English strings. Only
                    // the page heading, intro and section titles go through the localizer.
                    cards.OpenComponent<SbStatCard>(88);
                    cards.AddComponentParameter(89, "Label", "Total Orders");
                    cards.AddComponentParameter(90, "Value", "3,456");
                    // The literal 12.5 is already a double. The cast to double? changes the
                    // compile-time type only, and the boxed value stays the double 12.5.
                    cards.AddComponentParameter(91, "Trend", (double?)12.5);
                    cards.AddComponentParameter(92, "TrendLabel", "vs last month");
                    cards.AddAttribute(93, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(94);
                        icon.AddComponentParameter(95, "Name", "shopping-cart");
                        icon.AddComponentParameter(96, "Size", SbSize.Xl);
                        icon.AddComponentParameter(97, "Color", (SbColor?)SbColor.Primary);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                    cards.AddMarkupContent(98, "\n                \n                ");

                    // The middle trend card combines Prefix "$" with a Trend of 8.2 and compares
                    // against last week rather than last month.
                    cards.OpenComponent<SbStatCard>(99);
                    cards.AddComponentParameter(100, "Label", "Revenue");
                    cards.AddComponentParameter(101, "Value", "45,678");
                    cards.AddComponentParameter(102, "Prefix", "$");
                    cards.AddComponentParameter(103, "Trend", (double?)8.2);
                    cards.AddComponentParameter(104, "TrendLabel", "vs last week");
                    cards.AddAttribute(105, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(106);
                        icon.AddComponentParameter(107, "Name", "dollar-sign");
                        icon.AddComponentParameter(108, "Size", SbSize.Xl);
                        icon.AddComponentParameter(109, "Color", (SbColor?)SbColor.Success);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                    cards.AddMarkupContent(110, "\n                \n                ");

                    cards.OpenComponent<SbStatCard>(111);
                    cards.AddComponentParameter(112, "Label", "Bounce Rate");
                    cards.AddComponentParameter(113, "Value", "23.4");
                    cards.AddComponentParameter(114, "Suffix", "%");
                    // A negative trend such as -5.3 is passed with its sign intact. This page does
                    // not derive any color from the sign: the Warning color on the trend-down icon
                    // below is set explicitly.
                    cards.AddComponentParameter(115, "Trend", (double?)-5.3);
                    cards.AddComponentParameter(116, "TrendLabel", "vs last month");
                    cards.AddAttribute(117, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(118);
                        icon.AddComponentParameter(119, "Name", "trend-down");
                        icon.AddComponentParameter(120, "Size", SbSize.Xl);
                        icon.AddComponentParameter(121, "Color", (SbColor?)SbColor.Warning);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(122, "\n\n    ");

            // With descriptions
            page.OpenComponent<DemoSection>(123);
            page.AddComponentParameter(124, "Title", L["Demo:StatCardWithDescriptions"].Value);
            page.AddComponentParameter(125, "SourceCode", descriptionsCode);
            page.AddAttribute(126, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(127);
                example.AddComponentParameter(128, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(129, "Gap", 4);
                example.AddComponentParameter(130, "Wrap", true);
                example.AddAttribute(131, "ChildContent", (RenderFragment)(cards =>
                {
                    // This card combines every optional text parameter used so far (Trend,
                    // TrendLabel and Description) together with an Icon slot.
                    cards.OpenComponent<SbStatCard>(132);
                    cards.AddComponentParameter(133, "Label", "Page Views");
                    cards.AddComponentParameter(134, "Value", "234,567");
                    cards.AddComponentParameter(135, "Trend", (double?)15.3);
                    cards.AddComponentParameter(136, "TrendLabel", "from last month");
                    cards.AddComponentParameter(137, "Description", "Total page views across all pages");
                    cards.AddAttribute(138, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(139);
                        icon.AddComponentParameter(140, "Name", "eye");
                        icon.AddComponentParameter(141, "Size", SbSize.Xl);
                        icon.AddComponentParameter(142, "Color", (SbColor?)SbColor.Info);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                    cards.AddMarkupContent(143, "\n                \n                ");

                    // Suffix here is the word "min" rather than a symbol, so Suffix takes any
                    // string, not only "%". The trend of -2.1 is the second negative value on the
                    // page.
                    cards.OpenComponent<SbStatCard>(144);
                    cards.AddComponentParameter(145, "Label", "Average Session");
                    cards.AddComponentParameter(146, "Value", "3.5");
                    cards.AddComponentParameter(147, "Suffix", "min");
                    cards.AddComponentParameter(148, "Trend", (double?)-2.1);
                    cards.AddComponentParameter(149, "TrendLabel", "from last month");
                    cards.AddComponentParameter(150, "Description", "Average time users spend on site");
                    cards.AddAttribute(151, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(152);
                        icon.AddComponentParameter(153, "Name", "clock");
                        icon.AddComponentParameter(154, "Size", SbSize.Xl);
                        icon.AddComponentParameter(155, "Color", (SbColor?)SbColor.Warning);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(156, "\n\n    ");

            // With actions
            page.OpenComponent<DemoSection>(157);
            page.AddComponentParameter(158, "Title", L["Demo:StatCardWithActions"].Value);
            page.AddComponentParameter(159, "SourceCode", actionsCode);
            page.AddAttribute(160, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(161);
                example.AddComponentParameter(162, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(163, "Gap", 4);
                example.AddComponentParameter(164, "Wrap", true);
                example.AddAttribute(165, "ChildContent", (RenderFragment)(cards =>
                {
                    // A card can fill both the Icon and the Actions slot. Each is a separate
                    // RenderFragment attribute on the same component frame, and both must be added
                    // before that frame's CloseComponent.
                    cards.OpenComponent<SbStatCard>(166);
                    cards.AddComponentParameter(167, "Label", "Pending Tasks");
                    cards.AddComponentParameter(168, "Value", "12");
                    cards.AddComponentParameter(169, "Description", "Tasks awaiting review");
                    cards.AddAttribute(170, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(171);
                        icon.AddComponentParameter(172, "Name", "clipboard-list");
                        icon.AddComponentParameter(173, "Size", SbSize.Xl);
                        icon.AddComponentParameter(174, "Color", (SbColor?)SbColor.Warning);
                        icon.CloseComponent();
                    }));
                    cards.AddAttribute(175, "Actions", (RenderFragment)(actions =>
                    {
                        actions.OpenComponent<SbButton>(176);
                        actions.AddComponentParameter(177, "Size", SbSize.Sm);
                        actions.AddComponentParameter(178, "Variant", SbButtonVariant.Outline);
                        // The button text is added as markup, including the newlines and
                        // indentation copied from the listing. Markup content is not encoded, so
                        // any text put here that contains angle brackets or ampersands is read as
                        // HTML.
                        actions.AddAttribute(179, "ChildContent", (RenderFragment)(buttonContent =>
                            buttonContent.AddMarkupContent(180, "\n                            View All\n                        ")));
                        actions.CloseComponent();
                    }));
                    cards.CloseComponent();
                    cards.AddMarkupContent(181, "\n                \n                ");

                    cards.OpenComponent<SbStatCard>(182);
                    cards.AddComponentParameter(183, "Label", "New Messages");
                    cards.AddComponentParameter(184, "Value", "45");
                    cards.AddComponentParameter(185, "Trend", (double?)23.5);
                    cards.AddComponentParameter(186, "TrendLabel", "vs yesterday");
                    cards.AddComponentParameter(187, "Description", "Unread messages");
                    cards.AddAttribute(188, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(189);
                        icon.AddComponentParameter(190, "Name", "mail");
                        icon.AddComponentParameter(191, "Size", SbSize.Xl);
                        icon.AddComponentParameter(192, "Color", (SbColor?)SbColor.Primary);
                        icon.CloseComponent();
                    }));
                    // The second card's action uses SbIconButton with the Ghost variant. Its
                    // content goes through an Icon fragment rather than ChildContent, so the icon
                    // sits two fragment levels below the card.
                    cards.AddAttribute(193, "Actions", (RenderFragment)(actions =>
                    {
                        actions.OpenComponent<SbIconButton>(194);
                        actions.AddComponentParameter(195, "Size", SbSize.Sm);
                        actions.AddComponentParameter(196, "Variant", SbButtonVariant.Ghost);
                        actions.AddAttribute(197, "Icon", (RenderFragment)(buttonIcon =>
                        {
                            buttonIcon.OpenComponent<SbIcon>(198);
                            buttonIcon.AddComponentParameter(199, "Name", "arrow-right");
                            buttonIcon.AddComponentParameter(200, "Mirror", true);
                            buttonIcon.CloseComponent();
                        }));
                        actions.CloseComponent();
                    }));
                    cards.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(201, "\n\n    ");

            // Without trend display
            page.OpenComponent<DemoSection>(202);
            // In this section both cards pass ShowTrend as false and pass no Trend or TrendLabel,
            // so they have only Label, Value, Description and an Icon.
            page.AddComponentParameter(203, "Title", L["Demo:StatCardNoTrendDisplay"].Value);
            page.AddComponentParameter(204, "SourceCode", noTrendCode);
            page.AddAttribute(205, "ExampleContent", (RenderFragment)(example =>
            {
                example.OpenComponent<SbStack>(206);
                example.AddComponentParameter(207, "Direction", SbStackDirection.Row);
                example.AddComponentParameter(208, "Gap", 4);
                example.AddComponentParameter(209, "Wrap", true);
                example.AddAttribute(210, "ChildContent", (RenderFragment)(cards =>
                {
                    // Both cards in this section use the Secondary icon color and differ only in
                    // label, value, description and icon name.
                    cards.OpenComponent<SbStatCard>(211);
                    cards.AddComponentParameter(212, "Label", "Total Products");
                    cards.AddComponentParameter(213, "Value", "1,234");
                    cards.AddComponentParameter(214, "ShowTrend", false);
                    cards.AddComponentParameter(215, "Description", "Items in inventory");
                    cards.AddAttribute(216, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(217);
                        icon.AddComponentParameter(218, "Name", "package");
                        icon.AddComponentParameter(219, "Size", SbSize.Xl);
                        icon.AddComponentParameter(220, "Color", (SbColor?)SbColor.Secondary);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                    cards.AddMarkupContent(221, "\n                \n                ");

                    cards.OpenComponent<SbStatCard>(222);
                    cards.AddComponentParameter(223, "Label", "Categories");
                    cards.AddComponentParameter(224, "Value", "48");
                    cards.AddComponentParameter(225, "ShowTrend", false);
                    cards.AddComponentParameter(226, "Description", "Product categories");
                    cards.AddAttribute(227, "Icon", (RenderFragment)(icon =>
                    {
                        icon.OpenComponent<SbIcon>(228);
                        icon.AddComponentParameter(229, "Name", "grid");
                        icon.AddComponentParameter(230, "Size", SbSize.Xl);
                        icon.AddComponentParameter(231, "Color", (SbColor?)SbColor.Secondary);
                        icon.CloseComponent();
                    }));
                    cards.CloseComponent();
                }));
                example.CloseComponent();
            }));
            page.CloseComponent();
            page.AddMarkupContent(232, "\n\n    ");

            // The second divider separates the live examples from the documentation viewer that
            // follows.
            page.OpenComponent<SbDivider>(233);
            page.CloseComponent();
            page.AddMarkupContent(234, "\n\n    ");

            // DocViewer receives only the name "SbStatCard". Which document it loads and how it
            // renders it is left to the viewer.
            page.OpenComponent<DocViewer>(235);
            page.AddComponentParameter(236, "DocName", "SbStatCard");
            page.CloseComponent();
        }));
        // Closes DemoLayout, the last frame at the top level of this component, paired with the
        // OpenComponent<DemoLayout> call before the layout's ChildContent fragment.
        builder.CloseComponent();
    }
}
