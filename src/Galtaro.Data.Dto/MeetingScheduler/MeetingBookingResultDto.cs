namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>What came back when someone tried to book a slot.</summary>
public class MeetingBookingResultDto
{
    /// <summary>What happened — see <see cref="MeetingBookingOutcome"/>.</summary>
    public MeetingBookingOutcome Outcome { get; set; }

    /// <summary>Human-readable detail.</summary>
    public string? Message { get; set; }

    /// <summary>The calEvent's id.</summary>
    public int EventId { get; set; }

    /// <summary>The timetable's own host id, which may differ from the pool member requested.</summary>
    public string? PublicHostId { get; set; }

    /// <summary>True when the booker asked for "anyone" and the server picked who — lets the confirmation say who is coming.</summary>
    public bool HostAutoAssigned { get; set; }

    /// <summary>The entity the booker's email actually matched — 0 when nothing matched.</summary>
    public int MatchedEntityId { get; set; }

    /// <summary>How the booking was attached to a contact. Distinct from "confirmed": a created booking may still await approval.</summary>
    public MeetingMatchMethod MatchMethod { get; set; }

    /// <summary>The managed Teams/Zoom/Meet URL for this meeting, or null when there is none.</summary>
    public string? JoinUrl { get; set; }

    /// <summary>
    /// The free-text location the host configured on this meeting type, surfaced separately from
    /// <see cref="JoinUrl"/> so a free-text location reads naturally while a URL reads as a link.
    /// </summary>
    public string? MeetingLocation { get; set; }

    /// <summary>
    /// True when a provider meeting was configured but minting it failed — booking still succeeded,
    /// but a caller that cares can say so rather than silently dropping the link.
    /// </summary>
    public bool MeetingLinkFailed { get; set; }

    /// <summary>
    /// The tenant the booking was written to, so a caller can look up this booking's own
    /// confirmation send.
    /// </summary>
    public int BookerTenantId { get; set; }

    /// <summary>Booker's own person record id, or 0 when unset.</summary>
    public int BookerGlobalUserId { get; set; }
}
