/*
 * One default role on a calendar: the event role and the entity value source that fills it, each
 * given by id and display name.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class CalendarEventRoleDto
{
    public int Id { get; set; }
    public int EventRoleId { get; set; }
    public string EventRoleName { get; set; } = string.Empty;
    public int EntityValueSourceId { get; set; }
    public string EntityValueSourceName { get; set; } = string.Empty;
    /// <summary>Which entities may fill the role; 0 = no restriction.</summary>
    public int EntityFilterId { get; set; }
}
