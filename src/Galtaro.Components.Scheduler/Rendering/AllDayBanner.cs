using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering
{
	/// <summary>The rendered all-day strip heading a day-based (<see cref="T:Microsoft.UI.Xaml.Controls.Grid">Grid</see>) view.</summary>
	internal readonly record struct AllDayBanner(FrameworkElement Element, int RowCount);

	/// <summary>
	/// Builds the all-day strip: a <see cref="T:Microsoft.UI.Xaml.Controls.Grid">Grid</see> with one proportional
	/// column per date, containing all-day events and multi-day events as single bars spanning their range
	/// (ColumnSpan) on the earliest free row. Appropriate for the day-based
	/// views (Day/WorkWeek/Week) where every column is exactly one day wide.
	/// </summary>
	internal static class AllDayBannerRenderer
	{
		/// <summary>Height of one banner row.</summary>
		public const double RowHeight = 24;

		/// <summary>
		/// Whether an appointment produces a banner bar: all-day events, and any event covering more than one
		/// distinct calendar date (so a Friday 6PM-8PM event is a timed Friday-only event, while a Friday
		/// 11PM – Saturday 2AM event banners across both days).
		/// </summary>
		public static bool IsBannerEvent(AppointmentModel a) => a.IsAllDay || LastCoveredDate(a) > a.Start.Date;

		/// <summary>The last date an event covers: an end at midnight counts as the previous day, but never earlier than the start date.</summary>
		internal static DateTime LastCoveredDate(AppointmentModel a)
		{
			// For example, an event from Fri 23:00 to Sat 00:00 covers only Friday, while one
			// ending at Sat 02:00 covers Saturday too.
			DateTime last = a.End.TimeOfDay == TimeSpan.Zero ? a.End.Date.AddDays(-1) : a.End.Date;
			// This clamp handles a zero-length or inverted event at midnight, which would
			// otherwise report the day before its start.
			return last < a.Start.Date ? a.Start.Date : last;
		}

		/// <summary>
		/// <para>
		/// Builds the strip for the visible <paramref name="dates"/>. <paramref name="bannerEvents"/> are the
		/// events that belong here (all-day, plus any event spanning more than one date). An event spanning
		/// only part of the range is clipped to it, so an event that runs past the visible dates (in either
		/// direction) still occupies its visible portion.
		/// </para>
		/// <para>
		/// Layout: the grid has one equal-width column per date, so each event is a single bar stretched across
		/// its date range via ColumnSpan. Events are packed onto rows
		/// greedily: each takes the earliest row free for its whole range, earliest start first, longest span
		/// first on ties.
		/// </para>
		/// </summary>
		public static AllDayBanner Build(IReadOnlyList<DateTime> dates, IEnumerable<AppointmentModel> bannerEvents,
			SchedulerPalette palette, AppointmentTemplating templating)
		{
			Grid grid = new Grid();
			// The columns are added before the empty check, so an empty date list still returns an
			// empty grid.
			for (int c = 0; c < dates.Count; c++)
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			if (dates.Count == 0)
				return new AllDayBanner(grid, 0);

			// This assumes the dates are consecutive and ascending, with one column per day.
			// Otherwise the column offsets do not line up.
			DateTime first = dates[0].Date;
			DateTime last = dates[dates.Count - 1].Date;

			/* Each banner event clipped to the visible range, as (event, column, span). Events entirely
			 * outside the visible dates are skipped. */
			var placed = new List<(AppointmentModel A, int Col, int Span)>();
			foreach (AppointmentModel a in bannerEvents)
			{
				DateTime segStart = Max(a.Start.Date, first);
				DateTime segEnd = Min(LastCoveredDate(a), last);
				if (segEnd < segStart)
					continue;
				// Column and span count whole days from the first date. For example, with a first
				// date of Mon and an event clipped from Wed to Thu, Col is 2 and Span is 2.
				placed.Add((a, (int) (segStart - first).TotalDays, (int) (segEnd - segStart).TotalDays + 1));
			}

			/* Earliest start first; longest span first on ties so long banners claim the top rows. */
			placed.Sort((x, y) =>
			{
				int c = x.Col.CompareTo(y.Col);
				// The span comparison is reversed so that longer bars sort first on equal start
				// columns.
				return c != 0 ? c : y.Span.CompareTo(x.Span);
			});

			/* Greedy first-fit row packing: each bar takes the topmost row free for its entire span. */
			var rowOccupied = new List<int>(); // per row: exclusive column where it is free again
			foreach ((AppointmentModel a, int col, int span) in placed)
			{
				int row = -1;
				for (int i = 0; i < rowOccupied.Count; i++)
					if (rowOccupied[i] <= col) { row = i; break; }
				if (row < 0)
				{
					row = rowOccupied.Count;
					// A new row starts at 0 and is overwritten immediately below.
					rowOccupied.Add(0);
				}
				rowOccupied[row] = col + span;

				FrameworkElement el = EventBlockFactory.CreateChip(a, palette, templating, showTime: true);
				el.Margin = new Thickness(1);
				el.MinHeight = RowHeight - 2;
				Grid.SetColumn(el, col);
				Grid.SetColumnSpan(el, span);
				Grid.SetRow(el, row);
				grid.Children.Add(el);
			}

			// One fixed-height row is created per packed row, so RowCount is the height divided by
			// RowHeight.
			for (int i = 0; i < rowOccupied.Count; i++)
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(RowHeight) });

			return new AllDayBanner(grid, rowOccupied.Count);
		}

		private static DateTime Max(DateTime a, DateTime b) => a > b ? a : b;
		private static DateTime Min(DateTime a, DateTime b) => a < b ? a : b;
	}
}
