/*
 * Supplies the choices for editing a calendar: an id and name list each for event filters, entity
 * filters, event types, statuses, flexibilities, event roles and entity value sources, plus the
 * tile catalog. Every list starts empty rather than null.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class CalendarMaintenanceOptionsDto
{
    public List<CalendarLookupOptionDto> EventFilters { get; set; } = new List<CalendarLookupOptionDto>();
    public List<CalendarLookupOptionDto> EntityFilters { get; set; } = new List<CalendarLookupOptionDto>();
    public List<CalendarLookupOptionDto> EventTypes { get; set; } = new List<CalendarLookupOptionDto>();
    public List<CalendarLookupOptionDto> EventStatuses { get; set; } = new List<CalendarLookupOptionDto>();
    public List<CalendarLookupOptionDto> EventFlexibilities { get; set; } = new List<CalendarLookupOptionDto>();
    public List<CalendarLookupOptionDto> EventRoles { get; set; } = new List<CalendarLookupOptionDto>();
    public List<CalendarLookupOptionDto> EntityValueSources { get; set; } = new List<CalendarLookupOptionDto>();
    public List<TileCatalogEntryDto> Tiles { get; set; } = new List<TileCatalogEntryDto>();
}
