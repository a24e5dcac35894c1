// Stand-in for the component library's editor contracts: the markdown editor's view modes.
namespace ValdeRa.VelneNix.Contracts.Editors;

public enum SbMarkdownEditorMode
{
    Source,
    Preview,
    Split
}
