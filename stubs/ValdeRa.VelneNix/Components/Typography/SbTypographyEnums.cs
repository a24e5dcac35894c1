// Stand-in for the component library's typography enums.
namespace ValdeRa.VelneNix.Components.Typography;

public enum SbTextVariant
{
    Body,
    Body2,
    BodySmall,
    Small,
    Caption,
    Overline,
    Strong
}

public enum SbFontWeight
{
    Thin,
    Light,
    Normal,
    Medium,
    SemiBold,
    Semibold = SemiBold,
    Bold
}

public enum SbTextAlign
{
    Start,
    Center,
    End,
    Justify
}
