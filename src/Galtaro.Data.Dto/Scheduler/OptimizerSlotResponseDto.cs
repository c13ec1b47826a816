/*
 * Results of an optimizer slot search and the reply to a booking. A slot response holds the
 * customer point, ranked slots with drive figures and neighbouring stops, routing status,
 * resources without a location, the lookup count and the date range searched. A booking reply
 * reports success, the new event id, the open-slot events it removed, and a message.
 */
namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// A latitude and longitude pair, used for the customer location in the slot response.
/// </summary>
public class OptimizerPointDto
{
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

/// <summary>
/// A route stop next to a slot: its kind, the event id when it has one, its coordinates and time.
/// </summary>
public class OptimizerStopDto
{
    public StopKind Kind { get; set; }
    public int? EventId { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public DateTime Time { get; set; }
}

public class OptimizerSlotDto
{
    public int Rank { get; set; }
    public int ResourceId { get; set; }
    public string ResourceName { get; set; } = string.Empty;
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public int DriveBeforeMinutes { get; set; }
    public int DriveAfterMinutes { get; set; }
    public int ReplacedDriveMinutes { get; set; }
    public int AddedDriveMinutes { get; set; }
    public double AddedMiles { get; set; }
    public int DaysOut { get; set; }
    public SlotBand Band { get; set; }
    public OptimizerStopDto? PreviousStop { get; set; }
    public OptimizerStopDto? NextStop { get; set; }
    /// <summary>
    /// EventId of any open (zero-participant) events inside this slot's window.
    /// </summary>
    public List<int> OpenSlotEventIds { get; set; } = new();
}

public class OptimizerSlotResponseDto
{
    public OptimizerPointDto? Customer { get; set; }
    public List<OptimizerSlotDto> Slots { get; set; } = new();
    public bool RoutingDegraded { get; set; }
    public List<int> UnlocatedResourceIds { get; set; } = new();
    public int GoogleLookups { get; set; }
    /// <summary>
    /// SearchedFrom and SearchedThrough are dates with no time, giving the day range the search
    /// covered.
    /// </summary>
    public DateOnly SearchedFrom { get; set; }
    public DateOnly SearchedThrough { get; set; }
    public string? Message { get; set; }
}

public class OptimizerBookResponseDto
{
    public bool Success { get; set; }
    public int? EventId { get; set; }
    public List<int> RemovedOpenSlotEventIds { get; set; } = new();
    public string? Message { get; set; }
}
