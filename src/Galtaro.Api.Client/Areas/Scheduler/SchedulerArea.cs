/*
 * Typed wrapper over the tenant API for scheduling: calendars and their maintenance, appointments
 * with their adornments and tiles, the slot optimizer, work weeks and per-day work overrides. The
 * constructor hands the key "scheduler" to the base class. Each method passes a path string, plus
 * a body or a parameter dictionary where needed, to the inherited GetAsync, PostAsync, PutAsync or
 * DeleteAsync, and returns the DTO it gets back. No state is kept here beyond what the base holds,
 * so calls are independent and can come in any order. Date ranges go as text, built inline for
 * appointments and by RangeQuery for work days.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Areas.Scheduler;

public class SchedulerArea : GaltaroTenantAreaBase
{
    public SchedulerArea(IAuthenticatedWebClient client) : base(client, "scheduler") { }

    public async Task<List<CalendarDto>> ListCalendarsAsync() =>
        await GetAsync<List<CalendarDto>>("calendars");

    /// <summary>
    /// Posts a CalendarQuickCreateDto to appointments/quick-create. CreateAppointmentAsync instead
    /// posts a full SchedulerAppointmentSaveDto to appointments; both return an appointment.
    /// </summary>
    public async Task<SchedulerAppointmentDto> QuickCreateAsync(CalendarQuickCreateDto dto) =>
        await PostAsync<SchedulerAppointmentDto>("appointments/quick-create", dto);

    public async Task<CalendarDetailDto> GetCalendarDetailAsync(int calendarId) =>
        await GetAsync<CalendarDetailDto>($"calendars/{calendarId}");

    public async Task<CalendarMaintenanceOptionsDto> GetCalendarMaintenanceOptionsAsync() =>
        await GetAsync<CalendarMaintenanceOptionsDto>("calendars/maintenance/options");

    public async Task<CalendarMaintenanceDto> GetCalendarForMaintenanceAsync(int calendarId) =>
        await GetAsync<CalendarMaintenanceDto>($"calendars/{calendarId}/maintenance");

    /// <summary>
    /// Posts the whole maintenance DTO to calendars/maintenance with no id in the path.
    /// GetCalendarForMaintenanceAsync and DeleteCalendarAsync instead put the calendar id in the
    /// path.
    /// </summary>
    public async Task<CalendarMaintenanceDto> UpsertCalendarAsync(CalendarMaintenanceDto dto) =>
        await PostAsync<CalendarMaintenanceDto>("calendars/maintenance", dto);

    public async Task DeleteCalendarAsync(int calendarId) =>
        await DeleteAsync($"calendars/{calendarId}");

    public async Task<List<CompanyDto>> ListCompaniesAsync() =>
        await GetAsync<List<CompanyDto>>("companies");

    /// <summary>
    /// from and to use the round-trip "o" specifier, so the DateTime Kind shows in the text: a Utc
    /// value ends in Z, a Local value carries its offset, and an Unspecified value has neither.
    /// GetAdornmentsAsync formats its range the same way.
    /// </summary>
    public async Task<List<SchedulerAppointmentDto>> GetAppointmentsAsync(DateTime from, DateTime to) =>
        await GetAsync<List<SchedulerAppointmentDto>>("appointments",
            new Dictionary<string, object?> { ["from"] = from.ToString("o"), ["to"] = to.ToString("o") });

    /// <summary>
    /// days defaults to 90 and goes into the dictionary as an int rather than as formatted text.
    /// Zero or negative values are not checked here.
    /// </summary>
    public async Task<List<DeletedAppointmentDto>> GetDeletedAppointmentsAsync(int days = 90) =>
        await GetAsync<List<DeletedAppointmentDto>>("appointments/deleted",
            new Dictionary<string, object?> { ["days"] = days });

    /// <summary>
    /// A body-less POST: the id rides in the path, null is passed as the content, and no result is
    /// read.
    /// </summary>
    public async Task RestoreAppointmentAsync(int id) =>
        await PostAsync($"appointments/{id}/restore", null);

    /// <summary>
    /// Each optimizer call posts a request DTO and returns its response DTO. Slots and book are
    /// separate calls, as are reoptimize and reoptimize/apply. Nothing here links the second call
    /// of a pair to the first, so the caller carries any data between them.
    /// </summary>
    public async Task<OptimizerSlotResponseDto> FindOptimizerSlotsAsync(OptimizerSlotRequestDto request) =>
        await PostAsync<OptimizerSlotResponseDto>("optimizer/slots", request);

    public async Task<OptimizerBookResponseDto> BookOptimizerSlotAsync(OptimizerBookRequestDto request) =>
        await PostAsync<OptimizerBookResponseDto>("optimizer/book", request);

    public async Task<ReoptimizeResponseDto> ReoptimizeAsync(ReoptimizeRequestDto request) =>
        await PostAsync<ReoptimizeResponseDto>("optimizer/reoptimize", request);

    public async Task<ReoptimizeApplyResponseDto> ApplyReoptimizeAsync(ReoptimizeApplyRequestDto request) =>
        await PostAsync<ReoptimizeApplyResponseDto>("optimizer/reoptimize/apply", request);

    public async Task<SchedulerAppointmentDto> GetAppointmentAsync(int id) =>
        await GetAsync<SchedulerAppointmentDto>($"appointments/{id}");

    // Adornments for the range being viewed.
    public async Task<List<AppointmentAdornmentDto>> GetAdornmentsAsync(DateTime from, DateTime to) =>
        await GetAsync<List<AppointmentAdornmentDto>>("appointments/adornments",
            new Dictionary<string, object?> { ["from"] = from.ToString("o"), ["to"] = to.ToString("o") });

    // The tile catalog, optionally scoped to a calendar.
    public async Task<List<TileCatalogEntryDto>> GetTileCatalogAsync(int? calendarId = null) =>
        calendarId is { } id
            ? await GetAsync<List<TileCatalogEntryDto>>("appointments/tiles/catalog", new Dictionary<string, object?> { ["calendarId"] = id })
            : await GetAsync<List<TileCatalogEntryDto>>("appointments/tiles/catalog");

    public async Task<List<string>> GetCalendarTileAssignmentsAsync(int calendarId) =>
        await GetAsync<List<string>>($"calendars/{calendarId}/tile-assignments");

    /// <summary>
    /// Replaces a calendar's tile keys with a PUT, wrapping the array in CalendarTileAssignmentDto.
    /// Returns the list of keys the server sends back, the same shape
    /// GetCalendarTileAssignmentsAsync reads.
    /// </summary>
    public async Task<List<string>> SetCalendarTileAssignmentsAsync(int calendarId, string[] tileKeys) =>
        await PutAsync<List<string>>($"calendars/{calendarId}/tile-assignments",
            new CalendarTileAssignmentDto { TileKeys = tileKeys });

    /// <summary>
    /// Fetches tile data with a POST rather than a GET, so both arrays travel in the body; an empty
    /// eventIds array is still sent.
    /// </summary>
    public async Task<List<AppointmentTileData>> GetTilesAsync(int[] eventIds, string[] enabledKeys) =>
        await PostAsync<List<AppointmentTileData>>("appointments/tiles",
            new AppointmentTileRequestDto { EventIds = eventIds, EnabledKeys = enabledKeys });

    public async Task<List<AdornmentTemplateDto>> GetAdornmentTemplatesAsync() =>
        await GetAsync<List<AdornmentTemplateDto>>("adornments/templates");

    public async Task<AdornmentTemplateDto> UpsertAdornmentTemplateAsync(AdornmentTemplateDto dto) =>
        await PostAsync<AdornmentTemplateDto>("adornments/templates", dto);

    public async Task DeleteAdornmentTemplateAsync(int id) =>
        await DeleteAsync($"adornments/templates/{id}");

    public async Task<List<AdornmentImageDto>> GetAdornmentImagesAsync() =>
        await GetAsync<List<AdornmentImageDto>>("adornments/images");

    public async Task<AdornmentImageDto> CreateAdornmentImageAsync(AdornmentImageDto dto) =>
        await PostAsync<AdornmentImageDto>("adornments/images", dto);

    /// <summary>
    /// The template id and event ids go together in one AdornmentToggleDto, and the reply is read
    /// as a list of adornments.
    /// </summary>
    public async Task<List<AppointmentAdornmentDto>> ToggleAdornmentAsync(int templateId, int[] eventIds) =>
        await PostAsync<List<AppointmentAdornmentDto>>("adornments/toggle",
            new AdornmentToggleDto { TemplateId = templateId, EventIds = eventIds });

    /// <summary>
    /// since and ranges are both carried in the posted body, so since is serialised with the body
    /// and not through the "o" formatting used for dictionary values.
    /// </summary>
    public async Task<AppointmentChangesDto> GetAppointmentChangesAsync(
        DateTime since, List<DateRangeDto> ranges) =>
        await PostAsync<AppointmentChangesDto>("appointments/changes",
            new AppointmentChangesRequestDto { Since = since, Ranges = ranges });

    public async Task<SchedulerAppointmentDto> CreateAppointmentAsync(SchedulerAppointmentSaveDto save) =>
        await PostAsync<SchedulerAppointmentDto>("appointments", save);

    /// <summary>
    /// Update and move both PUT to the appointment's path. Update sends a full save DTO; move sends
    /// only a SchedulerAppointmentMoveDto to the move sub-path.
    /// </summary>
    public async Task<SchedulerAppointmentDto> UpdateAppointmentAsync(int id, SchedulerAppointmentSaveDto save) =>
        await PutAsync<SchedulerAppointmentDto>($"appointments/{id}", save);

    public async Task<SchedulerAppointmentDto> MoveAppointmentResourceAsync(int id, SchedulerAppointmentMoveDto move) =>
        await PutAsync<SchedulerAppointmentDto>($"appointments/{id}/move", move);

    /// <summary>
    /// Copy reuses SchedulerAppointmentMoveDto but POSTs to the copy sub-path and returns an
    /// appointment. CopyAppointmentsAsync posts a list of slots to copies and reads back a list.
    /// </summary>
    public async Task<SchedulerAppointmentDto> CopyAppointmentAsync(int id, SchedulerAppointmentMoveDto move) =>
        await PostAsync<SchedulerAppointmentDto>($"appointments/{id}/copy", move);

    public async Task<List<SchedulerAppointmentDto>> CopyAppointmentsAsync(
        int id, IReadOnlyList<AppointmentCopySlotDto> slots) =>
        await PostAsync<List<SchedulerAppointmentDto>>($"appointments/{id}/copies", slots);

    public async Task DeleteAppointmentAsync(int id) =>
        await DeleteAsync($"appointments/{id}");

    public async Task<WorkWeekDto> GetWorkWeekAsync(int entityId) =>
        await GetAsync<WorkWeekDto>($"work-hours/{entityId}");

    /// <summary>
    /// The list of days is the whole request body, with no wrapper object, and the saved week is
    /// returned.
    /// </summary>
    public async Task<WorkWeekDto> SaveWorkWeekAsync(int entityId, List<WorkWeekDayDto> days) =>
        await PutAsync<WorkWeekDto>($"work-hours/{entityId}", days);

    public async Task<List<WorkHoursAddressOptionDto>> GetWorkHoursAddressesAsync(int entityId) =>
        await GetAsync<List<WorkHoursAddressOptionDto>>($"work-hours/{entityId}/addresses");

    /// <summary>
    /// Both work-day range reads build their parameters through RangeQuery, so overrides and
    /// resolved plans share one date format and id-list shape.
    /// </summary>
    public async Task<List<WorkDayOverrideDto>> ListWorkDayOverridesAsync(DateOnly from, DateOnly to,
        IEnumerable<int> entityIds) =>
        await GetAsync<List<WorkDayOverrideDto>>("work-days", RangeQuery(from, to, entityIds));

    /// <summary>
    /// Saving an override is a PUT to work-days with no id in the path; deleting puts the override
    /// id in the path.
    /// </summary>
    public async Task<WorkDayOverrideDto> SaveWorkDayOverrideAsync(WorkDayOverrideDto dto) =>
        await PutAsync<WorkDayOverrideDto>("work-days", dto);

    public async Task DeleteWorkDayOverrideAsync(int id) =>
        await DeleteAsync($"work-days/{id}");

    public async Task<List<WorkDayPlanDto>> ResolveWorkDaysAsync(DateOnly from, DateOnly to,
        IEnumerable<int> entityIds) =>
        await GetAsync<List<WorkDayPlanDto>>("work-days/resolved", RangeQuery(from, to, entityIds));

    /// <summary>
    /// from and to become yyyy-MM-dd text, and entityIds is joined with commas: ids 3, 7 and 9 give
    /// "3,7,9". An empty sequence gives an empty string rather than dropping the key. The sequence
    /// is enumerated once here.
    /// </summary>
    private static Dictionary<string, object?> RangeQuery(DateOnly from, DateOnly to,
        IEnumerable<int> entityIds) =>
        new() { ["from"] = from.ToString("yyyy-MM-dd"), ["to"] = to.ToString("yyyy-MM-dd"),
            ["entityIds"] = string.Join(",", entityIds) };
}
