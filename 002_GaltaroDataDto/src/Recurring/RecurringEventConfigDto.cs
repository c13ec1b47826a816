namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// The event a recurring setup schedules.
/// </summary>
public class RecurringEventConfigDto
{
    public List<int> Roles { get; set; } = new();
}
