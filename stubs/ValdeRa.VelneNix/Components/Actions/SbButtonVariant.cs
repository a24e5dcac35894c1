// Stand-in for the component library's button variants.
namespace ValdeRa.VelneNix.Components.Actions;

public enum SbButtonVariant
{
    Solid,
    Filled = Solid,
    Secondary,
    Outline,
    Outlined = Outline,
    Ghost,
    Text = Ghost,
    Link
}

public enum SbLinkUnderline
{
    Always,
    Hover,
    None
}
