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
