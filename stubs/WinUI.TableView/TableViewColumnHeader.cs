// Stands in for the unserved WinUI.TableView package: the header of one column. A click sorts, a drag moves the
// column, a drag on the right edge changes its width; a triangle shows the sort direction.
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;

namespace WinUI.TableView;

public partial class TableViewColumnHeader : ContentControl
{
    private const double ResizeGrip = 6;
    private const double DragThreshold = 8;

    private readonly Polygon _sortGlyph = new()
    {
        Width = 8, Height = 5, Margin = new Thickness(4, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center,
        Visibility = Visibility.Collapsed,
    };
    private readonly ContentPresenter _presenter = new() { VerticalAlignment = VerticalAlignment.Center };
    private readonly Border _border = new() { Padding = new Thickness(8, 4, 8, 4) };

    private enum Gesture { None, Pressed, Dragging, Resizing }
    private Gesture _gesture;
    private Point _start;
    private double _startWidth;

    internal TableViewColumnHeader(TableViewColumn column)
    {
        Column = column;
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(_sortGlyph, 1);
        grid.Children.Add(_presenter);
        grid.Children.Add(_sortGlyph);
        _border.Child = grid;
        Content = _border;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Stretch;
    }

    public TableViewColumn Column { get; }

    /// <summary>Shows the column's Header (an element header is moved in here; it has no other parent).</summary>
    internal void UpdateContent()
    {
        var header = Column.Header;
        if (header is UIElement element && VisualTreeHelper.GetParent(element) is ContentPresenter old && !ReferenceEquals(old, _presenter))
            old.Content = null;
        _presenter.Content = header;
    }

    internal void ApplyLayout(TableView table, Thickness lines)
    {
        Width = Column.ActualWidth;
        _border.BorderThickness = lines;
        _border.BorderBrush = table.GridLinesBrush;
        _border.MinHeight = table.HeaderRowMinHeight;
        var sorted = Column.SortDirection is not null;
        _border.Background = sorted && table.ColumnHeaderSortedBackground is { } sortedBrush ? sortedBrush : table.ColumnHeaderBackground;
        if (table.ColumnHeaderForeground is { } fore) Foreground = fore; else ClearValue(ForegroundProperty);
        _sortGlyph.Fill = table.ColumnHeaderForeground ?? (Brush?)table.Foreground;
        _sortGlyph.Visibility = sorted ? Visibility.Visible : Visibility.Collapsed;
        _sortGlyph.Points = Column.SortDirection == SortDirection.Descending
            ? new PointCollection { new Point(0, 0), new Point(8, 0), new Point(4, 5) }
            : new PointCollection { new Point(0, 5), new Point(8, 5), new Point(4, 0) };
    }

    protected override void OnPointerPressed(PointerRoutedEventArgs e)
    {
        base.OnPointerPressed(e);
        if (Column.TableView is not { } table) return;
        var point = e.GetCurrentPoint(this);
        if (!point.Properties.IsLeftButtonPressed) return;
        _start = e.GetCurrentPoint(table).Position;
        bool onGrip = point.Position.X >= ActualWidth - ResizeGrip;
        if (onGrip && table.CanResizeColumns && Column.CanResize)
        {
            _gesture = Gesture.Resizing;
            _startWidth = Column.ActualWidth;
        }
        else
        {
            _gesture = Gesture.Pressed;
        }
        CapturePointer(e.Pointer);
        e.Handled = true;
    }

    protected override void OnPointerMoved(PointerRoutedEventArgs e)
    {
        base.OnPointerMoved(e);
        if (Column.TableView is not { } table) return;
        var local = e.GetCurrentPoint(this).Position;
        bool canResize = table.CanResizeColumns && Column.CanResize;
        ProtectedCursor = _gesture == Gesture.Resizing || (_gesture == Gesture.None && canResize && local.X >= ActualWidth - ResizeGrip)
            ? InputSystemCursor.Create(InputSystemCursorShape.SizeWestEast)
            : null;
        if (_gesture == Gesture.None) return;

        var position = e.GetCurrentPoint(table).Position;
        double dx = position.X - _start.X;
        switch (_gesture)
        {
            case Gesture.Resizing:
                Column.Width = new GridLength(Math.Clamp(_startWidth + dx, Math.Max(Column.MinWidth, 16), Column.MaxWidth));
                break;
            case Gesture.Pressed when Math.Abs(dx) > DragThreshold || Math.Abs(position.Y - _start.Y) > DragThreshold:
                if (table.CanReorderColumns && Column.CanReorder)
                {
                    _gesture = Gesture.Dragging;
                    Opacity = 0.6;
                    Canvas.SetZIndex(this, 10);
                    RenderTransform = new TranslateTransform { X = dx };
                }
                break;
            case Gesture.Dragging:
                ((TranslateTransform)RenderTransform).X = dx;
                break;
        }
    }

    protected override void OnPointerReleased(PointerRoutedEventArgs e)
    {
        base.OnPointerReleased(e);
        var gesture = _gesture;
        EndGesture();
        ReleasePointerCapture(e.Pointer);
        if (Column.TableView is not { } table) return;
        if (gesture == Gesture.Pressed)
            table.OnHeaderClicked(Column);
        else if (gesture == Gesture.Dragging)
            table.OnHeaderDropped(Column, e.GetCurrentPoint(table).Position.X);
        e.Handled = gesture != Gesture.None;
    }

    protected override void OnPointerCaptureLost(PointerRoutedEventArgs e)
    {
        base.OnPointerCaptureLost(e);
        EndGesture();
    }

    private void EndGesture()
    {
        if (_gesture == Gesture.Dragging)
        {
            Opacity = 1;
            Canvas.SetZIndex(this, 0);
            RenderTransform = null;
        }
        _gesture = Gesture.None;
    }
}
