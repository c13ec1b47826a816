/*
 * Calendar data shape tying a sortable named calendar to an entity filter, its entities, default
 * event types and role pairings.
 */
namespace Galtaro.Data.Dto.Events;

public class CalendarDto
{
    public int Id { get; set; }
    public int EntityFilterId { get; set; }
    public string Name { get; set; } = string.Empty;
    public int SortOrder { get; set; } = 0;

    /// <summary>
    /// These lists start as null despite their non-nullable types, so they must be assigned before
    /// anything reads them.
    /// </summary>
    public List<Entities.EntityLiteDto> Entities { get; set; } = null!;
    public List<EventTypeDto> DefaultEventTypes { get; set; } = null!;
    public List<CalendarEventRoleDto> CalendarEventRoles { get; set; } = null!;
}

public class CalendarEventRoleDto
{
    public EventRoleDto EventRole { get; set; } = new();
    public int EntityValueSourceId { get; set; }
}
