using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Uno.Scheduler.Rendering;

/// <summary>
/// A custom layout panel for Timeline lanes. Children carry attached properties
/// (<see cref="StartMinutesProperty"/>, <see cref="DurationMinutesProperty"/>, <see cref="SubRowProperty"/>)
/// describing where they sit on the day's time axis and which sub-row of the lane they're packed into.
/// The panel arranges each child at <c>startMinutes * PixelsPerMinute</c> horizontal offset, with
/// <c>Width = duration * PixelsPerMinute</c>, and <c>Y = subRow * RowHeight</c>.
/// </summary>
public sealed class TimelineLanePanel : Panel
{
    /// <summary>
    /// Gap is taken off each child's width and height so adjacent blocks show a 2 px separation.
    /// </summary>
    private const double Gap = 2.0;

    public static readonly DependencyProperty StartMinutesProperty =
        DependencyProperty.RegisterAttached(
            "StartMinutes", typeof(double), typeof(TimelineLanePanel),
            new PropertyMetadata(0.0, OnLayoutChanged));

    public static readonly DependencyProperty DurationMinutesProperty =
        DependencyProperty.RegisterAttached(
            "DurationMinutes", typeof(double), typeof(TimelineLanePanel),
            new PropertyMetadata(30.0, OnLayoutChanged));

    public static readonly DependencyProperty SubRowProperty =
        DependencyProperty.RegisterAttached(
            "SubRow", typeof(int), typeof(TimelineLanePanel),
            new PropertyMetadata(0, OnLayoutChanged));

    /// <summary>Horizontal scale in pixels per minute.</summary>
    public double PixelsPerMinute { get; set; } = 0.6;

    /// <summary>Height of one sub-row.</summary>
    public double RowHeight { get; set; } = 30;

    /// <summary>
    /// Number of sub-rows the lane currently renders, so the panel
    /// can apply a minimum height even when no children are present.
    /// </summary>
    public int RowCount { get; set; } = 1;

    public static double GetStartMinutes(DependencyObject o) => (double)o.GetValue(StartMinutesProperty);
    public static void SetStartMinutes(DependencyObject o, double v) => o.SetValue(StartMinutesProperty, v);

    public static double GetDurationMinutes(DependencyObject o) => (double)o.GetValue(DurationMinutesProperty);
    public static void SetDurationMinutes(DependencyObject o, double v) => o.SetValue(DurationMinutesProperty, v);

    public static int GetSubRow(DependencyObject o) => (int)o.GetValue(SubRowProperty);
    public static void SetSubRow(DependencyObject o, int v) => o.SetValue(SubRowProperty, v);

    private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only children currently hosted directly by a TimelineLanePanel trigger re-layout. Values
        // set before a child is added apply at the next arrange pass.
        if (VisualTreeHelper.GetParent(d) is TimelineLanePanel panel)
        {
            // Arrange alone is invalidated. A new duration changes each child's measure width, but
            // the child is not re-measured until something else invalidates measure.
            panel.InvalidateArrange();
        }
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        // Honour the parent's provided width when available; otherwise report the children's extent.
        double height = Math.Max(1, RowCount) * RowHeight;
        double extent = 0;
        foreach (UIElement child in Children)
        {
            double width = Math.Max(0, GetDurationMinutes(child) * PixelsPerMinute);
            extent = Math.Max(extent, GetStartMinutes(child) * PixelsPerMinute + width);
            // Measure each child at its span width and one row's height; the
            // actual layout is applied in ArrangeOverride via Arrange().
            child.Measure(new Size(width, RowHeight));
        }
        // Under an infinite width, such as a horizontal ScrollViewer, the reported width is the
        // right edge of the furthest child.
        return new Size(double.IsInfinity(availableSize.Width) ? extent : availableSize.Width, height);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        foreach (UIElement child in Children)
        {
            double x = GetStartMinutes(child) * PixelsPerMinute;
            // A negative duration clamps to zero width, and a 3-minute span at 0.6 px per minute
            // (1.8 px) also collapses to 0 after the gap.
            double width = Math.Max(0, GetDurationMinutes(child) * PixelsPerMinute - Gap);
            double y = GetSubRow(child) * RowHeight;
            double height = Math.Max(0, RowHeight - Gap);
            child.Arrange(new Rect(x, y, width, height));
        }
        return new Size(finalSize.Width, Math.Max(1, RowCount) * RowHeight);
    }
}
