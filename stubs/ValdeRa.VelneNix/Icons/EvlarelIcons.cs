// Stand-in for the component library's icon registry: the names of the icons the demo uses, by
// category, with search. The artwork itself is not reproduced (SbIcon draws a placeholder).
namespace ValdeRa.VelneNix.Icons;

public enum SiIconCategory
{
    Actions,
    Charts,
    Commerce,
    Communication,
    Devices,
    Editor,
    Files,
    Navigation,
    Status
}

public record SiIconMetadata(string Name, SiIconCategory Category);

public static class EvlarelIcons
{
    private static readonly IReadOnlyList<SiIconMetadata> All = new (SiIconCategory Category, string Names)[]
    {
        (SiIconCategory.Actions, "check copy download edit eye lock plus refresh save settings trash"),
        (SiIconCategory.Charts, "bar-chart trend-down trend-up"),
        (SiIconCategory.Commerce, "credit-card dollar-sign shopping-cart"),
        (SiIconCategory.Communication, "bell calendar clock mail user user-check users"),
        (SiIconCategory.Devices, "server smartphone"),
        (SiIconCategory.Editor, "align-center align-left align-right bold italic list list-ordered palette underline"),
        (SiIconCategory.Files, "braces clipboard-list code file file-spreadsheet file-text folder folder-open folder-plus image package"),
        (SiIconCategory.Navigation, "arrow-right chevron-down chevron-right globe home link menu search x"),
        (SiIconCategory.Status, "alert-circle alert-triangle bookmark check-circle circle clipboard-check heart help-circle info shield-check star")
    }
        .SelectMany(group => group.Names.Split(' ').Select(name => new SiIconMetadata(name, group.Category)))
        .OrderBy(icon => icon.Name, StringComparer.Ordinal)
        .ToList();

    public static int Count => All.Count;

    public static IReadOnlyCollection<SiIconCategory> Categories { get; } = All.Select(i => i.Category).Distinct().ToList();

    public static IReadOnlyCollection<SiIconMetadata> GetByCategory(SiIconCategory category) =>
        All.Where(i => i.Category == category).ToList();

    /// <summary>The icons whose name contains the query (ignoring case), within the category when one is given.</summary>
    public static IReadOnlyCollection<SiIconMetadata> Search(string? query, SiIconCategory? category = null) =>
        All.Where(i => (category is null || i.Category == category)
                && (string.IsNullOrWhiteSpace(query) || i.Name.Contains(query.Trim(), StringComparison.OrdinalIgnoreCase)))
            .ToList();
}
