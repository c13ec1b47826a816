using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A responsive packing panel: it picks as many columns as fit at
/// <see cref="MinColumnWidth"/> (up to <see cref="MaxColumns"/>), sizes them evenly,
/// then packs each child into the currently-shortest column — a masonry/Pinterest
/// layout where a tall sibling can't leave a ragged hole that defeats the rhythm.
///
/// Why a hand-rolled panel instead of WrapPanel or GridView:
///  - Columns reflow with the host width on their own, no resize handler or reflow flag.
///  - Every child in a column gets the same column width.
///  - Unlike GridView, nothing about it is item-specific; it only arranges children.
///
/// Children are taken in document order, each into the shortest column, with no
/// virtualization — show a few dozen items, not eighty.
/// </summary>
public class ColumnFlowPanel : Panel
{
    public static readonly DependencyProperty MinColumnWidthProperty =
        DependencyProperty.Register(
            nameof(MinColumnWidth),
            typeof(double),
            typeof(ColumnFlowPanel),
            new PropertyMetadata(300.0, OnLayoutPropertyChanged));

    public static readonly DependencyProperty MaxColumnsProperty =
        DependencyProperty.Register(
            nameof(MaxColumns),
            typeof(int),
            typeof(ColumnFlowPanel),
            new PropertyMetadata(5, OnLayoutPropertyChanged));

    public static readonly DependencyProperty ColumnSpacingProperty =
        DependencyProperty.Register(
            nameof(ColumnSpacing),
            typeof(double),
            typeof(ColumnFlowPanel),
            new PropertyMetadata(0.0, OnLayoutPropertyChanged));

    public static readonly DependencyProperty RowSpacingProperty =
        DependencyProperty.Register(
            nameof(RowSpacing),
            typeof(double),
            typeof(ColumnFlowPanel),
            new PropertyMetadata(0.0, OnLayoutPropertyChanged));

    /// <summary>The narrowest a column is allowed to get before a column is dropped.</summary>
    public double MinColumnWidth
    {
        get => (double)GetValue(MinColumnWidthProperty);
        set => SetValue(MinColumnWidthProperty, value);
    }

    /// <summary>The most columns to ever use, however wide the host gets.</summary>
    public int MaxColumns
    {
        get => (int)GetValue(MaxColumnsProperty);
        set => SetValue(MaxColumnsProperty, value);
    }

    /// <summary>Horizontal gap between columns.</summary>
    public double ColumnSpacing
    {
        get => (double)GetValue(ColumnSpacingProperty);
        set => SetValue(ColumnSpacingProperty, value);
    }

    /// <summary>Vertical gap between items within a column.</summary>
    public double RowSpacing
    {
        get => (double)GetValue(RowSpacingProperty);
        set => SetValue(RowSpacingProperty, value);
    }

    private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((ColumnFlowPanel)d).InvalidateMeasure();

    /// <summary>
    /// As many columns as fit at <see cref="MinColumnWidth"/> within
    /// <paramref name="availableWidth"/>, clamped to [1, <see cref="MaxColumns"/>].
    /// An unbounded width (a ScrollViewer's horizontal measure) collapses to one
    /// column: there is nothing to pack against, and "unbounded" must still draw.
    /// </summary>
    private int ResolveColumns(double availableWidth)
    {
        if (double.IsInfinity(availableWidth) || availableWidth <= 0)
            return 1;

        var max = Math.Max(1, MaxColumns);
        // Spacing is added on both sides because n columns have only n−1 gaps. With width 950, min
        // 300 and spacing 20: floor(970/320) = 3.
        var fit = (int)Math.Floor((availableWidth + ColumnSpacing) / (MinColumnWidth + ColumnSpacing));
        // The result is clamped to at least 1, so a host narrower than MinColumnWidth still gets
        // one column, squeezed below the minimum.
        return Math.Clamp(fit, 1, max);
    }

    /// <summary>
    /// Column assignment from the last measure pass, parallel to Children. Computed once
    /// in MeasureOverride and reused by ArrangeOverride so the two passes can never
    /// disagree about where a child goes.
    /// </summary>
    private int[] _columnOf = Array.Empty<int>();

    /// <summary>Column count from the last measure — what arrange needs for the x offsets.</summary>
    private int _columns = 1;
    private double _columnWidth;

    protected override Size MeasureOverride(Size availableSize)
    {
        _columns = ResolveColumns(availableSize.Width);
        // Each of the n columns takes an equal share of the width left after the n−1 gaps. With
        // 950 wide, 3 columns and spacing 20: (950−40)/3 ≈ 303.3.
        _columnWidth = double.IsInfinity(availableSize.Width)
            ? MinColumnWidth
            : Math.Max(0, (availableSize.Width - ColumnSpacing * (_columns - 1)) / _columns);

        var heights = new double[_columns];
        _columnOf = new int[Children.Count];

        for (var i = 0; i < Children.Count; i++)
        {
            var child = Children[i];
            child.Measure(new Size(_columnWidth, double.PositiveInfinity));

            // Lowest column wins; ties break to the earliest column so the first
            // columnful fills left-to-right before anything stacks right.
            var best = 0;
            for (var c = 1; c < _columns; c++)
            {
                // A column counts as shorter only when it is more than half a pixel lower, so
                // rounding noise doesn't shuffle items off a near-tie.
                if (heights[c] < heights[best] - 0.5) best = c;
            }

            _columnOf[i] = best;
            // RowSpacing is added only above an item that has one above it, so no column starts
            // with a gap. A column that is still at height zero takes no spacing for its next
            // child either.
            heights[best] += child.DesiredSize.Height + (heights[best] > 0 ? RowSpacing : 0);
        }

        var tallest = 0.0;
        foreach (var h in heights) tallest = Math.Max(tallest, h);

        // Take the width we were given (a finite one); an unbounded probe just reports
        // what it asked for so a ScrollViewer can decide for itself.
        var reportedWidth = double.IsInfinity(availableSize.Width)
            ? _columnWidth * _columns + ColumnSpacing * (_columns - 1)
            : availableSize.Width;

        return new Size(reportedWidth, tallest);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        var heights = new double[_columns];

        for (var i = 0; i < Children.Count; i++)
        {
            var child = Children[i];
            // Arrange can run with a Children list that has changed since the last measure.
            // Falling back to column 0 keeps extra children in range rather than indexing past the
            // end.
            var col = i < _columnOf.Length ? _columnOf[i] : 0;
            if (col >= _columns) col = 0;

            // The spacing rule here matches the measure pass, so the heights in arrange agree with
            // the ones that measure reported.
            if (heights[col] > 0) heights[col] += RowSpacing;

            // x is the column index times the column width plus one gap. Column 2 at width 303.3
            // with spacing 20 starts at about 646.7.
            var x = col * (_columnWidth + ColumnSpacing);
            child.Arrange(new Rect(x, heights[col], _columnWidth, child.DesiredSize.Height));
            heights[col] += child.DesiredSize.Height;
        }

        var tallest = 0.0;
        foreach (var h in heights) tallest = Math.Max(tallest, h);
        return new Size(finalSize.Width, tallest);
    }
}
