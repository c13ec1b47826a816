using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Galtaro.Data.Dto.MeetingScheduler;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// One row of the Your Support Bookings results: a past or upcoming meeting with
/// its time window in the app display zone, the meeting's kind (MeetingType), and who is
/// running it — the assigned host for data access bookings.
/// </summary>
public sealed class SupportBookingRow
{
	public SupportBookingRow(InAppBookingSummaryDto booking, DateTimeOffset now)
	{
		Booking = booking;
		// A booking ending exactly at now counts as past, so it loses the Join button at its end
		// time.
		IsPast = booking.End <= now;
	}

	public InAppBookingSummaryDto Booking { get; }

	public int EventId => Booking.EventId;

	public bool IsPast { get; }

	/// <summary>The meeting's name = its kind.</summary>
	public string Title => string.IsNullOrWhiteSpace(Booking.MeetingTypeName)
		? "Meeting with Data Access"
		: Booking.MeetingTypeName;

	/// <summary>e.g. "Tue, Jun 16 · 9:30 AM – 10:00 AM" in the app display zone.</summary>
	public string When
	{
		get
		{
			// Both ends are converted separately, so a window crossing midnight still shows only
			// the start's date.
			var start = TimeZoneInfo.ConvertTime(Booking.Start, SupportTimeZone.Zone);
			var end = TimeZoneInfo.ConvertTime(Booking.End, SupportTimeZone.Zone);
			var culture = CultureInfo.CurrentCulture;
			return $"{start.ToString("ddd, MMM d", culture)} · {start.ToString("t", culture)} – {end.ToString("t", culture)}";
		}
	}

	/// <summary>"With " plus the host's name; empty when nobody is assigned.</summary>
	public string HostLine =>
		!string.IsNullOrWhiteSpace(Booking.HostName) ? "With " + Booking.HostName : string.Empty;

	/// <summary>"Upcoming · Booked" / "Past · Booked".</summary>
	public string Caption
	{
		get
		{
			// Without a status name the caption is just the tense, with no trailing separator.
			var tense = IsPast ? "Past" : "Upcoming";
			return string.IsNullOrWhiteSpace(Booking.StatusName) ? tense : $"{tense} · {Booking.StatusName}";
		}
	}

	/// <summary>Past bookings read dimmer; upcoming ones stay fully readable.</summary>
	public double RowOpacity => IsPast ? 0.6 : 1.0;

	/// <summary>Upcoming rows with a join link get the Join button.</summary>
	public bool CanJoin => !IsPast && !string.IsNullOrWhiteSpace(Booking.JoinUrl);

	/// <summary>Upcoming first (soonest first), then past (most recent first).</summary>
	public static List<SupportBookingRow> Order(IEnumerable<InAppBookingSummaryDto> bookings, DateTimeOffset now)
	{
		// Rows are built once with one shared now, so every row agrees on past versus upcoming.
		var rows = bookings.Select(b => new SupportBookingRow(b, now)).ToList();
		// Upcoming rows come first, soonest start first, then past rows by start, most recent
		// first; with no bookings the list is empty.
		return rows.Where(r => !r.IsPast).OrderBy(r => r.Booking.Start)
			.Concat(rows.Where(r => r.IsPast).OrderByDescending(r => r.Booking.Start))
			.ToList();
	}
}
