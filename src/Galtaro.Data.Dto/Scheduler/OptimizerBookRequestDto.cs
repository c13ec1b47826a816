namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// An appointment to book in an optimizer slot.
/// </summary>
public class OptimizerBookRequestDto
{
    public int CalendarId { get; set; }
    public int ResourceId { get; set; }
    public int EntityId { get; set; }
    public int EventTypeId { get; set; }
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
}
