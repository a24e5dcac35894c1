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

public enum SbEditMode
{
    None,
    Cell
}

/// <summary>A row's edit, committed: the row's key and a copy of the item holding the edited values.</summary>
public record SbRowEditCompletedEventArgs<TItem>(string RowKey, TItem Item);
