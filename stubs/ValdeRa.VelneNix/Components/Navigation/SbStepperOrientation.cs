// Stand-in for the component library's stepper orientation.
namespace ValdeRa.VelneNix.Components.Navigation;

public enum SbStepperOrientation
{
    Horizontal,
    Vertical
}
