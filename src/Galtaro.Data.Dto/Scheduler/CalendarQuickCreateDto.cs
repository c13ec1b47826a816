namespace Galtaro.Data.Dto.Scheduler;

public class CalendarQuickCreateDto
{
    public int CalendarId { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    /// <summary>
    /// IsAllDay travels with the times rather than being derived from them.
    /// </summary>
    public bool IsAllDay { get; set; }
    public int EventTypeId { get; set; }
    public int CurrentEntityId { get; set; }
    public int SelectedResourceEntityId { get; set; }
    /// <summary>
    /// Optional override of which roles the server fills from this calendar's
    /// defaults. null = every default role.
    /// </summary>
    public IReadOnlyList<int>? IncludedRoleIds { get; set; }
}
