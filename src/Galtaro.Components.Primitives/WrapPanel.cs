/*
 * A panel that places children left to right and starts a new row when the next child would
 * overflow the width. ColumnSpacing goes between neighbours in a row, and RowSpacing goes between
 * rows. MeasureOverride returns the widest row and the summed row heights. ArrangeOverride repeats
 * the same wrap test using each child's DesiredSize, so it relies on a measure pass having run
 * first.
 */
using System;

using Windows.Foundation;
using Windows.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Galtaro.Components.Primitives
{
    public class WrapPanel : Panel
    {
        public static readonly DependencyProperty ColumnSpacingProperty = DependencyProperty.Register(nameof(ColumnSpacing), typeof(double), typeof(WrapPanel), new PropertyMetadata(default(double), OnLayoutPropertyChanged));
        public static readonly DependencyProperty RowSpacingProperty = DependencyProperty.Register(nameof(RowSpacing), typeof(double), typeof(WrapPanel), new PropertyMetadata(default(double), OnLayoutPropertyChanged));

        public double ColumnSpacing
        {
            get => (double)GetValue(ColumnSpacingProperty);
            set => SetValue(ColumnSpacingProperty, value);
        }

        public double RowSpacing
        {
            get => (double)GetValue(RowSpacingProperty);
            set => SetValue(RowSpacingProperty, value);
        }

        /// <summary>
        /// Changing either spacing calls InvalidateMeasure, which makes the layout system run
        /// measure and then arrange again.
        /// </summary>
        private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((WrapPanel)d).InvalidateMeasure();

        protected override Size MeasureOverride(Size availableSize)
        {
            // Children are measured against the panel's width but an unbounded height, so each one
            // can report its full natural height.
            var constrainedSize = new Size(availableSize.Width, double.PositiveInfinity);
            double maxWidth = 0, currentWidth = 0;
            double maxHeight = 0, currentHeight = 0;

            foreach (UIElement child in Children)
            {
                child.Measure(constrainedSize);
                var childSize = child.DesiredSize;

                // The first child of a row gets no leading spacing.
                var nextWidth = currentWidth == 0
                    ? childSize.Width
                    : currentWidth + ColumnSpacing + childSize.Width;

                // The currentWidth > 0 check keeps a child wider than the panel on the current
                // empty row instead of leaving an empty row behind. Example: width 100, spacing
                // 10, children 60 and 50 give nextWidth 120 > 100, so the first row is 60 wide and
                // the 50 starts row two.
                if (currentWidth > 0 && nextWidth > availableSize.Width)
                {
                    maxWidth = Math.Max(maxWidth, currentWidth);
                    // RowSpacing is added only when a row closes, and the last row is added below
                    // without it, so no spacing trails.
                    maxHeight += currentHeight + RowSpacing;

                    currentWidth = childSize.Width;
                    currentHeight = childSize.Height;
                }
                else
                {
                    currentWidth = nextWidth;
                    currentHeight = Math.Max(currentHeight, childSize.Height);
                }
            }

            maxWidth = Math.Max(maxWidth, currentWidth);
            maxHeight += currentHeight;

            // With infinite width the widest row is returned; otherwise the result is capped at
            // the available width.
            return new Size(
                double.IsInfinity(availableSize.Width) ? maxWidth : Math.Min(maxWidth, availableSize.Width),
                maxHeight);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double x = 0, y = 0;
            double rowHeight = 0;

            foreach (UIElement child in Children)
            {
                var childSize = child.DesiredSize;
                // x is 0 at the start of a row, and it stays 0 after a zero-width child, so the
                // next child also gets no spacing.
                double nextX = x == 0 ? 0 : x + ColumnSpacing;

                // This mirrors the measure wrap test, so the rows here match the ones measured.
                if (x > 0 && nextX + childSize.Width > finalSize.Width)
                {
                    x = 0;
                    y += rowHeight + RowSpacing;
                    rowHeight = 0;
                    nextX = 0;
                }

                child.Arrange(new Rect(
                    nextX,
                    y,
                    childSize.Width,
                    childSize.Height));

                x = nextX + childSize.Width;
                rowHeight = Math.Max(rowHeight, childSize.Height);
            }

            // The whole finalSize is returned, not the size the children use.
            return finalSize;
        }
    }
}
