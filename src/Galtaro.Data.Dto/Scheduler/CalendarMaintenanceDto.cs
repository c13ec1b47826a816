/*
 * The editable settings of one calendar: name, sort order, event and entity filters, default
 * status, flexibility and event type, tile keys, role assignments and a list of default event type
 * ids.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class CalendarMaintenanceDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int SortOrder { get; set; }
    /// <summary>Double-clicking an empty slot creates an event instead of prompting.</summary>
    public bool QuickAdd { get; set; }
    public int EventFilterId { get; set; }
    public int EntityFilterId { get; set; }
    public int DefaultEventStatusId { get; set; }
    public int DefaultEventFlexibilityId { get; set; }
    /// <summary>
    /// DefaultEventTypeId holds a single id, separate from the DefaultEventTypeIds list below.
    /// </summary>
    public int DefaultEventTypeId { get; set; }
    public List<string> TileKeys { get; set; } = new List<string>();
    public List<CalendarRoleAssignmentDto> Roles { get; set; } = new List<CalendarRoleAssignmentDto>();
    public List<int> DefaultEventTypeIds { get; set; } = new List<int>();
}
