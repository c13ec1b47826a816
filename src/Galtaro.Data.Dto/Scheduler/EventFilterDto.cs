/*
 * Event filter settings: a cancelled-events switch, an optional name pattern, and lists of type
 * and category rules.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class EventFilterDto
{
    public bool ExcludeCancelled { get; set; }
    public string? NameLike { get; set; }
    public List<EventFilterRuleDto> TypeRules { get; set; } = new List<EventFilterRuleDto>();
    public List<EventFilterRuleDto> CategoryRules { get; set; } = new List<EventFilterRuleDto>();
}
