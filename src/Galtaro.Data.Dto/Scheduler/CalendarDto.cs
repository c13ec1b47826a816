namespace Galtaro.Data.Dto.Scheduler;

public class CalendarDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int SortOrder { get; set; }
    /// <summary>Double-clicking an empty slot creates an event instead of prompting.</summary>
    public bool QuickAdd { get; set; }
    /// <summary>
    /// The default type, status and flexibility are ids, not names; resolve them against the lookup
    /// options.
    /// </summary>
    public int DefaultEventTypeId { get; set; }
    public int DefaultEventStatusId { get; set; }
    public int DefaultEventFlexibilityId { get; set; }
}
