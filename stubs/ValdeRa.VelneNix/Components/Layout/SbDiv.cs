// Stand-in for the component library's div: the same plain div as SbBlock.
namespace ValdeRa.VelneNix.Components.Layout;

public class SbDiv : SbBlock
{
}
