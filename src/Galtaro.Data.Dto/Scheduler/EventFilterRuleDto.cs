/*
 * One filter rule: an id plus an IsNot flag.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class EventFilterRuleDto
{
    public int Id { get; set; }
    public bool IsNot { get; set; }
}
