namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>One timetable cell's worth of one host, as the public booking page sees it.</summary>
public class MeetingSlotDto
{
    /// <summary>The cell's start, in the tenant's local wall-clock time.</summary>
    public DateTime Start { get; set; }

    /// <summary>The cell's end.</summary>
    public DateTime End { get; set; }

    /// <summary>
    /// The host who actually owns this slot — not the pool the slot was offered under. Callers
    /// must book against this, not against their own choice of pool member.
    /// </summary>
    public string? PublicHostId { get; set; }
}
