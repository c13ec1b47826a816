namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>Tenant Scheduler options the admin form can select.</summary>
public class MeetingSchedulerAdminOptionsDto
{
    /// <summary>Available Scheduler event types for offered slots and booked meetings.</summary>
    public List<Scheduler.CalendarLookupOptionDto> EventTypes { get; set; } = [];

    /// <summary>Available Scheduler statuses.</summary>
    public List<Scheduler.CalendarLookupOptionDto> EventStatuses { get; set; } = [];

    /// <summary>Available Scheduler roles for the host and customer attendees.</summary>
    public List<Scheduler.CalendarLookupOptionDto> EventRoles { get; set; } = [];

    /// <summary>Event custom fields available for the provider-state mapping.</summary>
    public List<Scheduler.CalendarLookupOptionDto> EventCustomFields { get; set; } = [];
}

/// <summary>Result of testing one meeting provider's configuration.</summary>
public class MeetingProviderTestResultDto
{
    /// <summary>True when the provider accepted the application credentials.</summary>
    public bool Success { get; set; }

    /// <summary>Provider error detail when the credentials were rejected.</summary>
    public string? Error { get; set; }
}
