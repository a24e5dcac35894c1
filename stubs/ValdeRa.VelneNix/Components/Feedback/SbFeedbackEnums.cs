// Stand-in for the component library's feedback enums.
namespace ValdeRa.VelneNix.Components.Feedback;

public enum SbAlertSeverity
{
    Info,
    Success,
    Warning,
    Danger,
    Error = Danger
}

public enum SbBannerSeverity
{
    Info,
    Success,
    Warning,
    Error
}

public enum SbToastSeverity
{
    Info,
    Success,
    Warning,
    Error
}

public enum SbSnackbarSeverity
{
    Info,
    Success,
    Warning,
    Error
}

public enum SbProgressType
{
    Linear,
    Circular
}

public enum SbSpinnerType
{
    Circle,
    Bubbles,
    Ring
}

public enum SbSkeletonVariant
{
    Text,
    Circular,
    Rectangular
}
