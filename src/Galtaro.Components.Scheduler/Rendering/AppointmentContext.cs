using System;

using Windows.UI;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Utilities;

namespace Galtaro.Components.Scheduler.Rendering
{
	/// <summary>
	/// The data context handed to scheduler templates: a resolved view of an appointment plus the appearance
	/// chosen for it. Exposes every field a template commonly needs, already formatted, so templates stay free
	/// of conversion logic.
	/// </summary>
	public sealed class AppointmentContext
	{
		/// <summary>
		/// Templates receive this object as their DataContext. All brushes are resolved once here,
		/// so later changes to the palette or to appointment colours do not update an existing
		/// context.
		/// </summary>
		internal AppointmentContext(AppointmentModel appt, SchedulerPalette palette, AppointmentSurface surface,
			bool showTime, double cornerRadius = 4, bool showTiles = true)
		{
			Appointment = appt;
			Surface = surface;
			ShowTime = showTime;
			CornerRadius = cornerRadius;
			ShowTiles = showTiles;
			// A per-appointment colour gets its own new brush, while appointments without one
			// share the palette brushes.
			BackBrush = appt.BackColor.HasValue ? new SolidColorBrush(appt.BackColor.Value) : palette.EventDefaultBack;
			BarBrush = appt.BarColor.HasValue ? new SolidColorBrush(appt.BarColor.Value) : palette.EventDefaultBar;
			// The text colour follows only BackColor: a custom back gets a contrasting foreground,
			// otherwise the palette default is used. BarColor never affects the text colour.
			Foreground = appt.BackColor.HasValue ? SchedulerPalette.ContrastForeground(appt.BackColor.Value) : palette.EventForeground;
			// The border always comes from the palette and has no per-appointment override.
			BorderBrush = palette.EventBorder;
		}

		/// <summary>The appointment this render represents.</summary>
		public AppointmentModel Appointment { get; }

		/// <summary>Surface the appointment is rendered on.</summary>
		public AppointmentSurface Surface { get; }

		/// <summary>The block's corner radius.</summary>
		public double CornerRadius { get; }

		/// <summary>Whether the time is shown.</summary>
		public bool ShowTime { get; }

		/// <summary>Whether the block paints the accent bar and border of its surface.</summary>
		public bool ShowTiles { get; }

		/// <summary>Background brush (appointment color or palette default).</summary>
		public Brush BackBrush { get; }

		/// <summary>Accent-bar brush (appointment color or palette default).</summary>
		public Brush BarBrush { get; }

		/// <summary>Resolved text color.</summary>
		public Brush Foreground { get; }

		/// <summary>Block border brush.</summary>
		public Brush BorderBrush { get; }

		/// <summary>Occurrence/series title.</summary>
		public string Subject => Appointment.Subject;

		/// <summary>Free text note. Named <c>Note</c> rather than <c>Description</c> so it can never collide with
		/// a <see cref="T:Microsoft.UI.Xaml.FrameworkElement">FrameworkElement</see> member.</summary>
		public string Note => Appointment.Description;

		/// <summary>Occurrence start.</summary>
		public DateTime Start => Appointment.Start;

		/// <summary>Occurrence end.</summary>
		public DateTime End => Appointment.End;

		/// <summary>All-day event.</summary>
		public bool IsAllDay => Appointment.IsAllDay;

		/// <summary>Recurs on a rule.</summary>
		public bool IsRecurring => Appointment.IsRecurring;

		/// <summary>Guarded against modification.</summary>
		public bool IsLocked => Appointment.IsLocked;

		/// <summary>Reports done.</summary>
		public bool IsComplete => Appointment.IsComplete;

		/// <summary>Reports cancelled.</summary>
		public bool IsCancelled => Appointment.IsCancelled;

		/// <summary>Tentatively confirmed.</summary>
		public bool IsTentative => Appointment.IsTentative;

		/// <summary>Definitely confirmed.</summary>
		public bool IsConfirmed => Appointment.IsConfirmed;

		/// <summary>Status indicator icons.</summary>
		public System.Collections.Generic.IList<AppointmentIndicator> Indicators => Appointment.Indicators;

		/// <summary>Supplemental detail items.</summary>
		public System.Collections.Generic.IList<AppointmentDetail> Details => Appointment.Details;

		/// <summary>Decorations drawn over the appointment.</summary>
		public System.Collections.Generic.IList<AppointmentDecoration> Adornments => Appointment.Adornments;

		/// <summary>Tile decorations of the appointment.</summary>
		public System.Collections.Generic.IList<AppointmentDecoration> Tiles => Appointment.Tiles;

		/// <summary>Free text memo.</summary>
		public string Memo => Appointment.Memo;

		/// <summary>Application payload.</summary>
		public object Tag => Appointment.Tag;

		/// <summary>Time-only start (e.g. "2:30 PM").</summary>
		public string StartTime => Start.ToString("h:mm tt");

		/// <summary>Time range (e.g. "2:30 PM – 3:30 PM").</summary>
		public string TimeRange => IsAllDay ? "All day" : $"{Start:h:mm tt} – {End:h:mm tt}";

		/// <summary>Compact start time, for editorial views like the Schedule list.</summary>
		public string CompactStart => SchedulerTimeFormatter.Compact(Start);

		/// <summary>Compact time range.</summary>
		public string CompactTimeRange => IsAllDay ? "All day" : SchedulerTimeFormatter.RangeFormatter(Start, End);
	}

	/// <summary>
	/// Template set used by views to render appointments, with a custom-renderer override.
	/// </summary>
	internal sealed class AppointmentTemplating
	{
		/// <summary>A shared instance with no templates and no renderer (everything falls back).</summary>
		public static readonly AppointmentTemplating None = new AppointmentTemplating();

		/// <summary>Corner radius of the block surface.</summary>
		public double CornerRadius { get; init; } = 4;

		/// <summary>Whether blocks paint the theme's tile chrome (accent bar + border).</summary>
		public bool ShowTiles { get; init; } = true;

		/// <summary>Template for timed blocks.</summary>
		public DataTemplate TimedTemplate { get; init; }

		/// <summary>Template for pill-style items (e.g. All Day banners).</summary>
		public DataTemplate ChipTemplate { get; init; }

		/// <summary>Template for horizontal bars.</summary>
		public DataTemplate BarTemplate { get; init; }

		/// <summary>Template for the hover <c>ToolTip</c>.</summary>
		public DataTemplate TooltipTemplate { get; init; }

		/// <summary>Custom renderer: return a non-null element to replace the whole appointment block, or null to
		/// fall back to the template.</summary>
		public Func<AppointmentContext, FrameworkElement> Renderer { get; init; }

		/// <summary>Custom tooltip content.</summary>
		public Func<AppointmentContext, FrameworkElement> TooltipRenderer { get; init; }
	}
}
