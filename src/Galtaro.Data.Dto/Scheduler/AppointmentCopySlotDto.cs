namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// One occurrence interval on the wire for the Copy Appointments dialog's per-occurrence
/// paste.
/// </summary>
public class AppointmentCopySlotDto
{
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    /// <summary>
    /// IsAllDay is per occurrence, so pasted copies may mix timed and all-day ones.
    /// </summary>
    public bool IsAllDay { get; set; }
}
