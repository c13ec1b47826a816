// Stands in for CommunityToolkit.WinUI.Controls.Sizers (not served here): GridSplitter, which resizes the rows or
// columns of its parent Grid next to it when dragged (ResizeDirection, ResizeBehavior and their nested enums).
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

public partial class GridSplitter : SizerBase
{
    public enum GridResizeDirection
    {
        Auto,
        Columns,
        Rows,
    }

    public enum GridResizeBehavior
    {
        BasedOnAlignment,
        CurrentAndNext,
        PreviousAndCurrent,
        PreviousAndNext,
    }

    public static readonly DependencyProperty ResizeDirectionProperty = DependencyProperty.Register(
        nameof(ResizeDirection), typeof(GridResizeDirection), typeof(GridSplitter),
        new PropertyMetadata(GridResizeDirection.Auto, (d, _) => ((GridSplitter)d).UpdateVisualStates(false)));

    public static readonly DependencyProperty ResizeBehaviorProperty = DependencyProperty.Register(
        nameof(ResizeBehavior), typeof(GridResizeBehavior), typeof(GridSplitter), new PropertyMetadata(GridResizeBehavior.BasedOnAlignment));

    // The two definitions being resized (previous side, next side) and their sizes when the drag started.
    private ColumnDefinition? _previousColumn;
    private ColumnDefinition? _nextColumn;
    private RowDefinition? _previousRow;
    private RowDefinition? _nextRow;
    private double _previousSize;
    private double _nextSize;

    public GridSplitter()
    {
        DefaultStyleKey = typeof(GridSplitter);
    }

    public GridResizeDirection ResizeDirection
    {
        get => (GridResizeDirection)GetValue(ResizeDirectionProperty);
        set => SetValue(ResizeDirectionProperty, value);
    }

    public GridResizeBehavior ResizeBehavior
    {
        get => (GridResizeBehavior)GetValue(ResizeBehaviorProperty);
        set => SetValue(ResizeBehaviorProperty, value);
    }

    /// <summary>
    /// Only the splitter's direct parent can be resized here, and any other parent gives null, so
    /// no drag starts; the toolkit's GridSplitter can also reach a Grid further up through its
    /// ParentLevel property.
    /// </summary>
    private Grid? Resizable => Parent as Grid;

    protected override UIElement? DragReference => Resizable;

    protected override Orientation DragOrientation => EffectiveDirection == GridResizeDirection.Columns ? Orientation.Vertical : Orientation.Horizontal;

    private GridResizeDirection EffectiveDirection
    {
        get
        {
            if (ResizeDirection != GridResizeDirection.Auto)
            {
                return ResizeDirection;
            }

            if (HorizontalAlignment != HorizontalAlignment.Stretch)
            {
                return GridResizeDirection.Columns;
            }

            if (VerticalAlignment != VerticalAlignment.Stretch)
            {
                return GridResizeDirection.Rows;
            }

            return ActualWidth <= ActualHeight ? GridResizeDirection.Columns : GridResizeDirection.Rows;
        }
    }

    private GridResizeBehavior EffectiveBehavior(GridResizeDirection direction)
    {
        if (ResizeBehavior != GridResizeBehavior.BasedOnAlignment)
        {
            return ResizeBehavior;
        }

        if (direction == GridResizeDirection.Columns)
        {
            return HorizontalAlignment switch
            {
                HorizontalAlignment.Left => GridResizeBehavior.PreviousAndCurrent,
                HorizontalAlignment.Right => GridResizeBehavior.CurrentAndNext,
                _ => GridResizeBehavior.PreviousAndNext,
            };
        }

        return VerticalAlignment switch
        {
            VerticalAlignment.Top => GridResizeBehavior.PreviousAndCurrent,
            VerticalAlignment.Bottom => GridResizeBehavior.CurrentAndNext,
            _ => GridResizeBehavior.PreviousAndNext,
        };
    }

    protected override bool OnDragStarting()
    {
        _previousColumn = _nextColumn = null;
        _previousRow = _nextRow = null;

        if (Resizable is not { } grid)
        {
            return false;
        }

        var direction = EffectiveDirection;
        var behavior = EffectiveBehavior(direction);
        var index = direction == GridResizeDirection.Columns ? Grid.GetColumn(this) : Grid.GetRow(this);
        var (previous, next) = behavior switch
        {
            GridResizeBehavior.PreviousAndCurrent => (index - 1, index),
            GridResizeBehavior.CurrentAndNext => (index, index + 1),
            _ => (index - 1, index + 1),
        };

        if (direction == GridResizeDirection.Columns)
        {
            var columns = grid.ColumnDefinitions;
            if (previous < 0 || next >= columns.Count)
            {
                return false;
            }

            _previousColumn = columns[previous];
            _nextColumn = columns[next];
            _previousSize = _previousColumn.ActualWidth;
            _nextSize = _nextColumn.ActualWidth;
        }
        else
        {
            var rows = grid.RowDefinitions;
            if (previous < 0 || next >= rows.Count)
            {
                return false;
            }

            _previousRow = rows[previous];
            _nextRow = rows[next];
            _previousSize = _previousRow.ActualHeight;
            _nextSize = _nextRow.ActualHeight;
        }

        return true;
    }

    protected override void OnDragHorizontal(double horizontalChange)
    {
        if (_previousColumn is null || _nextColumn is null || Resizable is not { } grid)
        {
            return;
        }

        Resize(
            _previousColumn.Width.IsStar, _nextColumn.Width.IsStar,
            _previousColumn.MinWidth, _previousColumn.MaxWidth, _nextColumn.MinWidth, _nextColumn.MaxWidth,
            horizontalChange, ActualWidth,
            (size, unit) => _previousColumn.Width = new GridLength(size, unit),
            (size, unit) => _nextColumn.Width = new GridLength(size, unit),
            () =>
            {
                // Other star columns keep their present share.
                foreach (var column in grid.ColumnDefinitions)
                {
                    if (column != _previousColumn && column != _nextColumn && column.Width.IsStar)
                    {
                        column.Width = new GridLength(column.ActualWidth, GridUnitType.Star);
                    }
                }
            });
    }

    protected override void OnDragVertical(double verticalChange)
    {
        if (_previousRow is null || _nextRow is null || Resizable is not { } grid)
        {
            return;
        }

        Resize(
            _previousRow.Height.IsStar, _nextRow.Height.IsStar,
            _previousRow.MinHeight, _previousRow.MaxHeight, _nextRow.MinHeight, _nextRow.MaxHeight,
            verticalChange, ActualHeight,
            (size, unit) => _previousRow.Height = new GridLength(size, unit),
            (size, unit) => _nextRow.Height = new GridLength(size, unit),
            () =>
            {
                foreach (var row in grid.RowDefinitions)
                {
                    if (row != _previousRow && row != _nextRow && row.Height.IsStar)
                    {
                        row.Height = new GridLength(row.ActualHeight, GridUnitType.Star);
                    }
                }
            });
    }

    // A fixed (pixel or auto) side is set to its new pixel size and the star side takes up the rest; when both
    // sides are star, both get their new sizes as star values. No side goes below its minimum or the splitter's
    // own thickness, nor above its maximum.
    private void Resize(
        bool previousIsStar, bool nextIsStar,
        double previousMin, double previousMax, double nextMin, double nextMax,
        double change, double splitterThickness,
        Action<double, GridUnitType> setPrevious, Action<double, GridUnitType> setNext, Action keepOtherStars)
    {
        var lowest = Math.Max(Math.Max(previousMin, splitterThickness) - _previousSize, _nextSize - nextMax);
        var highest = Math.Min(previousMax - _previousSize, _nextSize - Math.Max(nextMin, splitterThickness));
        if (lowest > highest)
        {
            return;
        }

        change = Math.Clamp(change, lowest, highest);
        var previousSize = _previousSize + change;
        var nextSize = _nextSize - change;

        if (!previousIsStar)
        {
            setPrevious(previousSize, GridUnitType.Pixel);
        }
        else if (!nextIsStar)
        {
            setNext(nextSize, GridUnitType.Pixel);
        }
        else
        {
            keepOtherStars();
            setPrevious(previousSize, GridUnitType.Star);
            setNext(nextSize, GridUnitType.Star);
        }
    }
}
