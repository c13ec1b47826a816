/*
 * Places appointment blocks in one day's canvas from four attached properties on each child:
 * StartMinutes and DurationMinutes set the top edge and height, scaled by
 * Increment.PixelsPerMinute, while ColumnIndex and ColumnCount pick an equal-width slot among
 * overlapping events. Changing any of these on a child triggers a new arrange pass on its parent
 * panel. Measure and arrange both report Increment.DayHeight as the panel's height.
 */
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Utilities;

namespace Galtaro.Components.Scheduler.Rendering
{
	/// <summary>
	/// Lays appointment blocks out in the day canvas by their start/duration, with overlapping events
	/// side-by-side within a shared column group (packed `ColumnIndex` of `ColumnCount`).
	/// </summary>
	internal sealed class DayColumnPanel : Panel
	{
		/// <summary>Gap between sibling blocks sharing a column group.</summary>
		private const double ColumnGap = 2;

		/// <summary>Smallest on-screen height for any block (so very short events stay grabbable).</summary>
		public const double MinBlockHeight = 22;

		/// <summary>
		/// Minutes from the top of the day canvas, multiplied by pixels per minute to get the
		/// block's top edge.
		/// </summary>
		public static readonly DependencyProperty StartMinutesProperty = DependencyProperty.RegisterAttached(
			"StartMinutes", typeof(double), typeof(DayColumnPanel), new PropertyMetadata(0.0, OnLayoutChanged));

		/// <summary>
		/// Children that never set a duration are laid out as 30 minutes long.
		/// </summary>
		public static readonly DependencyProperty DurationMinutesProperty = DependencyProperty.RegisterAttached(
			"DurationMinutes", typeof(double), typeof(DayColumnPanel), new PropertyMetadata(30.0, OnLayoutChanged));

		/// <summary>
		/// Zero-based slot in the overlap group; arrange clamps it, so index 5 with ColumnCount 3
		/// lands in slot 2.
		/// </summary>
		public static readonly DependencyProperty ColumnIndexProperty = DependencyProperty.RegisterAttached(
			"ColumnIndex", typeof(int), typeof(DayColumnPanel), new PropertyMetadata(0, OnLayoutChanged));

		public static readonly DependencyProperty ColumnCountProperty = DependencyProperty.RegisterAttached(
			"ColumnCount", typeof(int), typeof(DayColumnPanel), new PropertyMetadata(1, OnLayoutChanged));

		public static double GetStartMinutes(DependencyObject o) => (double) o.GetValue(StartMinutesProperty);
		public static void SetStartMinutes(DependencyObject o, double v) => o.SetValue(StartMinutesProperty, v);
		public static double GetDurationMinutes(DependencyObject o) => (double) o.GetValue(DurationMinutesProperty);
		public static void SetDurationMinutes(DependencyObject o, double v) => o.SetValue(DurationMinutesProperty, v);
		public static int GetColumnIndex(DependencyObject o) => (int) o.GetValue(ColumnIndexProperty);
		public static void SetColumnIndex(DependencyObject o, int v) => o.SetValue(ColumnIndexProperty, v);
		public static int GetColumnCount(DependencyObject o) => (int) o.GetValue(ColumnCountProperty);
		public static void SetColumnCount(DependencyObject o, int v) => o.SetValue(ColumnCountProperty, v);

		/// <summary>Pixels-per-minute scale; set by the host view so blocks line up with the time gutter.</summary>
		public TimeIncrementConfig Increment { get; set; } = TimeIncrementConfig.Default;

		/// <summary>
		/// A child that is not inside a DayColumnPanel has no panel to rearrange, so the change is
		/// ignored.
		/// </summary>
		private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Attached property changed -> relayout the owning panel. Resolved from the visual parent.
			if (VisualTreeHelper.GetParent(d) is DayColumnPanel panel)
				panel.InvalidateArrange();
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			double ppm = this.Increment.PixelsPerMinute;
			// An unbounded width is treated as 0, so every child is then measured 0 wide.
			double width = double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width;
			foreach (UIElement child in this.Children)
			{
				// A count of 0 or less is treated as 1, which keeps the division and the later
				// Clamp range valid.
				int cols = System.Math.Max(1, GetColumnCount(child));
				double cellW = System.Math.Max(0, (width / cols) - ColumnGap * 2);
				// Short events are stretched: a 10-minute event at 1 pixel per minute measures 22
				// high, not 10.
				double h = System.Math.Max(MinBlockHeight, GetDurationMinutes(child) * ppm);
				child.Measure(new Size(cellW, h));
			}
			return new Size(width, this.Increment.DayHeight);
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			double ppm = this.Increment.PixelsPerMinute;
			foreach (UIElement child in this.Children)
			{
				int cols = System.Math.Max(1, GetColumnCount(child));
				int idx = System.Math.Clamp(GetColumnIndex(child), 0, cols - 1);
				double cellW = finalSize.Width / cols;
				// Width 300, ColumnCount 3 and ColumnIndex 1 give cellW 100, x 102 and w 96.
				double x = (idx * cellW) + ColumnGap;
				double w = System.Math.Max(0, cellW - (ColumnGap * 2));
				double y = GetStartMinutes(child) * ppm;
				double h = System.Math.Max(MinBlockHeight, GetDurationMinutes(child) * ppm);
				child.Arrange(new Rect(x, y, w, h));
			}
			return new Size(finalSize.Width, this.Increment.DayHeight);
		}
	}
}
