/*
 * Bundles one calendar with its resources, default event roles and types, and event filter. The
 * lists start empty and the objects start new, so none is null by default.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class CalendarDetailDto
{
    public CalendarDto Calendar { get; set; } = new CalendarDto();
    public IReadOnlyList<ResourceDto> Resources { get; set; } = Array.Empty<ResourceDto>();
    public IReadOnlyList<CalendarEventRoleDto> DefaultEventRoles { get; set; } = Array.Empty<CalendarEventRoleDto>();
    public IReadOnlyList<CalendarLookupOptionDto> DefaultEventTypes { get; set; } = Array.Empty<CalendarLookupOptionDto>();
    public EventFilterDto Filter { get; set; } = new EventFilterDto();
}
