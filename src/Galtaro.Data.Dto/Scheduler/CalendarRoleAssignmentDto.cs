/*
 * Pairs an event role id with the id of its entity value source.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class CalendarRoleAssignmentDto
{
    public int EventRoleId { get; set; }
    public int EntityValueSourceId { get; set; }
}
