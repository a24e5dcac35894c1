/*
 * A Blazor page showing demos of the SbIconButton component. Each demo pairs a fixed markup
 * string, shown as source text, with a live example built by hand through RenderTreeBuilder.
 * BuildRenderTree sets the page title and hands BuildLayoutContent to DemoLayout. That method
 * emits one DemoSection per demo through Section, composing the examples from the Stack,
 * IconButton and Icon fragment helpers. The one value that changes at runtime is iconClickCount:
 * OnIconButtonClick raises it and ClickCountText reads it on the next render. Every visible label
 * is looked up through the injected localizer by Text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using SbColor = ValdeRa.VelneNix.Components.SbColor;
using SbSize = ValdeRa.VelneNix.Components.SbSize;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

[Route("/demo/velnenix/icon-button")]
public class IconButtonPage : ComponentBase
{
    /// <summary>
    /// Supplies every localized string through Text. Blazor injects it before the first render, so
    /// BuildRenderTree can use it freely.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// Starts at 0, which ClickCountText shows as the "none" message. Only OnIconButtonClick
    /// changes it.
    /// </summary>
    private int iconClickCount;

    /// <summary>
    /// These strings are only displayed as SourceCode and are never compiled. They must be kept in
    /// step with the live examples by hand. They use literal English labels where the live examples
    /// use localized ones. The raw literal strips the indentation up to the closing quotes.
    /// </summary>
    private string basicCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbIconButton AriaLabel="Favorite">
                <SbIcon Name="heart" />
            </SbIconButton>
            <SbIconButton AriaLabel="Star">
                <SbIcon Name="star" />
            </SbIconButton>
            <SbIconButton AriaLabel="Bookmark">
                <SbIcon Name="bookmark" />
            </SbIconButton>
        </SbStack>
        """;

    private string variantsCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbIconButton AriaLabel="Check" Variant="SbButtonVariant.Solid">
                <SbIcon Name="check" />
            </SbIconButton>
            <SbIconButton AriaLabel="Check" Variant="SbButtonVariant.Outline">
                <SbIcon Name="check" />
            </SbIconButton>
            <SbIconButton AriaLabel="Check" Variant="SbButtonVariant.Ghost">
                <SbIcon Name="check" />
            </SbIconButton>
            <SbIconButton AriaLabel="Check" Variant="SbButtonVariant.Link">
                <SbIcon Name="check" />
            </SbIconButton>
        </SbStack>
        """;

    private string colorsCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbIconButton AriaLabel="Favorite" Color="SbColor.Primary"><SbIcon Name="heart" /></SbIconButton>
            <SbIconButton AriaLabel="Favorite" Color="SbColor.Secondary"><SbIcon Name="heart" /></SbIconButton>
            <SbIconButton AriaLabel="Favorite" Color="SbColor.Success"><SbIcon Name="heart" /></SbIconButton>
            <SbIconButton AriaLabel="Favorite" Color="SbColor.Warning"><SbIcon Name="heart" /></SbIconButton>
            <SbIconButton AriaLabel="Favorite" Color="SbColor.Danger"><SbIcon Name="heart" /></SbIconButton>
        </SbStack>
        """;

    private string sizesCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3" Align="SbAlign.Center">
            <SbIconButton AriaLabel="Settings" Size="SbSize.Sm"><SbIcon Name="settings" Size="SbSize.Sm" /></SbIconButton>
            <SbIconButton AriaLabel="Settings" Size="SbSize.Md"><SbIcon Name="settings" /></SbIconButton>
            <SbIconButton AriaLabel="Settings" Size="SbSize.Lg"><SbIcon Name="settings" Size="SbSize.Lg" /></SbIconButton>
        </SbStack>
        """;

    private string statesCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbIconButton AriaLabel="Delete"><SbIcon Name="trash" /></SbIconButton>
            <SbIconButton AriaLabel="Delete" Disabled="true"><SbIcon Name="trash" /></SbIconButton>
            <SbIconButton AriaLabel="Delete" Loading="true"><SbIcon Name="trash" /></SbIconButton>
        </SbStack>
        """;

    private string withTooltipCode = """
        <SbIconButton AriaLabel="Refresh data" Title="Refresh" Variant="SbButtonVariant.Outline" Color="SbColor.Primary">
            <SbIcon Name="refresh" />
        </SbIconButton>
        """;

    private string buttonTypeCode = """
        <SbStack Direction="SbStackDirection.Row" Gap="3">
            <SbIconButton AriaLabel="Button" Type="button"><SbIcon Name="circle" /></SbIconButton>
            <SbIconButton AriaLabel="Submit" Type="submit" Color="SbColor.Success"><SbIcon Name="check" /></SbIconButton>
            <SbIconButton AriaLabel="Reset" Type="reset" Variant="SbButtonVariant.Outline"><SbIcon Name="x" /></SbIconButton>
        </SbStack>
        """;

    /// <summary>
    /// Mirrors the real iconClickCount field and OnIconButtonClick handler in this class, written
    /// as the Razor equivalent.
    /// </summary>
    private string clickHandlerCode = """
        <SbIconButton AriaLabel="Click me" OnClick="OnIconButtonClick">
            <SbIcon Name="plus" />
        </SbIconButton>

        @code {
            private int iconClickCount;
            private void OnIconButtonClick(MouseEventArgs e) => iconClickCount++;
        }
        """;

    /// <summary>
    /// Sequence numbers are fixed constants, as Blazor's diffing expects. Changing them or
    /// computing them differently between renders would defeat matching of the old and new trees.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<PageTitle>(0);
        // The title joins two localized strings with " - ", for example the icon button name
        // followed by the demo name.
        __builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            title.AddContent(2, Text("Menu:Demo:IconButton") + " - " + Text("Menu:Demo:VelneNixDemo"))));
        __builder.CloseComponent();
        __builder.AddMarkupContent(3, "\n\n");

        __builder.OpenComponent<DemoLayout>(4);
        // The method group becomes a RenderFragment that DemoLayout invokes with its own builder.
        // This is why BuildLayoutContent starts its sequence numbers again at 0.
        __builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutContent);
        __builder.CloseComponent();
    }

    private void BuildLayoutContent(RenderTreeBuilder b)
    {
        b.OpenComponent<SbHeading>(0);
        b.AddComponentParameter(1, "Level", 1);
        b.AddAttribute(2, "ChildContent", (RenderFragment)(c => c.AddContent(3, Text("Menu:Demo:IconButton"))));
        b.CloseComponent();
        b.AddMarkupContent(4, "\n    ");

        b.OpenComponent<SbText>(5);
        b.AddComponentParameter(6, "Color", SbColor.Muted);
        b.AddAttribute(7, "ChildContent", (RenderFragment)(c => c.AddContent(8, Text("Demo:IconButtonPageDescription"))));
        b.CloseComponent();
        b.AddMarkupContent(9, "\n\n    ");

        b.OpenComponent<SbDivider>(10);
        b.CloseComponent();
        b.AddMarkupContent(11, "\n\n    ");

        // Each Section call takes one even sequence number and opens a region there. This lets
        // Section reuse sequences 0 to 4 internally for every demo. Only this first section passes
        // a description.
        Section(b, 12, Text("Demo:BasicUsage"), Text("Demo:IconButtonDescription"), basicCode,
            Stack(false,
                IconButton(Text("Demo:IconButtonAriaFavorite"), Icon("heart")),
                IconButton(Text("Demo:IconButtonAriaStar"), Icon("star")),
                IconButton(Text("Demo:IconButtonAriaBookmark"), Icon("bookmark"))));
        b.AddMarkupContent(13, "\n\n    ");

        // Looked up once and reused as the aria label for all four variant buttons.
        var check = Text("Demo:IconButtonAriaCheck");
        Section(b, 14, Text("Demo:Variants"), null, variantsCode,
            Stack(false,
                IconButton(check, Icon("check"), ("Variant", SbButtonVariant.Solid)),
                IconButton(check, Icon("check"), ("Variant", SbButtonVariant.Outline)),
                IconButton(check, Icon("check"), ("Variant", SbButtonVariant.Ghost)),
                IconButton(check, Icon("check"), ("Variant", SbButtonVariant.Link))));
        b.AddMarkupContent(15, "\n\n    ");

        var favorite = Text("Demo:IconButtonAriaFavorite");
        Section(b, 16, Text("Demo:Colors"), null, colorsCode,
            Stack(false,
                IconButton(favorite, Icon("heart"), ("Color", SbColor.Primary)),
                IconButton(favorite, Icon("heart"), ("Color", SbColor.Secondary)),
                IconButton(favorite, Icon("heart"), ("Color", SbColor.Success)),
                IconButton(favorite, Icon("heart"), ("Color", SbColor.Warning)),
                IconButton(favorite, Icon("heart"), ("Color", SbColor.Danger))));
        b.AddMarkupContent(17, "\n\n    ");

        var settings = Text("Demo:IconButtonAriaSettings");
        // Stack is centered here because the three button sizes differ in height. Sm and Lg also
        // size the icon to match, while Md passes no icon size, as sizesCode does.
        Section(b, 18, Text("Demo:Sizes"), null, sizesCode,
            Stack(true,
                IconButton(settings, Icon("settings", SbSize.Sm), ("Size", SbSize.Sm)),
                IconButton(settings, Icon("settings"), ("Size", SbSize.Md)),
                IconButton(settings, Icon("settings", SbSize.Lg), ("Size", SbSize.Lg))));
        b.AddMarkupContent(19, "\n\n    ");

        var delete = Text("Demo:IconButtonAriaDelete");
        Section(b, 20, Text("Demo:States"), null, statesCode,
            Stack(false,
                IconButton(delete, Icon("trash")),
                IconButton(delete, Icon("trash"), ("Disabled", true)),
                IconButton(delete, Icon("trash"), ("Loading", true))));
        b.AddMarkupContent(21, "\n\n    ");

        Section(b, 22, Text("Demo:WithTooltip"), null, withTooltipCode,
            IconButton(Text("Demo:IconButtonAriaRefresh"), Icon("refresh"),
                ("Title", Text("Demo:IconButtonTitleRefresh")),
                ("Variant", SbButtonVariant.Outline),
                ("Color", SbColor.Primary)));
        b.AddMarkupContent(23, "\n\n    ");

        // Type is passed as a plain string, exactly as written in buttonTypeCode.
        Section(b, 24, Text("Demo:ButtonType"), null, buttonTypeCode,
            Stack(false,
                IconButton(Text("Demo:ButtonTypeButton"), Icon("circle"), ("Type", "button")),
                IconButton(Text("Demo:ButtonTypeSubmit"), Icon("check"), ("Type", "submit"), ("Color", SbColor.Success)),
                IconButton(Text("Demo:ButtonTypeReset"), Icon("x"), ("Type", "reset"), ("Variant", SbButtonVariant.Outline))));
        b.AddMarkupContent(25, "\n\n    ");

        // The callback is created with this as receiver, so the page re-renders after each click
        // and ClickCountText shows the new count. ClickCountText is passed as a method group and
        // reads the field at render time, not when the fragment is built.
        Section(b, 26, Text("Demo:ClickHandler"), null, clickHandlerCode,
            Stack(true,
                IconButton(Text("Demo:ClickMe"), Icon("plus"),
                    ("OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnIconButtonClick))),
                ClickCountText));
        b.AddMarkupContent(27, "\n\n    ");

        b.OpenComponent<SbDivider>(28);
        b.CloseComponent();
        b.AddMarkupContent(29, "\n\n    ");

        // A final divider separates the demos from the DocViewer, which receives the component
        // name as its DocName.
        b.OpenComponent<DocViewer>(30);
        b.AddComponentParameter(31, "DocName", "SbIconButton");
        b.CloseComponent();
    }

    /// <summary>
    /// With a count of 0 it shows the "none" text. Otherwise the localized "Demo:ClickCount" text
    /// is used as a format string: a count of 3 fills placeholder {0} with 3. A localized text with
    /// a placeholder index above {0} would make string.Format throw.
    /// </summary>
    private void ClickCountText(RenderTreeBuilder b)
    {
        b.OpenComponent<SbText>(0);
        b.AddComponentParameter(1, "Color", SbColor.Muted);
        b.AddAttribute(2, "ChildContent", (RenderFragment)(c =>
            c.AddContent(3, iconClickCount == 0 ? Text("Demo:ClickCountNone") : string.Format(Text("Demo:ClickCount"), iconClickCount))));
        b.CloseComponent();
    }

    /// <summary>
    /// The localizer indexer returns a LocalizedString, which converts implicitly to string.
    /// Standard localizers return the key itself when no resource is found.
    /// </summary>
    private string Text(string key) => L[key];

    /// <summary>
    /// The region gives this DemoSection its own sequence scope under the caller's sequence number.
    /// A null description skips the parameter entirely, so DemoSection keeps its own default
    /// instead of receiving null.
    /// </summary>
    private static void Section(RenderTreeBuilder b, int sequence, string title, string? description, string sourceCode, RenderFragment example)
    {
        b.OpenRegion(sequence);
        b.OpenComponent<DemoSection>(0);
        b.AddComponentParameter(1, "Title", title);
        if (description != null)
        {
            b.AddComponentParameter(2, "Description", description);
        }
        b.AddComponentParameter(3, "SourceCode", sourceCode);
        b.AddAttribute(4, "ExampleContent", example);
        b.CloseComponent();
        b.CloseRegion();
    }

    /// <summary>
    /// Lays items out in a row with gap 3 and adds vertical centering only when requested. The
    /// items are captured by the returned fragment and rendered each time it runs.
    /// </summary>
    private static RenderFragment Stack(bool centered, params RenderFragment[] items) => b =>
    {
        b.OpenComponent<SbStack>(0);
        b.AddComponentParameter(1, "Direction", SbStackDirection.Row);
        b.AddComponentParameter(2, "Gap", 3);
        if (centered)
        {
            b.AddComponentParameter(3, "Align", SbAlign.Center);
        }
        b.AddAttribute(4, "ChildContent", (RenderFragment)(c =>
        {
            // Sequences 5 and 6 repeat inside the loop, which Blazor accepts for loop output.
            // Whitespace goes only between items: three items yield item, space, item, space,
            // item, matching Razor's own output.
            for (var i = 0; i < items.Length; i++)
            {
                if (i > 0)
                {
                    c.AddMarkupContent(5, "\n                ");
                }
                c.AddContent(6, items[i]);
            }
        }));
        b.CloseComponent();
    };

    /// <summary>
    /// AriaLabel is always set first. Each extra tuple then becomes a component parameter with its
    /// name used as given, all under sequence 2, in the order passed. Values are typed object, so
    /// enums and booleans are boxed.
    /// </summary>
    private static RenderFragment IconButton(string ariaLabel, RenderFragment content, params (string Name, object Value)[] parameters) => b =>
    {
        b.OpenComponent<SbIconButton>(0);
        b.AddComponentParameter(1, "AriaLabel", ariaLabel);
        foreach (var (name, value) in parameters)
        {
            b.AddComponentParameter(2, name, value);
        }
        b.AddAttribute(3, "ChildContent", content);
        b.CloseComponent();
    };

    /// <summary>
    /// A null size leaves the Size parameter unset rather than passing a value.
    /// </summary>
    private static RenderFragment Icon(string name, SbSize? size = null) => b =>
    {
        b.OpenComponent<SbIcon>(0);
        b.AddComponentParameter(1, "Name", name);
        if (size.HasValue)
        {
            b.AddComponentParameter(2, "Size", size.Value);
        }
        b.CloseComponent();
    };

    /// <summary>
    /// The mouse event data is not used. The re-render that shows the new count comes from the
    /// EventCallback receiver, not from this method.
    /// </summary>
    private void OnIconButtonClick(MouseEventArgs e)
    {
        iconClickCount++;
    }
}
