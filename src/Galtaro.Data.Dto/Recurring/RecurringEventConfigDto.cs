namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// The event a recurring setup schedules: its type, start time of day, length and the people in
/// their event roles.
/// </summary>
public class RecurringEventConfigDto
{
    public int EventTypeId { get; set; }
    public string? EventTypeName { get; set; }
    public TimeOnly StartTime { get; set; }
    public int DurationMinutes { get; set; }
    public List<RecurringEventRoleDto> Roles { get; set; } = new();
}
