/*
 * Builds a vertical agenda in Root: each day gets a header, followed by one row per appointment.
 * There are two ways to fill it. One takes a start day and a day count and groups appointments by
 * their start day. The other takes an explicit list of days and puts an appointment under every
 * listed day it covers. Both rebuild Root from scratch, look up resource names by id, and sort
 * each day's rows by start time and then by subject.
 */
using Uno.Scheduler.Models;
using Uno.Scheduler.Rendering;

namespace Uno.Scheduler.Controls;

public sealed partial class AgendaView : UserControl
{
	public AgendaView()
	{
		this.InitializeComponent();
	}

	/// <summary>All-events mode: a chronological list grouped by date from <paramref name="from"/> for <paramref name="days"/> days.</summary>
	internal void SetData(DateTime from, IReadOnlyList<AppointmentModel> appointments, IReadOnlyList<ResourceModel> resources, int days, SchedulerPalette palette,
		AppointmentTemplating templating)
	{
		Root.Children.Clear();
		// If two resources share an id, the later one's name wins.
		var names = new Dictionary<object, string>();
		foreach (var r in resources)
		{
			names[r.Id] = r.Name;
		}

		// A days value of zero or less is raised to 1, so the window always spans at least the
		// start day.
		var windowEnd = from.Date.AddDays(Math.Max(1, days));
		// Keeps appointments that overlap the window, so a multi-day appointment that began before
		// from is still included.
		var items = appointments
			.Where(a => AllDayBannerRenderer.LastCoveredDate(a) >= from.Date && a.Start.Date < windowEnd)
			.OrderBy(a => a.Start)
			.ThenBy(a => a.Subject, StringComparer.CurrentCulture)
			.ToList();

		if (items.Count == 0)
		{
			Root.Children.Add(new TextBlock
			{
				Text = "No events in this range",
				Foreground = palette.SecondaryForeground,
				HorizontalAlignment = HorizontalAlignment.Center,
				Margin = new Thickness(0, 40, 0, 0),
			});
			return;
		}

		// Groups by start day, so an appointment that began before from appears once, under its
		// own earlier start day's header.
		foreach (var group in items.GroupBy(a => a.Start.Date).OrderBy(g => g.Key))
		{
			Root.Children.Add(BuildDateHeader(group.Key, palette));
			foreach (var appt in group)
			{
				Root.Children.Add(BuildRow(appt, names, palette, templating));
			}
		}
	}

	internal void SetData(IReadOnlyList<DateTime> dates, IReadOnlyList<AppointmentModel> appointments, IReadOnlyList<ResourceModel> resources, SchedulerPalette palette,
		AppointmentTemplating templating)
	{
		Root.Children.Clear();
		var names = new Dictionary<object, string>();
		foreach (var r in resources)
		{
			names[r.Id] = r.Name;
		}

		// Dates are cut to midnight and deduplicated, so passing the same day twice gives only one
		// header.
		var sorted = dates.Select(d => d.Date).Distinct().OrderBy(d => d).ToList();
		if (sorted.Count == 0)
		{
			return;
		}

		foreach (var date in sorted)
		{
			Root.Children.Add(BuildDateHeader(date, palette));
			// An appointment spanning several listed days is repeated under each of them.
			var items = appointments
				.Where(a => a.Start.Date <= date && AllDayBannerRenderer.LastCoveredDate(a) >= date)
				.OrderBy(a => a.Start)
				.ThenBy(a => a.Subject, StringComparer.CurrentCulture)
				.ToList();

			if (items.Count == 0)
			{
				Root.Children.Add(new TextBlock
				{
					Text = "No events",
					Foreground = palette.SecondaryForeground,
					FontSize = 12,
					Margin = new Thickness(4, 2, 0, 8),
				});
				continue;
			}

			foreach (var appt in items)
			{
				Root.Children.Add(BuildRow(appt, names, palette, templating));
			}
		}
	}

	private static Border BuildDateHeader(DateTime date, SchedulerPalette palette)
	{
		// The incoming date is already at midnight, so it can be compared directly with
		// DateTime.Today.
		var today = date == DateTime.Today;
		// Only today and the next day get a prefix; other days show just the culture-formatted day
		// name.
		var label = today ? "Today" : date == DateTime.Today.AddDays(1) ? "Tomorrow" : null;
		var dayName = date.ToString("dddd, MMMM d", System.Globalization.CultureInfo.CurrentCulture);
		if (label != null)
		{
			dayName = label + "  ·  " + dayName;
		}

		return new Border
		{
			Background = palette.HeaderBackground,
			BorderBrush = palette.AgendaRule,
			BorderThickness = new Thickness(0, 0, 0, 1),
			Padding = new Thickness(16, 8, 16, 8),
			Child = new TextBlock
			{
				Text = dayName,
				FontSize = 13,
				FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
				Foreground = today ? palette.AccentForeground : palette.HeaderForeground,
			},
		};
	}

	private static Border BuildRow(AppointmentModel appt, IReadOnlyDictionary<object, string> names, SchedulerPalette palette, AppointmentTemplating templating)
	{
		var grid = new Grid { Padding = new Thickness(16, 8, 16, 8), ColumnSpacing = 10 };
		// The time column is fixed at 132 pixels so times line up across rows, and the star column
		// takes the remaining width.
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(132) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		var time = appt.IsAllDay ? "All day" : $"{appt.Start:h:mm tt} – {appt.End:h:mm tt}";
		var timeText = new TextBlock { Text = time, FontSize = 12, Foreground = palette.SecondaryForeground, VerticalAlignment = VerticalAlignment.Center };
		Grid.SetColumn(timeText, 0);

		var chip = EventBlockFactory.CreateChip(appt, palette, templating, false);
		chip.HorizontalAlignment = HorizontalAlignment.Stretch;
		var infoStack = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
		infoStack.Children.Add(chip);
		// Resource ids with no matching resource are dropped, and the resource line is omitted
		// when none match.
		var rs = appt.ResourceIds.Select(id => names.TryGetValue(id, out var n) ? n : null).Where(n => n != null).ToList();
		if (rs.Count > 0)
		{
			infoStack.Children.Add(new TextBlock
			{
				Text = string.Join(", ", rs),
				FontSize = 11,
				Foreground = palette.SecondaryForeground,
				TextTrimming = TextTrimming.CharacterEllipsis,
				Margin = new Thickness(2, 0, 0, 0),
			});
		}

		Grid.SetColumn(infoStack, 1);

		grid.Children.Add(timeText);
		grid.Children.Add(infoStack);

		// The appointment is stored in both DataContext and Tag, so code handling the row can get
		// back to its source appointment.
		return new Border
		{
			BorderBrush = palette.AgendaRule,
			BorderThickness = new Thickness(0, 0, 0, 1),
			Child = grid,
			DataContext = appt,
			Tag = appt,
		};
	}
}
