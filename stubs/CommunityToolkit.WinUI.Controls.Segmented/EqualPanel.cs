// Stands in for CommunityToolkit.WinUI.Controls.Segmented (not served here): EqualPanel, the items panel of Segmented
// that gives every visible child the size of the largest one.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

public partial class EqualPanel : Panel
{
    private double _maxItemWidth;
    private double _maxItemHeight;
    private int _visibleItemsCount;

    public static readonly DependencyProperty SpacingProperty = DependencyProperty.Register(
        nameof(Spacing), typeof(double), typeof(EqualPanel), new PropertyMetadata(0d, OnLayoutPropertyChanged));

    public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
        nameof(Orientation), typeof(Orientation), typeof(EqualPanel), new PropertyMetadata(Orientation.Horizontal, OnLayoutPropertyChanged));

    public double Spacing
    {
        get => (double)GetValue(SpacingProperty);
        set => SetValue(SpacingProperty, value);
    }

    public Orientation Orientation
    {
        get => (Orientation)GetValue(OrientationProperty);
        set => SetValue(OrientationProperty, value);
    }

    private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((EqualPanel)d).InvalidateMeasure();

    private IEnumerable<UIElement> VisibleChildren => Children.Where(c => c.Visibility == Visibility.Visible);

    protected override Size MeasureOverride(Size availableSize)
    {
        _maxItemWidth = 0;
        _maxItemHeight = 0;
        _visibleItemsCount = 0;

        foreach (var child in VisibleChildren)
        {
            child.Measure(availableSize);
            _maxItemWidth = Math.Max(_maxItemWidth, child.DesiredSize.Width);
            _maxItemHeight = Math.Max(_maxItemHeight, child.DesiredSize.Height);
            _visibleItemsCount++;
        }

        if (_visibleItemsCount == 0)
        {
            return new Size(0, 0);
        }

        var spacing = Spacing * (_visibleItemsCount - 1);
        if (Orientation == Orientation.Vertical)
        {
            return new Size(_maxItemWidth, (_maxItemHeight * _visibleItemsCount) + spacing);
        }

        // Not stretched (or no width to share): every child as wide as the widest; stretched: the width is shared.
        if (HorizontalAlignment != HorizontalAlignment.Stretch || double.IsInfinity(availableSize.Width))
        {
            return new Size((_maxItemWidth * _visibleItemsCount) + spacing, _maxItemHeight);
        }

        _maxItemWidth = (availableSize.Width - spacing) / _visibleItemsCount;
        return new Size(availableSize.Width, _maxItemHeight);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        if (_visibleItemsCount == 0)
        {
            return finalSize;
        }

        var spacing = Spacing * (_visibleItemsCount - 1);
        if (Orientation == Orientation.Vertical)
        {
            var height = Math.Max(_maxItemHeight, (finalSize.Height - spacing) / _visibleItemsCount);
            double y = 0;
            foreach (var child in VisibleChildren)
            {
                child.Arrange(new Rect(0, y, finalSize.Width, height));
                y += height + Spacing;
            }

            return finalSize;
        }

        // Extra width goes to the children evenly.
        if (finalSize.Width > (_visibleItemsCount * _maxItemWidth) + spacing)
        {
            _maxItemWidth = (finalSize.Width - spacing) / _visibleItemsCount;
        }

        double x = 0;
        foreach (var child in VisibleChildren)
        {
            child.Arrange(new Rect(x, 0, _maxItemWidth, Math.Max(_maxItemHeight, finalSize.Height)));
            x += _maxItemWidth + Spacing;
        }

        return finalSize;
    }
}
