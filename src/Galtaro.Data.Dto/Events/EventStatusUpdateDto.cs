namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Patch body for the event quick-toggle endpoint (EVT-007). This is a
/// dedicated lightweight surface that sets only event flags, not a full
/// partial event update. Each property is independent: null leaves that
/// value unchanged, true sets and starts the matching status, false clears
/// and stops it.
/// </summary>
public class EventStatusUpdateDto
{
    /// <summary>
    /// Nullable on purpose: a plain bool would deserialize an omitted flag as false and clear that
    /// status.
    /// </summary>
    public bool? IsComplete { get; set; }

    public bool? IsConfirmed { get; set; }

    public bool? IsTentative { get; set; }

    public bool? IsCancelled { get; set; }
}
