namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// The non-secret public booking-page configuration: the important IDs, host pool and meeting
/// types that make a tenant booking page possible.
/// </summary>
public class MeetingSchedulerCapabilityPayloadDto
{
    /// <summary>Id of the public booking resource.</summary>
    public string? PublicBookingId { get; set; }

    /// <summary>Scheduler Event Role used for a selected host/employee attendee.</summary>
    public int EmployeeEventRoleId { get; set; }

    /// <summary>Scheduler Event Role used for the booking contact/customer attendee.</summary>
    public int ContactEventRoleId { get; set; }

    /// <summary>Status used for leftover offered slots with no booked meeting type.</summary>
    public int NeedsReviewEventStatusId { get; set; }

    /// <summary>Status used when a meeting type requires staff approval.</summary>
    public int PendingApprovalEventStatusId { get; set; }

    /// <summary>Default buffer before a meeting type with no override, in minutes.</summary>
    public int DefaultPaddingBeforeMinutes { get; set; } = 0;

    /// <summary>Default buffer after a meeting type with no override, in minutes.</summary>
    public int DefaultPaddingAfterMinutes { get; set; } = 0;

    /// <summary>Event custom field id for the provider-native join URL stored on booked meetings.</summary>
    public int MeetingLinkCustomFieldId { get; set; }

    /// <summary>Event custom field id for the meeting provider value stored on booked meetings.</summary>
    public int MeetingProviderCustomFieldId { get; set; }

    /// <summary>Event custom field id for the provider-native meeting id stored on booked meetings.</summary>
    public int ExternalMeetingIdCustomFieldId { get; set; }

    /// <summary>
    /// Public alert text shown above the customer booking form. Null/blank hides it.
    /// </summary>
    public string? Announcement { get; set; }

    /// <summary>First date (inclusive) the alert shows; null means no lower bound.</summary>
    public DateOnly? AnnouncementShowFrom { get; set; }

    /// <summary>Last date (inclusive) the alert shows; null means no upper bound.</summary>
    public DateOnly? AnnouncementShowUntil { get; set; }

    /// <summary>Tenant-level Microsoft Teams settings; only required when a meeting type selects Teams.</summary>
    public TeamsProviderSettingsDto? Teams { get; set; }

    /// <summary>Tenant-level Zoom settings; only required when a meeting type selects Zoom.</summary>
    public ZoomProviderSettingsDto? Zoom { get; set; }

    /// <summary>Tenant-level Google Meet settings; only required when a meeting type selects Google Meet.</summary>
    public GoogleMeetProviderSettingsDto? GoogleMeet { get; set; }

    /// <summary>The fixed, server-owned daily slot timetable for every booking type on this page.</summary>
    public MeetingSlotScheduleDto SlotSchedule { get; set; } = new();

    /// <summary>Hosts from the employee resource's OtherUsers collection.</summary>
    public List<MeetingHostDto> Hosts { get; set; } = [];

    /// <summary>One row per booking type the page offers.</summary>
    public List<MeetingTypeDto> MeetingTypes { get; set; } = [];

    /// <summary>Shared window for slot generation; a booking inside the minimum lead time is refused.</summary>
    public MeetingSlotWindowDto SlotWindow { get; set; } = new();
}

/// <summary>Non-secret Microsoft Teams application settings.</summary>
public class TeamsProviderSettingsDto
{
    /// <summary>Microsoft Entra tenant/directory id for Graph application auth.</summary>
    public string? DirectoryId { get; set; }

    /// <summary>Microsoft Entra application client id for Graph application auth.</summary>
    public string? ClientId { get; set; }

    /// <summary>Client secret encrypted by the existing tenant secret protector.</summary>
    public string? ClientSecretEncrypted { get; set; }
}

/// <summary>
/// Non-secret Zoom Server-to-Server OAuth settings.
/// </summary>
public class ZoomProviderSettingsDto
{
    /// <summary>Zoom account id for Server-to-Server OAuth.</summary>
    public string? AccountId { get; set; }

    /// <summary>Zoom Server-to-Server OAuth client id.</summary>
    public string? ClientId { get; set; }

    /// <summary>Client secret encrypted by the existing tenant secret protector.</summary>
    public string? ClientSecretEncrypted { get; set; }
}

/// <summary>Non-secret google-meet service-account settings used for domain-wide delegation.</summary>
public class GoogleMeetProviderSettingsDto
{
    /// <summary>Google service-account email with Calendar API delegation.</summary>
    public string? ServiceAccountEmail { get; set; }

    /// <summary>Google service-account client id authorised for domain-wide delegation.</summary>
    public string? ClientId { get; set; }

    /// <summary>JSON service-account private key encrypted by the tenant secret protector.</summary>
    public string? PrivateKeyEncrypted { get; set; }
}

/// <summary>Tenant-wide generated slot behaviour. A booking-type duration decides how consecutive slots combine.</summary>
public class MeetingSlotScheduleDto
{
    /// <summary>True only after an administrator has selected the shared schedule.</summary>
    public bool Enabled { get; set; }

    /// <summary>Days of the week the public page offers slots on — stored as .NET <see cref="DayOfWeek"/> values.</summary>
    public List<DayOfWeek> Days { get; set; } = [];

    /// <summary>First slot start of each selected day, in the tenant's local wall-clock time.</summary>
    public TimeOnly StartTime { get; set; } = new(09, 00);

    /// <summary>The timetable ends here; the last slot starts at or before this and finishes on it.</summary>
    public TimeOnly EndTime { get; set; } = new(17, 00);

    /// <summary>
    /// The timetable's row height — a booking type's duration must be an exact multiple of this.
    /// </summary>
    public int SlotMinutes { get; set; } = 60;

    /// <summary>Optional daily lunch window to block; null start means no lunch break.</summary>
    public TimeOnly? BreakStart { get; set; }

    /// <summary>End of the optional lunch window; ignored unless <see cref="BreakStart"/> is set.</summary>
    public TimeOnly? BreakEnd { get; set; }

    /// <summary>How far ahead to keep a fresh timetable after regeneration.</summary>
    public int DaysAhead { get; set; } = 30;

    /// <summary>How long an offered-but-not-booked slot may sit before the daily sweep deletes it.</summary>
    public int RemoveUnusedAfterDays { get; set; } = 7;
}

/// <summary>One booking type a page offers.</summary>
public class MeetingTypeDto
{
    /// <summary>Staff-facing description (e.g. "Online Appointment"); null defaults to <see cref="Name"/>.</summary>
    public string? Description { get; set; }

    /// <summary>Event Type used to mint the host's unbooked offers.</summary>
    public int OpenSlotEventTypeId { get; set; }

    /// <summary>Customer-facing stable key.</summary>
    public string Key { get; set; } = string.Empty;

    /// <summary>Shown to the customer and to staff.</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>Meeting length in minutes; generated slots use this exactly.</summary>
    public int DurationMinutes { get; set; } = 30;

    /// <summary>Event Type written onto bookings made through this meeting type.</summary>
    public int BookedEventTypeId { get; set; }

    /// <summary>Event Status written onto bookings made through this meeting type.</summary>
    public int BookedEventStatusId { get; set; }

    /// <summary>True when this type must wait for internal approval.</summary>
    public bool RequiresApproval { get; set; }

    /// <summary>
    /// Customer-facing prompt asking for a free-text note (e.g. "Brief summary of the matter"),
    /// stored as the booking's details. Null turns the prompt off.
    /// </summary>
    public string? FreeTextPrompt { get; set; }

    /// <summary>
    /// Which meeting provider, if any, hosts this type's meeting. <see
    /// cref="MeetingProviderKind.None"/> means no provider plugin is invoked at all
    /// — the customer just sees <see cref="LocationText"/>.
    /// </summary>
    public MeetingProviderKind Provider { get; set; }

    /// <summary>
    /// Free-text location shown on the booking confirmation — e.g. "In-store pickup" —
    /// whenever <see cref="Provider"/> is None or the provider plugin fails to mint a meeting.
    /// Null shows nothing.
    /// </summary>
    public string? LocationText { get; set; }

    /// <summary>Hosts this meeting type applies to — stable host ids, shared with the slot timetable.</summary>
    public List<string> EligibleHostIds { get; set; } = [];

    /// <summary>
    /// Fixed, click-only choices the customer may pick as the meeting topic for this meeting
    /// type. Empty when the type offers no subject list.
    /// </summary>
    public List<string> Subjects { get; set; } = [];

    /// <summary>
    /// Per-booking-type override for <see cref="MeetingSchedulerCapabilityPayloadDto.DefaultPaddingBeforeMinutes"/>.
    /// Null means "use the tenant default"; an explicit value (including 0) overrides it.
    /// </summary>
    public int? PaddingBeforeMinutes { get; set; }

    /// <summary>Per-booking-type override for <see cref="MeetingSchedulerCapabilityPayloadDto.DefaultPaddingAfterMinutes"/>.</summary>
    public int? PaddingAfterMinutes { get; set; }
}

/// <summary>Booking page slot rules.</summary>
public class MeetingSlotWindowDto
{
    /// <summary>Minimum notice a customer must give before an appointment.</summary>
    public int MinLeadMinutes { get; set; } = 120;

    /// <summary>Furthest date a customer may book ahead.</summary>
    public int MaxDaysAhead { get; set; } = 30;

    /// <summary>True only when a tenant deliberately opens the booking page on Saturdays and Sundays.</summary>
    public bool ShowWeekends { get; set; }
}
