// Stand-in for the component library's data grid types.
namespace ValdeRa.VelneNix.Components.Data;

public enum SbColumnAlign
{
    Start,
    Center,
    End,
    Right = End
}

public enum SbDataGridDensity
{
    Standard,
    Compact
}

public enum SbSelectionMode
{
    None,
    MultipleRows
}

/// <summary>What a column's cell template gets: the row's item and the cell's value.</summary>
public record SbCellContext<TItem>(TItem Item, object? Value);
