/*
 * Defines the reoptimize exchange. A request names a calendar, start date, optional day count,
 * resources and minimum saving. The response lists proposed moves with before and after drive
 * totals and routing status. An apply request sends chosen moves back, and its reply reports the
 * moved ids, removed open-room events and any failed event.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class ReoptimizeRequestDto
{
    public int CalendarId { get; set; }
    public DateOnly StartDate { get; set; }
    public int? Days { get; set; }
    public List<int>? ResourceIds { get; set; }
    public int? MinimumSavingMinutes { get; set; }
}

/// <summary>
/// One proposed move of an event from one resource and time window to another, with the drive
/// minutes and miles saved, the destination's open events and its flexibility rule.
/// </summary>
public class ReoptimizeMoveDto
{
    public int EventId { get; set; }
    public string EventName { get; set; } = string.Empty;
    public int FromResourceId { get; set; }
    public string FromResourceName { get; set; } = string.Empty;
    public DateTime FromStart { get; set; }
    public DateTime FromEnd { get; set; }
    public int ToResourceId { get; set; }
    public string ToResourceName { get; set; } = string.Empty;
    public DateTime ToStart { get; set; }
    public DateTime ToEnd { get; set; }
    public int SavedDriveMinutes { get; set; }
    public double SavedMiles { get; set; }
    /// <summary>
    /// The destination slot's open (zero-participant) events; see
    /// OptimizerSlotDto.OpenSlotEventIds.
    /// </summary>
    public List<int> OpenSlotEventIds { get; set; } = new();
    public FlexibilityOptimizerRule Rule { get; set; }
}

public class ReoptimizeResponseDto
{
    public DateOnly SearchedFrom { get; set; }
    public DateOnly SearchedThrough { get; set; }
    public List<ReoptimizeMoveDto> Moves { get; set; } = new();
    /// <summary>
    /// Drive minutes and miles come as before and after totals over the appointments considered.
    /// </summary>
    public int DriveMinutesBefore { get; set; }
    public int DriveMinutesAfter { get; set; }
    public double MilesBefore { get; set; }
    public double MilesAfter { get; set; }
    public int AppointmentsConsidered { get; set; }
    public bool RoutingDegraded { get; set; }
    /// <summary>
    /// LookupCapReached and GoogleLookups report the routing lookups used in this run.
    /// </summary>
    public bool LookupCapReached { get; set; }
    public int GoogleLookups { get; set; }
    public string? Message { get; set; }
}

public class ReoptimizeApplyRequestDto
{
    public int CalendarId { get; set; }
    public List<ReoptimizeMoveDto> Moves { get; set; } = new();
}

public class ReoptimizeApplyResponseDto
{
    public bool Success { get; set; }
    public List<int> MovedEventIds { get; set; } = new();
    /// <summary>
    /// Zero-participant "open room" events that turned up inside a move's window,
    /// removed by the same apply (see OptimizerBookResponseDto.RemovedOpenSlotEventIds).
    /// </summary>
    public List<int> RemovedOpenSlotEventIds { get; set; } = new();
    public string? Message { get; set; }
    /// <summary>
    /// Nullable id of the event the apply failed on.
    /// </summary>
    public int? FailedEventId { get; set; }
}
