using System;
using System.Collections.Generic;
using Windows.UI;

namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// A scheduler event (appointment or task).
/// </summary>
public sealed class AppointmentModel
{
    /// <summary>
    /// The identity can be any object and may be null.
    /// </summary>
    public object? Id { get; set; }

    public string Subject { get; set; } = string.Empty;

    public string? Description { get; set; }

    public DateTime Start { get; set; }

    public DateTime End { get; set; }

    public bool IsAllDay { get; set; }

    /// <summary>Color of the timeline bar.</summary>
    public Color? BarColor { get; set; }

    /// <summary>Back color of the timeline bar.</summary>
    public Color? BackColor { get; set; }

    public IList<object> ResourceIds { get; set; } = new List<object>();

    public string? RecurrenceRule { get; set; }

    public string? RecurrenceException { get; set; }

    /// <summary>
    /// Whitespace counts as no rule, so such an appointment is not recurring.
    /// </summary>
    public bool IsRecurring => !string.IsNullOrWhiteSpace(RecurrenceRule);

    public IList<AppointmentIndicator> Indicators { get; set; } = new List<AppointmentIndicator>();

    public IList<AppointmentDetail> Details { get; set; } = new List<AppointmentDetail>();

    public IList<AppointmentDecoration> Adornments { get; set; } = new List<AppointmentDecoration>();

    public IList<AppointmentDecoration> Tiles { get; set; } = new List<AppointmentDecoration>();

    /// <summary>
    /// Negative when End is before Start; no ordering is enforced here.
    /// </summary>
    public TimeSpan Duration => End - Start;

    /// <summary>Protects the appointment's time from edits.</summary>
    public bool IsLocked { get; set; }

    /// <summary>The completed flag.</summary>
    public bool IsComplete { get; set; }

    /// <summary>The cancelled flag.</summary>
    public bool IsCancelled { get; set; }

    /// <summary>The tentative flag.</summary>
    public bool IsTentative { get; set; }

    /// <summary>The confirmed flag.</summary>
    public bool IsConfirmed { get; set; }

    /// <summary>Memo/notes text.</summary>
    public string? Memo { get; set; }

    /// <summary>Host-opaque tag or payload.</summary>
    public object? Tag { get; set; }

    /// <summary>
    /// Copy of every property including <see cref="Tag"/>, with new resource/indicator/detail/
    /// adornment/tile lists.
    /// </summary>
    public AppointmentModel Clone()
    {
        // The member-wise copy shares Tag, Id and the indicator, detail and decoration objects
        // with the source.
        var c = (AppointmentModel)MemberwiseClone();
        // The lists are copied so that adding or removing items on the clone leaves the source
        // untouched, but the items themselves are still shared.
        c.ResourceIds = new List<object>(ResourceIds);
        c.Indicators = new List<AppointmentIndicator>(Indicators);
        c.Details = new List<AppointmentDetail>(Details);
        c.Adornments = new List<AppointmentDecoration>(Adornments);
        c.Tiles = new List<AppointmentDecoration>(Tiles);
        return c;
    }
}
