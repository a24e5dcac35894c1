// Stand-in for the component library's overlay enums.
namespace ValdeRa.VelneNix.Components.Overlays;

public enum SbDialogSize
{
    Sm,
    Md,
    Lg
}

public enum SbDrawerPlacement
{
    Start,
    End,
    Top,
    Bottom
}

public enum SbConfirmDialogVariant
{
    Default,
    Info,
    Warning,
    Danger
}
