// Stands in for the unserved WinUI.TableView package: the small value types, enums and event args that the
// project uses with TableView.
namespace WinUI.TableView;

/// <summary>What a click selects.</summary>
public enum TableViewSelectionUnit
{
    /// <summary>A click on a cell makes it the current cell and selects its row.</summary>
    CellOrRow,
    /// <summary>A click on a cell makes it the current cell; rows are not selected by clicking.</summary>
    Cell,
    /// <summary>A click selects the row (the clicked cell still becomes the current cell).</summary>
    Row,
}

/// <summary>The button in the top-left corner, over the row gutter.</summary>
public enum TableViewCornerButtonMode
{
    None,
    /// <summary>Selects every row, or clears the selection when every row is selected.</summary>
    SelectAll,
    /// <summary>Opens a menu: select all, deselect all, clear sorting.</summary>
    Options,
}

/// <summary>Which lines are drawn between cells.</summary>
public enum TableViewGridLinesVisibility
{
    None,
    Horizontal,
    Vertical,
    Both,
}

public enum SortDirection
{
    Ascending,
    Descending,
}

/// <summary>A cell: the row's index in <c>Items</c> and the column's index among the visible columns.</summary>
public readonly record struct TableViewCellSlot(int Row, int Column);

/// <summary>Raised before the table sorts on a header click; set <see cref="Handled"/> to sort elsewhere.</summary>
public sealed class TableViewSortingEventArgs(TableViewColumn column) : EventArgs
{
    public TableViewColumn Column { get; } = column;
    public bool Handled { get; set; }
}

/// <summary>Raised before the table clears its sort; set <see cref="Handled"/> to keep it.</summary>
public sealed class TableViewClearSortingEventArgs : EventArgs
{
    public bool Handled { get; set; }
}

/// <summary>Raised after a column was dragged in the header; <see cref="Index"/> counts visible columns.</summary>
public sealed class TableViewColumnReorderedEventArgs(TableViewColumn column, int index) : EventArgs
{
    public TableViewColumn Column { get; } = column;
    public int Index { get; } = index;
}
