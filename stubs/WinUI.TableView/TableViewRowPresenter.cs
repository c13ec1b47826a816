// Stands in for the unserved WinUI.TableView package: the content of one row (the template of every row
// container). It lays out one cell per visible column at the widths the table computed.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

namespace WinUI.TableView;

public partial class TableViewRowPresenter : Grid
{
    private readonly StackPanel _cells = new() { Orientation = Orientation.Horizontal };
    private readonly Border _gutter = new();
    private readonly List<TableViewCell> _cellList = new();

    public TableViewRowPresenter()
    {
        _cells.Children.Add(_gutter);
        Children.Add(_cells);
        Loaded += (_, _) => Attach();
    }

    internal TableView? Owner { get; private set; }

    internal IReadOnlyList<TableViewCell> Cells => _cellList;

    /// <summary>The row container (ListViewItem) this presenter is the content of.</summary>
    internal SelectorItem? Container
    {
        get
        {
            for (DependencyObject? d = this; d is not null; d = VisualTreeHelper.GetParent(d))
                if (d is SelectorItem item) return item;
            return null;
        }
    }

    private void Attach()
    {
        if (Owner is not null) return;
        for (DependencyObject? d = this; d is not null; d = VisualTreeHelper.GetParent(d))
        {
            if (d is TableView table)
            {
                Owner = table;
                table.RegisterRow(this);
                Rebuild();
                return;
            }
        }
    }

    /// <summary>Makes one cell per visible column (after the columns changed).</summary>
    internal void Rebuild()
    {
        if (Owner is not { } table) return;
        while (_cells.Children.Count > 1) _cells.Children.RemoveAt(1);
        _cellList.Clear();
        foreach (var column in table.VisibleColumns)
        {
            var cell = new TableViewCell(column, this);
            _cellList.Add(cell);
            _cells.Children.Add(cell);
        }
        ApplyLayout();
    }

    /// <summary>Applies widths, grid lines, cell style, frozen columns and the current-cell mark.</summary>
    internal void ApplyLayout()
    {
        if (Owner is not { } table) return;
        _gutter.Width = table.RowGutterWidth;
        var lines = table.GridLinesVisibility;
        var thickness = new Thickness(0, 0,
            lines is TableViewGridLinesVisibility.Vertical or TableViewGridLinesVisibility.Both ? 1 : 0,
            lines is TableViewGridLinesVisibility.Horizontal or TableViewGridLinesVisibility.Both ? 1 : 0);
        var current = table.CurrentCellSlot;
        int rowIndex = Container is { } container ? table.IndexFromContainer(container) : -1;
        for (int i = 0; i < _cellList.Count; i++)
        {
            var cell = _cellList[i];
            cell.Width = cell.Column.ActualWidth;
            if (table.CellStyle is { } style && !ReferenceEquals(cell.Style, style)) cell.Style = style;
            bool isCurrent = current is { } slot && slot.Row == rowIndex && slot.Column == i;
            cell.BorderBrush = isCurrent ? table.CurrentCellBrush : table.GridLinesBrush;
            cell.BorderThickness = isCurrent ? new Thickness(2) : thickness;
        }
        ApplyFrozen(table.HorizontalOffset);
    }

    /// <summary>Keeps the first FrozenColumnCount cells in place while the rows scroll sideways.</summary>
    internal void ApplyFrozen(double offset)
    {
        if (Owner is not { } table) return;
        for (int i = 0; i < _cellList.Count; i++)
        {
            var cell = _cellList[i];
            // Frozen cells need a solid background only once other cells scroll underneath them.
            bool frozen = i < table.FrozenColumnCount && offset > 0;
            if (frozen)
            {
                cell.RenderTransform = new TranslateTransform { X = offset };
                Canvas.SetZIndex(cell, 1);
                cell.Background = table.FrozenCellBackground;
            }
            else if (cell.RenderTransform is TranslateTransform)
            {
                cell.RenderTransform = null;
                Canvas.SetZIndex(cell, 0);
                cell.ClearValue(Control.BackgroundProperty);
            }
        }
    }
}
