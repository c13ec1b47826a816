/*
 * Builds a list of copied appointment slots from a source appointment and the dialog's repeat
 * options. Every option change reruns the computation, which refreshes the preview, the header
 * count and the primary button together. LoadSource must run first. It captures the source's
 * start, end, all-day flag and duration, and seeds the pickers. Only then does it set _ready, so
 * change events fired while seeding do nothing. ComputeSlots steps from the start date by days,
 * weeks or months until the count or end date is reached, capped at 500, and the result is exposed
 * through Slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Dialog for copying an appointment as a series of new appointments. The
/// options section lets the user pick a repeat pattern (every <i>x</i> days /
/// weeks / months, starting on a date) and an end condition (after <i>N</i>
/// occurrences or on a specific date). The bottom section is a live preview
/// of the computed slots.
///
/// "Starts on" is a date-only picker; each slot keeps the source
/// appointment's time of day and duration.
/// </summary>
public sealed partial class CopyEventDialog : ContentDialog
{
	/// <summary>
	/// Upper bound on slots in either end mode, and also the largest accepted "after" count.
	/// </summary>
	private const int SafetyCap = 500;

	private DateTime _start;
	private DateTime _end;
	private bool _isAllDay;
	private TimeSpan _duration;
	/// <summary>
	/// Stays false until LoadSource has captured the source, so Recompute ignores events raised
	/// while the controls are initialised or seeded.
	/// </summary>
	private bool _ready;

	public IReadOnlyList<AppointmentCopySlotDto> Slots { get; private set; } = Array.Empty<AppointmentCopySlotDto>();

	public CopyEventDialog()
	{
		InitializeComponent();
	}

	public void LoadSource(AppointmentModel appt, string notes)
	{
		_start = appt.Start;
		_end = appt.End;
		_isAllDay = appt.IsAllDay;
		// Every slot reuses this duration, so a 9:00–10:30 source gives each copy a 90-minute
		// span.
		_duration = _end - _start;

		OriginalName.Text = string.IsNullOrWhiteSpace(appt.Subject) ? "(untitled)" : appt.Subject;
		OriginalWhen.Text = _isAllDay
			? $"{_start:ddd, MMM d, yyyy} (all day)"
			: $"{_start:ddd, MMM d, yyyy  h:mm tt} – {_end:h:mm tt}";

		if (!string.IsNullOrWhiteSpace(notes))
		{
			OriginalNotes.Text = notes;
			OriginalNotes.Visibility = Visibility.Visible;
		}

		RepeatsCombo.SelectedIndex = 0;
		StartsOnPicker.Date = new DateTimeOffset(_start.Date);
		// Default end date is one month after the source date, for when the end-date mode is
		// chosen.
		OnDatePicker.Date = new DateTimeOffset(_start.Date.AddMonths(1));
		_ready = true;
		Recompute();
	}

	private void OnRepeatModeChanged(object sender, SelectionChangedEventArgs e)
	{
		EveryUnitLabel.Text = SelectedMode() switch
		{
			"W" => "weeks",
			"M" => "months",
			_   => "days",
		};
		Recompute();
	}

	private void OnEndModeChanged(object sender, RoutedEventArgs e)
	{
		var isAfter = AfterRadio.IsChecked == true;
		AfterCountBox.IsEnabled = isAfter;
		OnDatePicker.IsEnabled = !isAfter;
		Recompute();
	}

	private void OnOptionsChanged(object sender, object e) => Recompute();

	private string SelectedMode()
	{
		// Falls back to "D" (days) when no item is selected or its Tag is not a string.
		return (RepeatsCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "D";
	}

	private void Recompute()
	{
		if (!_ready)
			return;

		var slots = ComputeSlots();
		Slots = slots;

		PreviewList.ItemsSource = slots.Select(FormatSlot).ToList();
		PreviewHeader.Text = slots.Count == 1
			? "Events to be added (1)"
			: $"Events to be added ({slots.Count})";

		// An empty result, such as end-date mode with no date picked, disables the primary button.
		IsPrimaryButtonEnabled = slots.Count > 0;
	}

	private List<AppointmentCopySlotDto> ComputeSlots()
	{
		var slots = new List<AppointmentCopySlotDto>();
		int every = ClampInt(EveryBox.Value, 1, 365, fallback: 1);
		string mode = SelectedMode();
		var startsOn = StartsOnPicker.Date?.Date ?? _start.Date;
		bool afterMode = AfterRadio.IsChecked == true;
		int count = ClampInt(AfterCountBox.Value, 1, SafetyCap, fallback: 1);
		DateTime? onDate = OnDatePicker.Date is DateTimeOffset d ? d.Date : null;

		// In end-date mode, no chosen end date means no slots at all.
		if (!afterMode && onDate is null)
			return slots;

		var cur = startsOn;
		int emitted = 0;
		while (emitted < SafetyCap)
		{
			if (afterMode && emitted >= count) break;
			// The end date is inclusive, so a slot falling on onDate itself is still emitted.
			if (!afterMode && cur > onDate!.Value) break;

			// All-day slots start at midnight, while others keep the source's time of day: a 14:00
			// source and a Mar 3 step give Mar 3 14:00.
			var slotStart = _isAllDay ? cur.Date : cur.Date + _start.TimeOfDay;
			slots.Add(new AppointmentCopySlotDto
			{
				StartTime = slotStart,
				EndTime   = slotStart + _duration,
				IsAllDay  = _isAllDay,
			});
			emitted++;

			// Each step builds on the previous cur, so monthly steps from Jan 31 give Feb 28
			// (AddMonths clamps to month end in a non-leap year), then Mar 28.
			cur = mode switch
			{
				"W" => cur.AddDays(7 * every),
				"M" => cur.AddMonths(every),
				_   => cur.AddDays(every),
			};
		}
		return slots;
	}

	private string FormatSlot(AppointmentCopySlotDto slot)
	{
		if (slot.IsAllDay)
			return $"{slot.StartTime:ddd, MMM d, yyyy} (all day)";
		return $"{slot.StartTime:ddd, MMM d, yyyy  h:mm tt} – {slot.EndTime:h:mm tt}";
	}

	private static int ClampInt(double value, int min, int max, int fallback)
	{
		if (double.IsNaN(value)) return fallback;
		// Rounds to the nearest whole number, then clamps: 2.6 gives 3, and 0 with a range of
		// 1–365 gives 1.
		return (int)Math.Clamp(Math.Round(value), min, max);
	}
}
