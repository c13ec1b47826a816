using Windows.UI;

namespace Uno.Scheduler.Models;

/// <summary>
/// Calendar item.
///
/// Indicators / Details / Adornments power the tooltip and the per-block decoration system.
///
/// `RecurrenceRule` / `RecurrenceException` are kept on the model as opaque pass-through metadata.
/// </summary>
public sealed class AppointmentModel
{
    public object? Id { get; set; }

    /// <summary>Display title.</summary>
    public string Description { get; set; }

    public string Subject { get; set; } = string.Empty;

    /// <summary>
    /// Start and End carry no ordering check. Layout treats End &lt;= Start as a zero-length event
    /// and widens it to the minimum block.
    /// </summary>
    public DateTime Start { get; set; }
    public DateTime End { get; set; }

    public bool IsAllDay { get; set; }

    /// <summary>Tag colour, used for the status stripe.</summary>
    public Color? BarColor { get; set; }

    /// <summary>Fill colour.</summary>
    public Color? BackColor { get; set; }

    public bool IsLocked { get; set; }
    public bool IsComplete { get; set; }
    public bool IsCancelled { get; set; }
    public bool IsTentative { get; set; }
    public bool IsConfirmed { get; set; }

    /// <summary>Freeform memo.</summary>
    public string? Memo { get; set; }

    /// <summary>Resource ids this appointment belongs to.</summary>
    public IList<object> ResourceIds { get; set; } = new List<object>();

    public IList<AppointmentIndicator> Indicators { get; set; } = new List<AppointmentIndicator>();

    /// <summary>Tooltip rows.</summary>
    public IList<AppointmentDetail> Details { get; set; } = new List<AppointmentDetail>();

    /// <summary>Per-block decorations on floating edges or absolute positions.</summary>
    public IList<AppointmentDecoration> Adornments { get; set; } = new List<AppointmentDecoration>();

    /// <summary>
    /// Tile decorations — the same composable decoration model as <see cref="Adornments"/>.
    /// </summary>
    public IList<AppointmentDecoration> Tiles { get; set; } = new List<AppointmentDecoration>();

    /// <summary>Free-form RRULE pass-through.</summary>
    public string? RecurrenceRule { get; set; }

    /// <summary>Free-form EXDATE pass-through.</summary>
    public string? RecurrenceException { get; set; }

    /// <summary>True when the appointment carries an RRULE pass-through.</summary>
    public bool IsRecurring => !string.IsNullOrWhiteSpace(RecurrenceRule);

    public object? Tag { get; set; }

    /// <summary>
    /// Negative when End precedes Start.
    /// </summary>
    public TimeSpan Duration => End - Start;
}
