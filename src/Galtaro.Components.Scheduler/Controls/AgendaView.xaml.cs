/*
 * Builds an agenda list of appointments. Each SetData overload clears Root and fills it with date
 * headers and one row per appointment. One overload covers a run of days from a start date; the
 * other covers an explicit list of dates. Each row wraps its chip in a SelectionFrame kept in
 * _frames, so ApplySelection can restyle rows without rebuilding them, and SetData reapplies the
 * stored selection after every rebuild. Row borders are registered with a TapInteraction whose
 * callbacks raise the three appointment events with this control as sender.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Text;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Interaction;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;

namespace Galtaro.Components.Scheduler.Controls;

internal sealed partial class AgendaView : UserControl, ISelectionView
{
	private readonly TapInteraction _taps;
	/// <summary>
	/// Holds the frames of the rows built since the last SetData. It is cleared together with Root
	/// so that selection never reaches frames of discarded rows.
	/// </summary>
	private readonly List<SelectionFrame> _frames = new();
	/// <summary>
	/// Keeps the last selection so rows built by a later SetData come up already styled.
	/// </summary>
	private IReadOnlyCollection<AppointmentModel> _selected = System.Array.Empty<AppointmentModel>();

	public event System.EventHandler<AppointmentClickArgs>? AppointmentClicked;
	public event System.EventHandler<AppointmentModel>? AppointmentDoubleClicked;
	public event System.EventHandler<AppointmentContextRequestedArgs>? AppointmentContextMenuRequested;

	public AgendaView()
	{
		InitializeComponent();
		// The callbacks read the events when they fire, so handlers subscribed after construction
		// are still raised.
		_taps = new TapInteraction
		{
			Click = (a, ctrl) => AppointmentClicked?.Invoke(this, new AppointmentClickArgs { Appointment = a, WithCtrl = ctrl }),
			DoubleClick = a => AppointmentDoubleClicked?.Invoke(this, a),
			Context = (a, pos) => AppointmentContextMenuRequested?.Invoke(this, new AppointmentContextRequestedArgs { Appointment = a, Position = pos }),
		};
	}

	public void ApplySelection(IReadOnlyCollection<AppointmentModel> selected)
	{
		// A null argument becomes an empty array, so Apply and later SetData calls always get a
		// collection.
		_selected = selected ?? System.Array.Empty<AppointmentModel>();
		SelectionFrame.Apply(_frames, _selected);
	}

	internal void SetData(System.DateTime from, IReadOnlyList<AppointmentModel> appointments,
		IReadOnlyList<ResourceModel> resources, int days, SchedulerPalette palette,
		AppointmentTemplating templating)
	{
		Root.Children.Clear();
		_frames.Clear();

		// Assigning by indexer lets a later resource with a duplicate Id overwrite the earlier one
		// instead of throwing.
		var names = new Dictionary<object, string>();
		foreach (var r in resources)
			names[r.Id] = r.Name;

		// Include events that *overlap* the window, not just those starting inside it.
		var windowEnd = from.Date.AddDays(System.Math.Max(1, days));
		var items = appointments
			.Where(a => AllDayBannerRenderer.LastCoveredDate(a) >= from.Date && a.Start.Date < windowEnd)
			.OrderBy(a => a.Start)
			.ThenBy(a => a.Subject, System.StringComparer.CurrentCulture)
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

		// Grouping by start date lists each appointment once, under the day it starts. That day
		// can fall before from for an event that only overlaps the window.
		foreach (var group in items.GroupBy(a => a.Start.Date).OrderBy(g => g.Key))
		{
			Root.Children.Add(BuildDateHeader(group.Key, palette));
			foreach (var appt in group)
				Root.Children.Add(BuildRow(appt, names, palette, templating));
		}

		// The rows were just rebuilt, so the stored selection is reapplied to the new frames.
		SelectionFrame.Apply(_frames, _selected);
	}

	// Paints one date header and its rows for each distinct date of the list.
	internal void SetData(IReadOnlyList<System.DateTime> dates, IReadOnlyList<AppointmentModel> appointments,
		IReadOnlyList<ResourceModel> resources, SchedulerPalette palette, AppointmentTemplating templating)
	{
		Root.Children.Clear();
		_frames.Clear();

		var names = new Dictionary<object, string>();
		foreach (var r in resources)
			names[r.Id] = r.Name;

		// Times are stripped and repeats removed, so each calendar day gets exactly one header. An
		// empty list leaves Root empty, with no message.
		var days = dates.Select(d => d.Date).Distinct().OrderBy(d => d).ToList();
		if (days.Count == 0)
			return;

		for (var i = 0; i < days.Count; i++)
		{
			var date = days[i];
			Root.Children.Add(BuildDateHeader(date, palette));

			// Unlike the window overload, a multi-day appointment appears under every listed date
			// it covers. For example, one starting on day 1 and last covering day 3 shows under
			// days 1, 2 and 3.
			var items = appointments.Where(a => a.Start.Date <= date && AllDayBannerRenderer.LastCoveredDate(a) >= date).OrderBy(a => a.Start).ThenBy(a => a.Subject, System.StringComparer.CurrentCulture).ToList();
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
				Root.Children.Add(BuildRow(appt, names, palette, templating));
		}

		SelectionFrame.Apply(_frames, _selected);
	}

	private static Border BuildDateHeader(System.DateTime date, SchedulerPalette palette)
	{
		// The equality check matches only a midnight value; both callers pass dates already
		// reduced with Date.
		var today = date == System.DateTime.Today;
		var tomorrow = date == System.DateTime.Today.AddDays(1);
		var label = today ? "Today" : tomorrow ? "Tomorrow" : null;
		var dateText = date.ToString("dddd, MMMM d", CultureInfo.CurrentCulture);
		if (label != null)
			dateText = label + "  ·  " + dateText;

		return new Border
		{
			Background = palette.HeaderBackground,
			BorderBrush = palette.AgendaRule,
			BorderThickness = new Thickness(0, 0, 0, 1),
			Padding = new Thickness(16, 8, 16, 8),
			Child = new TextBlock
			{
				Text = dateText,
				FontSize = 13,
				FontWeight = FontWeights.SemiBold,
				Foreground = today ? palette.AccentForeground : palette.HeaderForeground,
			},
		};
	}

	private Border BuildRow(AppointmentModel appt, IReadOnlyDictionary<object, string> names,
		SchedulerPalette palette, AppointmentTemplating templating)
	{
		var grid = new Grid
		{
			Padding = new Thickness(16, 8, 16, 8),
			ColumnSpacing = 10,
		};
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(132) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		// A timed row shows its start and end in 12-hour form, such as "9:05 AM – 10:30 AM".
		var timeText = appt.IsAllDay ? "All day" : $"{appt.Start:h:mm tt} – {appt.End:h:mm tt}";
		var timeBlock = new TextBlock
		{
			Text = timeText,
			FontSize = 12,
			Foreground = palette.SecondaryForeground,
			VerticalAlignment = VerticalAlignment.Center,
		};
		Grid.SetColumn(timeBlock, 0);

		var chip = EventBlockFactory.CreateChip(appt, palette, templating, showTime: false);
		chip.HorizontalAlignment = HorizontalAlignment.Stretch;

		// Registering the frame lets ApplySelection reach this row later.
		var frame = new SelectionFrame(chip, appt, 3);
		_frames.Add(frame);

		var panel = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
		panel.Children.Add(frame);

		// Ids with no matching resource are dropped. If none match, no name line is added.
		var resourceNames = appt.ResourceIds
			.Select(id => names.TryGetValue(id, out var n) ? n : null)
			.Where(n => n != null)
			.ToList();

		if (resourceNames.Count > 0)
		{
			panel.Children.Add(new TextBlock
			{
				Text = string.Join(", ", resourceNames),
				FontSize = 11,
				Foreground = palette.SecondaryForeground,
				TextTrimming = TextTrimming.CharacterEllipsis,
				Margin = new Thickness(2, 0, 0, 0),
			});
		}

		Grid.SetColumn(panel, 1);
		grid.Children.Add(timeBlock);
		grid.Children.Add(panel);

		// A transparent brush, unlike no background, makes the whole row hit-testable, so taps on
		// empty space still reach TapInteraction.
		var border = new Border
		{
			BorderBrush = palette.AgendaRule,
			BorderThickness = new Thickness(0, 0, 0, 1),
			Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
			Child = grid,
		};
		border.DataContext = appt;
		border.Tag = appt;
		_taps.AttachAppointment(border, appt);
		return border;
	}
}
