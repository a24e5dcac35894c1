/*
 * Builds the demo's branch of the main menu: one root item that holds the two introduction links,
 * one group for each entry of the Categories table, and two error-handling links, each titled
 * through IStringLocalizer<VelneNixDemoResource>. VelneNixDemoModule registers an instance as a
 * menu contributor. The context passed to ConfigureMenuAsync carries the menu to extend and the
 * service provider the localizer comes from. Component pages are addressed relative to BasePath,
 * so adding a page means adding a (path, key) pair to the table and a text for that key to the
 * resource.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using ValdeRa.EvlarelAbp.UI.Navigation;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Menus;

/// <summary>
/// Adds the demo's pages to the main menu: the introduction pages first, then one group per
/// component category, then error handling.
/// </summary>
public class VelneNixDemoMenuContributor : IMenuContributor
{
    /// <summary>
    /// Every component page's address starts with this prefix, and the introduction link is the
    /// prefix itself; the two error-handling links use their own paths under /demo instead.
    /// </summary>
    private const string BasePath = "/demo/velnenix";

    /// <summary>
    /// Each entry pairs a category's menu key with its pages in menu order. A page's path is
    /// appended to BasePath after a slash, so ("data-grid/basic", ...) becomes
    /// /demo/velnenix/data-grid/basic. A page's title key is also the name of its menu item.
    /// Categories appear in the order of this array.
    /// </summary>
    private static readonly (string CategoryKey, (string Path, string TitleKey)[] Pages)[] Categories =
    {
        ("Menu:Demo:Actions", new[]
        {
            ("button", "Menu:Demo:Button"),
            ("icon-button", "Menu:Demo:IconButton"),
            ("icon", "Menu:Demo:Icon"),
            ("link", "Menu:Demo:Link")
        }),
        ("Menu:Demo:Forms", new[]
        {
            ("text-field", "Menu:Demo:TextField"),
            ("text-input", "Menu:Demo:TextInput"),
            ("text-area", "Menu:Demo:TextArea"),
            ("number-field", "Menu:Demo:NumberField"),
            ("checkbox", "Menu:Demo:Checkbox"),
            ("radio", "Menu:Demo:Radio"),
            ("switch", "Menu:Demo:Switch"),
            ("slider", "Menu:Demo:Slider"),
            ("select", "Menu:Demo:Select"),
            ("multi-select", "Menu:Demo:MultiSelect"),
            ("autocomplete", "Menu:Demo:Autocomplete"),
            ("tag-input", "Menu:Demo:TagInput"),
            ("date-picker", "Menu:Demo:DatePicker"),
            ("time-picker", "Menu:Demo:TimePicker"),
            ("color-picker", "Menu:Demo:ColorPicker"),
            ("file-upload", "Menu:Demo:FileUpload"),
            ("rich-text-editor", "Menu:Demo:RichTextEditor"),
            ("markdown-editor", "Menu:Demo:MarkdownEditor")
        }),
        ("Menu:Demo:Data", new[]
        {
            ("data-grid", "Menu:Demo:DataGrid"),
            ("data-grid/basic", "Menu:Demo:DataGridBasic"),
            ("data-grid/styled", "Menu:Demo:DataGridStyled"),
            ("data-grid/compact", "Menu:Demo:DataGridCompact"),
            ("data-grid/empty", "Menu:Demo:DataGridEmpty"),
            ("data-grid/cell-templates", "Menu:Demo:DataGridCellTemplates"),
            ("data-grid/server", "Menu:Demo:DataGridServer"),
            ("data-grid/selection", "Menu:Demo:DataGridSelection"),
            ("data-grid/column-filter", "Menu:Demo:DataGridColumnFilter"),
            ("data-grid/programmatic-filter", "Menu:Demo:DataGridProgrammaticFilter"),
            ("data-grid/inline-edit", "Menu:Demo:DataGridInlineEdit"),
            ("data-grid/detail", "Menu:Demo:DataGridDetail"),
            ("data-grid/virtualization", "Menu:Demo:DataGridVirtualization"),
            ("data-grid/export-csv", "Menu:Demo:DataGridExportCsv"),
            ("table", "Menu:Demo:Table"),
            ("tree-view", "Menu:Demo:TreeView")
        }),
        ("Menu:Demo:Layout", new[]
        {
            ("stack", "Menu:Demo:Stack"),
            ("grid", "Menu:Demo:Grid"),
            ("container", "Menu:Demo:Container"),
            ("spacer", "Menu:Demo:Spacer"),
            ("divider", "Menu:Demo:Divider")
        }),
        ("Menu:Demo:Navigation", new[]
        {
            ("breadcrumb", "Menu:Demo:Breadcrumb"),
            ("pagination", "Menu:Demo:Pagination"),
            ("tabs", "Menu:Demo:Tabs"),
            ("stepper", "Menu:Demo:Stepper"),
            ("nav-menu", "Menu:Demo:NavMenu"),
            ("accordion", "Menu:Demo:Accordion")
        }),
        ("Menu:Demo:Overlays", new[]
        {
            ("dialog", "Menu:Demo:Dialog"),
            ("confirm-dialog", "Menu:Demo:ConfirmDialog"),
            ("drawer", "Menu:Demo:Drawer"),
            ("menu", "Menu:Demo:Menu"),
            ("popover", "Menu:Demo:Popover"),
            ("tooltip", "Menu:Demo:Tooltip")
        }),
        ("Menu:Demo:Feedback", new[]
        {
            ("alert", "Menu:Demo:Alert"),
            ("banner", "Menu:Demo:Banner"),
            ("badge", "Menu:Demo:Badge"),
            ("toast", "Menu:Demo:Toast"),
            ("snackbar", "Menu:Demo:Snackbar"),
            ("progress", "Menu:Demo:Progress"),
            ("spinner", "Menu:Demo:Spinner"),
            ("skeleton", "Menu:Demo:Skeleton"),
            ("empty-state", "Menu:Demo:EmptyState")
        }),
        ("Menu:Demo:Surfaces", new[]
        {
            ("surface", "Menu:Demo:Surface"),
            ("card", "Menu:Demo:Card"),
            ("stat-card", "Menu:Demo:StatCard")
        }),
        ("Menu:Demo:Typography", new[]
        {
            ("text", "Menu:Demo:Text"),
            ("typography", "Menu:Demo:Typography")
        })
    };

    /// <summary>
    /// Resolves the localizer on each call from the context's provider, reads every title through
    /// it, builds the whole branch, and only then attaches it to context.Menu as a single item. It
    /// does no asynchronous work and returns a completed task.
    /// </summary>
    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<VelneNixDemoResource>>();
        // The root item has no URL, so it only groups the items below it; its name is a fixed
        // identifier, and only its display text comes from the resource.
        var demo = new ApplicationMenuItem("VelneNixDemo", l["Menu:Demo:VelneNixDemo"]);
        // The introduction links come before every category group.
        demo.AddItem(new ApplicationMenuItem("Menu:Demo:Introduction", l["Menu:Demo:Introduction"], BasePath));
        demo.AddItem(new ApplicationMenuItem("Menu:Demo:GettingStarted", l["Menu:Demo:GettingStarted"], BasePath + "/getting-started"));

        // Groups follow the introduction links in table order; a group item gets no URL, only its
        // category key as name and its localized text.
        foreach (var (categoryKey, pages) in Categories)
        {
            var category = new ApplicationMenuItem(categoryKey, l[categoryKey]);
            foreach (var (path, titleKey) in pages)
            {
                // If the resource has no text for a key, the localizer returns the key itself, so
                // a page without a translation still appears, titled for example Menu:Demo:Button.
                category.AddItem(new ApplicationMenuItem(titleKey, l[titleKey], BasePath + "/" + path));
            }
            demo.AddItem(category);
        }

        // These two links come after every category.
        demo.AddItem(new ApplicationMenuItem("Menu:Demo:ErrorHandling", l["Menu:Demo:ErrorHandling"], "/demo/error-handling"));
        demo.AddItem(new ApplicationMenuItem("Menu:Demo:ForbiddenDemo", l["Menu:Demo:ForbiddenDemo"], "/demo/forbidden-demo"));
        context.Menu.AddItem(demo);
        return Task.CompletedTask;
    }
}
