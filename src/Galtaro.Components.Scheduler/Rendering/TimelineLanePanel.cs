using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// A host for one timeline resource lane. Each appointment block carries the
/// attached <see cref="StartMinutesProperty"/> / <see cref="DurationMinutesProperty"/> /
/// <see cref="SubRowProperty"/> set, and this panel arranges every child at
/// x = startMinutes*PixelsPerMinute, y = subRow*RowHeight, width = durationMinutes*PixelsPerMinute
/// and height = RowHeight, each less a 2px gap.
/// </summary>
internal sealed class TimelineLanePanel : Panel
{
    /// <summary>
    /// The 2 px gap is written out as literals in ArrangeOverride, not through this constant.
    /// </summary>
    private const double Gap = 2;

    /// <summary>Start as minutes from midnight (e.g. 9 h 30 min → 570).</summary>
    public static readonly DependencyProperty StartMinutesProperty =
        DependencyProperty.RegisterAttached(nameof(StartMinutesProperty).Replace("Property", ""),
            typeof(double), typeof(TimelineLanePanel), new PropertyMetadata(0.0, OnLayoutChanged));

    /// <summary>Duration in minutes (e.g. 2 h 30 min → 150).</summary>
    public static readonly DependencyProperty DurationMinutesProperty =
        DependencyProperty.RegisterAttached(nameof(DurationMinutesProperty).Replace("Property", ""),
            typeof(double), typeof(TimelineLanePanel), new PropertyMetadata(30.0, OnLayoutChanged));

    /// <summary>Sub-row index within the lane (0-based).</summary>
    public static readonly DependencyProperty SubRowProperty =
        DependencyProperty.RegisterAttached(nameof(SubRowProperty).Replace("Property", ""),
            typeof(int), typeof(TimelineLanePanel), new PropertyMetadata(0, OnLayoutChanged));

    public static double GetStartMinutes(DependencyObject o) => (double)o.GetValue(StartMinutesProperty);
    public static void SetStartMinutes(DependencyObject o, double v) => o.SetValue(StartMinutesProperty, v);
    public static double GetDurationMinutes(DependencyObject o) => (double)o.GetValue(DurationMinutesProperty);
    public static void SetDurationMinutes(DependencyObject o, double v) => o.SetValue(DurationMinutesProperty, v);
    public static int GetSubRow(DependencyObject o) => (int)o.GetValue(SubRowProperty);
    public static void SetSubRow(DependencyObject o, int v) => o.SetValue(SubRowProperty, v);

    /// <summary>Invalidates the owning lane's arrange when a placement attached property changes.</summary>
    private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only a child placed directly in a lane triggers a rearrange; values set before the
        // element has a parent are picked up by the next arrange pass.
        if (Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(d) is TimelineLanePanel lane)
        {
            lane.InvalidateArrange();
        }
    }

    public TimelineLanePanel() { }

    /// <summary>Pixels per minute.</summary>
    public double PixelsPerMinute { get; set; } = 0.6;

    /// <summary>The row pitch.</summary>
    public double RowHeight { get; set; } = 30;

    public int RowCount { get; set; } = 1;

    protected override Size MeasureOverride(Size availableSize)
    {
        var ppm = PixelsPerMinute;
        // At least one row is reserved, so an empty or misconfigured lane still takes RowHeight.
        var rows = Math.Max(1, RowCount);
        var height = rows * RowHeight;
        foreach (UIElement child in Children)
        {
            // Children are measured at their bar width so their content wraps to the space arrange
            // will give them.
            var dur = Math.Max(0, GetDurationMinutes(child) * ppm);
            child.Measure(new Size(dur, RowHeight));
        }
        // The lane takes the offered width, but under infinite width (e.g. inside a horizontal
        // scroller) it reports 0, since an infinite desired size is not allowed.
        return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, height);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        var ppm = PixelsPerMinute;
        foreach (UIElement child in Children)
        {
            var start = GetStartMinutes(child) * ppm;
            // 60 minutes at 0.6 px per minute is 36 px, less the 2 px gap, so 34 px. Zero or
            // negative durations clamp to 0.
            var width = Math.Max(0, GetDurationMinutes(child) * ppm - 2);
            // Sub-rows are not clamped to RowCount, so a higher index is placed below the reported
            // lane height.
            var top = GetSubRow(child) * RowHeight;
            var height = Math.Max(0, RowHeight - 2);
            child.Arrange(new Rect(start, top, width, height));
        }
        return new Size(finalSize.Width, Math.Max(1, RowCount) * RowHeight);
    }
}
