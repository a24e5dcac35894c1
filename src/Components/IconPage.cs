/*
 * Backs an icon-browser demo page for a Blazor component library. The search text and the optional
 * category are kept in fields, and every change to either reruns EvlarelIcons.Search with both, so
 * the two filters combine. Clicking an icon writes a one-tag usage snippet to the browser
 * clipboard through JS interop. It then shows a toast, which the most recently started two-second
 * timer hides.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Common;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
using ValdeRa.VelneNix.Icons;

namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class IconPage : ComponentBase
{
    [Inject] private IJSRuntime JS { get; set; } = null!;
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = null!;

    private string _searchQuery = string.Empty;
    /// <summary>
    /// Null means no category filter.
    /// </summary>
    private SiIconCategory? _selectedCategory;
    private IReadOnlyCollection<SiIconMetadata> _filteredIcons = Array.Empty<SiIconMetadata>();
    private string _copiedIconName = string.Empty;
    private bool _showCopiedToast;
    /// <summary>
    /// Only the latest toast timer is held here, and each new copy disposes the one before it.
    /// </summary>
    private System.Timers.Timer? _toastTimer;

    /// <summary>
    /// Verbatim strings, so each doubled quote is a single quote character in the example text.
    /// </summary>
    private string libraryCode = @"// Search and filter icons
<SbIcon Name=""home"" />
<SbIcon Name=""user"" />
<SbIcon Name=""settings"" />

// Click any icon to copy its usage code";

    private string sizesCode = @"<SbIcon Name=""star"" Size=""SbSize.Xs"" />
<SbIcon Name=""star"" Size=""SbSize.Sm"" />
<SbIcon Name=""star"" Size=""SbSize.Md"" />
<SbIcon Name=""star"" Size=""SbSize.Lg"" />
<SbIcon Name=""star"" Size=""SbSize.Xl"" />";

    private string colorsCode = @"<SbIcon Name=""circle"" Color=""SbColor.Primary"" />
<SbIcon Name=""circle"" Color=""SbColor.Secondary"" />
<SbIcon Name=""check-circle"" Color=""SbColor.Success"" />
<SbIcon Name=""alert-triangle"" Color=""SbColor.Warning"" />
<SbIcon Name=""alert-circle"" Color=""SbColor.Danger"" />
<SbIcon Name=""info"" Color=""SbColor.Info"" />
<SbIcon Name=""settings"" Color=""SbColor.Muted"" />";

    private string inButtonsCode = @"<SbButton>
    <StartIcon><SbIcon Name=""plus"" /></StartIcon>
    <ChildContent>Add Item</ChildContent>
</SbButton>
<SbButton Variant=""SbButtonVariant.Outline"">
    <StartIcon><SbIcon Name=""edit"" /></StartIcon>
    <ChildContent>Edit</ChildContent>
</SbButton>
<SbIconButton AriaLabel=""Settings"">
    <Icon><SbIcon Name=""settings"" /></Icon>
</SbIconButton>";

    private string rtlCode = @"<SbIcon Name=""arrow-right"" Mirror=""true"" />
<SbIcon Name=""chevron-right"" Mirror=""true"" />";

    protected override void OnInitialized()
    {
        UpdateFilteredIcons();
    }

    private void OnSearchInput(ChangeEventArgs e)
    {
        // A null event value becomes an empty string, so Search never receives a null query.
        _searchQuery = e.Value?.ToString() ?? string.Empty;
        UpdateFilteredIcons();
    }

    private void OnCategoryChanged(ChangeEventArgs e)
    {
        var value = e.Value?.ToString();
        // An empty selection clears the filter. Enum.Parse throws if the value is neither a member
        // name nor a number of SiIconCategory.
        _selectedCategory = string.IsNullOrEmpty(value) ? null : Enum.Parse<SiIconCategory>(value);
        UpdateFilteredIcons();
    }

    private void UpdateFilteredIcons()
    {
        // The result replaces the previous collection as a whole.
        _filteredIcons = EvlarelIcons.Search(_searchQuery, _selectedCategory);
        StateHasChanged();
    }

    private async Task CopyIconUsage(string iconName)
    {
        var code = GetUsageCode(iconName);
        // If this interop call throws, the exception leaves the method before the toast fields are
        // set, so no toast appears.
        await JS.InvokeVoidAsync("navigator.clipboard.writeText", code);
        _copiedIconName = iconName;
        _showCopiedToast = true;
        StateHasChanged();

        // Hide toast after 2 seconds
        _toastTimer?.Dispose();
        _toastTimer = new System.Timers.Timer(2000);
        // Elapsed fires on a thread-pool thread, not the renderer's, so the change and the
        // re-render are queued through InvokeAsync, where a timer replaced meanwhile hides nothing.
        _toastTimer.Elapsed += (s, e) => InvokeAsync(() =>
        {
            ((IDisposable)s!).Dispose();
            if (s == _toastTimer)
            {
                _showCopiedToast = false;
                StateHasChanged();
            }
        });
        // With AutoReset off, Elapsed fires once, so each copy hides the toast at most once.
        _toastTimer.AutoReset = false;
        _toastTimer.Start();
    }

    private string GetUsageCode(string iconName)
    {
        // For example, "home" yields <SbIcon Name="home" />.
        return $"<SbIcon Name=\"{iconName}\" />";
    }

    /// <summary>
    /// Stops any pending hide. _showCopiedToast keeps its current value.
    /// </summary>
    public void Dispose()
    {
        _toastTimer?.Dispose();
    }
}
