namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>One booked meeting as listed for staff.</summary>
public sealed class MeetingBookingDto
{
    /// <summary>The <c>calEvent.EventId</c>.</summary>
    public int EventId { get; set; }

    /// <summary>The assigned host's name, null if missing rather than guessed.</summary>
    public string? HostName { get; set; }

    /// <summary>The <c>calEvent.StartTime</c> half — no time-zone follows this value, so it must never be shifted.</summary>
    public DateTime Start { get; set; }

    /// <summary>The <c>calEvent.EndTime</c> half.</summary>
    public DateTime End { get; set; }

    /// <summary>Exact meeting state, for pending/approved/rejected filtering.</summary>
    public MeetingBookingState State { get; set; }

    /// <summary>The <c>Event.Status</c> name, so a cell shows <c>Pending</c>/<c>Confirmed</c> of its own right rather than re-checking state.</summary>
    public string? StatusName { get; set; }

    /// <summary>True while a booking still needs a host to confirm it.</summary>
    public bool RequiresApproval { get; set; }

    /// <summary>The booker's display name, null when the customer left it blank.</summary>
    public string? BookerName { get; set; }

    /// <summary>The booker's email.</summary>
    public string? BookerEmail { get; set; }

    /// <summary>The booker's phone number.</summary>
    public string? BookerPhone { get; set; }

    /// <summary>The booker's company, null when left blank.</summary>
    public string? CompanyName { get; set; }

    /// <summary>The meeting's subject.</summary>
    public string? Subject { get; set; }

    /// <summary>The free-text details the booker wrote when the tenant turned that prompt on, null otherwise.</summary>
    public string? Details { get; set; }

    /// <summary>Which page produced this booking.</summary>
    public string? Source { get; set; }

    /// <summary>A day-batch slot's leftover inventory note, null for an open slot or an already-named meeting.</summary>
    public string? Match { get; set; }

    /// <summary>
    /// The contact the booking is linked to, from <c>calEvent.ContactEntityId</c> — 0 when unlinked.
    /// </summary>
    public int ContactEntityId { get; set; }

    /// <summary>Linked contact's resolved display name; null when no link or the entity is gone.</summary>
    public string? ContactName { get; set; }

    /// <summary>
    /// The meeting's own room/call link. Null when the booking has no meeting link.
    /// </summary>
    public string? JoinUrl { get; set; }

    /// <summary>
    /// The meeting type this booking was made under, so staff can tell which kind of meeting
    /// a time-slot cell came from.
    /// </summary>
    public string MeetingTypeKey { get; set; } = string.Empty;

    /// <summary>The meeting type's display name.</summary>
    public string MeetingTypeName { get; set; } = string.Empty;
}
