// Stand-in for the component library's shared enums.
namespace ValdeRa.VelneNix.Components;

public enum SbColor
{
    Primary,
    Secondary,
    Success,
    Warning,
    Danger,
    Error = Danger,
    Info,
    Muted,
    Gray,
    Neutral = Gray,
    Surface,
    OnSurfaceVariant
}

public enum SbSize
{
    Xs,
    Sm,
    Small = Sm,
    Md,
    Medium = Md,
    Lg,
    Large = Lg,
    Xl,
    ExtraLarge = Xl,
    Xxl
}

public enum SbOrientation
{
    Horizontal,
    Vertical
}

/// <summary>Helpers turning enum values into the stand-in's CSS class parts.</summary>
public static class SbCss
{
    /// <summary>The lower-case name of the value; of two names for one value, the one declared first.</summary>
    public static string Name(Enum value) =>
        Names.GetOrAdd(value, v => v.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
            .First(field => field.GetValue(null)!.Equals(v)).Name.ToLowerInvariant());

    private static readonly System.Collections.Concurrent.ConcurrentDictionary<Enum, string> Names = new();

    /// <summary>Joins the non-empty class names with spaces.</summary>
    public static string Join(params string?[] classes) =>
        string.Join(" ", classes.Where(c => !string.IsNullOrWhiteSpace(c)));
}

public enum SbPosition
{
    BottomStart,
    Bottom,
    BottomEnd
}

public enum SbPlacement
{
    Top,
    TopStart,
    TopEnd,
    Bottom,
    BottomStart,
    BottomEnd,
    Start,
    End
}
