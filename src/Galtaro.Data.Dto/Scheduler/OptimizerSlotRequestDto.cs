namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// Asks the route optimizer for recommended appointment slots for a customer.
/// </summary>
public class OptimizerSlotRequestDto
{
    public int EntityId { get; set; }
    public int? EntityAddressId { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public int EventTypeId { get; set; }
    /// <summary>
    /// Optional inputs stay null when omitted from the request.
    /// </summary>
    public int? DurationMinutes { get; set; }
    public int CalendarId { get; set; }
    public DateOnly? StartDate { get; set; }
    public int? Days { get; set; }
    /// <summary>
    /// TimeOfDay is a non-nullable enum, so an omitted value arrives as its zero member.
    /// </summary>
    public TimeOfDayFilter TimeOfDay { get; set; }
    public List<int>? ResourceIds { get; set; }
    public int? MaxResults { get; set; }
    /// <summary>
    /// When set, the optimizer run leaves this appointment alone.
    /// </summary>
    public int? ExcludeEventId { get; set; }
}
