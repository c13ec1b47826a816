using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// Public booking-page settings — deliberately minimal.
/// </summary>
public class MeetingSchedulerPublicConfigDto
{
    /// <summary>
    /// Earliest a customer may book from the current time, in minutes.
    /// </summary>
    public int MinLeadMinutes { get; set; }

    /// <summary>Furthest ahead a customer may book, in days.</summary>
    public int MaxDaysAhead { get; set; }

    /// <summary>True only when a tenant deliberately opens the booking page on Saturdays and Sundays.</summary>
    public bool ShowWeekends { get; set; }

    /// <summary>The tenant's company name, for the page title.</summary>
    public string TenantName { get; set; } = string.Empty;

    /// <summary>The tenant's time zone, so "11 AM Tuesday" means the same thing to the customer and to us.</summary>
    public string TimeZoneId { get; set; } = string.Empty;

    /// <summary>Alert text shown above the customer booking form; null when the tenant has none configured.</summary>
    public string? Announcement { get; set; }

    /// <summary>Bookable meeting types for this page.</summary>
    public List<PublicMeetingTypeDto> MeetingTypes { get; set; } = [];

    /// <summary>Hosts a customer may request by id.</summary>
    public List<PublicMeetingHostDto> Hosts { get; set; } = [];
}

/// <summary>Safe public host metadata. No email, staff id or other internal identity.</summary>
public class PublicMeetingHostDto
{
    /// <summary>Opaque stable id supplied by the provider.</summary>
    public string HostId { get; set; } = string.Empty;

    /// <summary>Name to show the customer.</summary>
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>Staff role shown on the simple picker.</summary>
    public string? Title { get; set; }

    /// <summary>Short, safe bio; omitted unless a tenant explicitly configures one.</summary>
    public string? Bio { get; set; }

    /// <summary>Mapped tenant photo URL, or omitted for initials.</summary>
    public string? PhotoUrl { get; set; }
}

/// <summary>Shared Scheduler slot: start and end are compared as UTC but rendered in tenant time.</summary>
public class PublicMeetingSlotDto
{
    /// <summary>Slot start.</summary>
    public DateTimeOffset Start { get; set; }

    /// <summary>Slot end.</summary>
    public DateTimeOffset End { get; set; }

    /// <summary>Host the slot was allocated to.</summary>
    public string? HostId { get; set; }
}

/// <summary>Portal-user booking request.</summary>
public class InAppBookingRequestDto
{
    /// <summary>Shortest description accepted for an in-app booking.</summary>
    public const int DetailsMinLength = 10;

    /// <summary>Booking type key selected by the portal.</summary>
    [StringLength(100), Required]
    public string MeetingType { get; set; } = string.Empty;

    /// <summary>Requested host id; null lets the server choose.</summary>
    [StringLength(100)]
    public string? HostId { get; set; }

    /// <summary>Requested meeting start.</summary>
    public DateTimeOffset Start { get; set; }

    /// <summary>Requested meeting end.</summary>
    public DateTimeOffset End { get; set; }

    /// <summary>Meeting subject.</summary>
    [StringLength(200)]
    public string? Subject { get; set; }

    /// <summary>Reason the customer will discuss.</summary>
    [StringLength(4000)]
    public string? Details { get; set; }

    /// <summary>The caller's time zone id.</summary>
    [StringLength(64)]
    public string? TimeZone { get; set; }

    /// <summary>Company to bill for the meeting, if any.</summary>
    public int? BillingCompanyId { get; set; }
}

/// <summary>Request to add one event to an in-app calendar.</summary>
public class InAppCalendarEventRequestDto
{
    /// <summary>Event type for the new row.</summary>
    public int EventTypeId { get; set; }

    /// <summary>Start as an instant.</summary>
    public DateTimeOffset Start { get; set; }

    /// <summary>End as an instant.</summary>
    public DateTimeOffset End { get; set; }

    /// <summary>Free-text label (e.g. "Full Day", "Half Day"); null uses the provider's own default.</summary>
    [StringLength(100)]
    public string? Name { get; set; }
}

/// <summary>The caller's own time zone, as paired Windows and IANA ids.</summary>
public class InAppCallerTimeZoneDto
{
    /// <summary>The Windows/.NET-native timezone ID (e.g. <c>South Africa Standard Time</c>).</summary>
    public string WindowsId { get; set; } = string.Empty;

    /// <summary>The IANA timezone ID (e.g. <c>Africa/Johannesburg</c>).</summary>
    public string IanaId { get; set; } = string.Empty;
}

/// <summary>One portal-user booking for the private in-app page.</summary>
public class InAppBookingSummaryDto
{
    /// <summary>Scheduler Event id.</summary>
    public int EventId { get; set; }

    /// <summary>Selected host display name.</summary>
    public string? HostName { get; set; }

    /// <summary>Meeting type name.</summary>
    public string MeetingTypeName { get; set; } = string.Empty;

    /// <summary>Meeting start.</summary>
    public DateTimeOffset Start { get; set; }

    /// <summary>Meeting end.</summary>
    public DateTimeOffset End { get; set; }

    /// <summary>Scheduler status name, empty when no status is linked.</summary>
    public string? StatusName { get; set; }

    /// <summary>The visitor's own stated reason for booking. Distinct from <see cref="MeetingTypeName"/>.</summary>
    public string? Details { get; set; }

    /// <summary>The provider-native join link behind the "Join the call" button.</summary>
    public string? JoinUrl { get; set; }
}

/// <summary>Carries the calendar-offer token from a confirmation or reminder email.</summary>
public class PublicCalendarOfferDto
{
    /// <summary>The offer token; length-limited as a format-only guard.</summary>
    [StringLength(512), Required]
    public string Token { get; set; } = string.Empty;
}

/// <summary>Publicly readable, minimal context for one booking in its own tenant.</summary>
public class PublicManagedBookingDto
{
    /// <summary>Tenant display name.</summary>
    public string TenantName { get; set; } = string.Empty;

    /// <summary>Meeting type label.</summary>
    public string MeetingTypeName { get; set; } = string.Empty;

    /// <summary>Selected host display name, never a raw primary key.</summary>
    public string? HostName { get; set; }

    /// <summary>Meeting start.</summary>
    public DateTimeOffset Start { get; set; }

    /// <summary>Meeting end.</summary>
    public DateTimeOffset End { get; set; }

    /// <summary>Provider meeting link.</summary>
    public string? JoinUrl { get; set; }
}

/// <summary>Minimal public result shown to a booker; no internal ids or match details.</summary>
public class PublicBookingResultDto
{
    /// <summary>What happened — see <see cref="MeetingBookingOutcome"/>.</summary>
    public MeetingBookingOutcome Outcome { get; set; }

    /// <summary>Human-readable detail shown to the booker.</summary>
    public string? Message { get; set; }

    /// <summary>Booked slot start; null when unavailable or too soon.</summary>
    public DateTimeOffset? Start { get; set; }

    /// <summary>Booked slot end; null when unavailable or too soon.</summary>
    public DateTimeOffset? End { get; set; }

    /// <summary>Host name to show the booker. Never the internal person id.</summary>
    public string? HostName { get; set; }

    /// <summary>True when this booking still needs internal approval.</summary>
    public bool PendingApproval { get; set; }

    /// <summary>Provider-native meeting URL or room ID text; null for a free-text location or no link at all.</summary>
    public string? JoinUrl { get; set; }

    /// <summary>
    /// The free-text location the host configured on this meeting type, surfaced separately from
    /// <see cref="JoinUrl"/> so a free-text location reads naturally while a URL reads as a link.
    /// </summary>
    public string? MeetingLocation { get; set; }

    /// <summary>
    /// Token for this booking's calendar offer link; null when there is none.
    /// </summary>
    public string? CalendarOfferToken { get; set; }
}
