// Stand-in for the component library's layout enums.
namespace ValdeRa.VelneNix.Components.Layout;

public enum SbStackDirection
{
    Row,
    Horizontal = Row,
    Column
}

public enum SbAlign
{
    Start,
    Center,
    End
}

public enum SbJustify
{
    Start,
    Center,
    End,
    SpaceBetween
}

public enum SbContainerMaxWidth
{
    Sm,
    Md,
    Lg,
    Xl,
    Xxl,
    Fluid
}

public enum SbSpacerSize
{
    ExtraSmall,
    Small,
    Medium,
    Large,
    ExtraLarge
}
