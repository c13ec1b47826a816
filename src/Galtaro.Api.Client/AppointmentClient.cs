/*
 * Builds route strings for appointment, adornment, tile and calendar endpoints and sends them
 * through the ApiClient given to the constructor. Simple reads, saves and deletes use ApiClient's
 * generic GET, POST and DELETE methods with its shared options. Many POSTs instead go through one
 * of two private helpers that post the body and decode the reply in different ways: one uses
 * SchedulerJsonContext metadata, and the other uses fresh case-insensitive default options.
 * AppointmentChanges is the only synchronous call, and it substitutes an empty DTO when no result
 * comes back.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client;

/// <summary>
/// The captured client supplies the HttpClient and base address for every call in this class.
/// </summary>
public class AppointmentClient(ApiClient client)
{
    /// <summary>
    /// Retrieves a collection of appointments for the specified company, location, and calendar.
    /// </summary>
    /// <param name="companyId">The unique identifier of the company for which to retrieve appointments.</param>
    /// <param name="locationId">The unique identifier of the location associated with the appointments.</param>
    /// <param name="calendarId">The unique identifier of the calendar from which to fetch appointments.</param>
    /// <returns>A list of SchedulerAppointmentDto objects representing the appointments for the specified company,
    /// location, and calendar.</returns>
    public async Task<List<SchedulerAppointmentDto>?> GetAppointmentsAsync(int companyId, int locationId, int calendarId) =>
        await client.GetAsync<List<SchedulerAppointmentDto>>($"{ApiRoutes.Appointment}/{companyId}/{locationId}/{calendarId}");
    
    /// <summary>
    /// The appointment id comes first in the path, ahead of company, location and calendar; this
    /// overload is chosen by its four int arguments.
    /// </summary>
    public async Task<List<SchedulerAppointmentDto>?> GetAppointmentsAsync(int appointmentId, int companyId, int locationId, int calendarId) =>
        await client.GetAsync<List<SchedulerAppointmentDto>>($"{ApiRoutes.Appointment}/{appointmentId}/{companyId}/{locationId}/{calendarId}");

    /// <summary>
    /// Dates use the round-trip format, for example 2024-03-05T09:00:00.0000000. They are
    /// URL-escaped, so the plus sign of a local offset is sent as %2B.
    /// </summary>
    public async Task<List<SchedulerAppointmentDto>?> GetTileConflictsAsync(int companyId, int locationId, int calendarId, int tileId, DateTime from, DateTime to) =>
        await client.GetAsync<List<SchedulerAppointmentDto>>($"{ApiRoutes.Appointment}/conflicts/{companyId}/{locationId}/{calendarId}?tileId={tileId}&from={Uri.EscapeDataString(from.ToString("O"))}&to={Uri.EscapeDataString(to.ToString("O"))}");

    /// <summary>
    /// Fetches every template; the overload below posts a filter DTO to a separate filter route.
    /// </summary>
    public async Task<List<AdornmentTemplateDto>?> GetAdornmentTemplatesAsync() =>
        await client.GetAsync<List<AdornmentTemplateDto>>($"{ApiRoutes.Appointment}/adornment-templates");

    public async Task<List<AdornmentTemplateDto>?> GetAdornmentTemplatesAsync(AdornmentTemplateDto filter) =>
        await client.PostAsync<List<AdornmentTemplateDto>>($"{ApiRoutes.Appointment}/adornment-templates/filter", filter);

    /// <summary>
    /// Returns the list as the server reports it after saving.
    /// </summary>
    public async Task<List<AdornmentTemplateDto>?> SaveAdornmentTemplatesAsync(List<AdornmentTemplateDto> templates) =>
        await client.PostAsync<List<AdornmentTemplateDto>>($"{ApiRoutes.Appointment}/adornment-templates/save", templates);

    /// <summary>
    /// Sends a DELETE and decodes the reply as a template list.
    /// </summary>
    public async Task<List<AdornmentTemplateDto>?> DeleteAdornmentTemplateAsync(int templateId) =>
        await client.DeleteAsync<List<AdornmentTemplateDto>>($"{ApiRoutes.Appointment}/adornment-templates/{templateId}");

    /// <summary>
    /// An adornment id adds one more path segment. With companyId 3, calendarId 7 and adornmentId
    /// 12 the path ends "/adornment-images/3/7/12"; with null it ends "/adornment-images/3/7".
    /// </summary>
    public async Task<List<AdornmentImageDto>?> GetAdornmentImagesAsync(int companyId, int calendarId, int? adornmentId = null) =>
        await client.GetAsync<List<AdornmentImageDto>>(adornmentId.HasValue
            ? $"{ApiRoutes.Appointment}/adornment-images/{companyId}/{calendarId}/{adornmentId.Value}"
            : $"{ApiRoutes.Appointment}/adornment-images/{companyId}/{calendarId}");

    public async Task<List<AdornmentImageDto>?> SaveAdornmentImagesAsync(List<AdornmentImageDto> images) =>
        await client.PostAsync<List<AdornmentImageDto>>($"{ApiRoutes.Appointment}/adornment-images/save", images);

    public async Task<List<AdornmentImageDto>?> DeleteAdornmentImageAsync(int imageId) =>
        await client.DeleteAsync<List<AdornmentImageDto>>($"{ApiRoutes.Appointment}/adornment-images/{imageId}");

    public async Task<List<AdornmentToggleDto>?> GetAdornmentAssignmentsAsync(int companyId, int calendarId) =>
        await client.GetAsync<List<AdornmentToggleDto>>($"{ApiRoutes.Appointment}/adornment-assignments/{companyId}/{calendarId}");

    public async Task<List<AdornmentToggleDto>?> SaveAdornmentAssignmentsAsync(List<AdornmentToggleDto> assignments) =>
        await client.PostAsync<List<AdornmentToggleDto>>($"{ApiRoutes.Appointment}/adornment-assignments/save", assignments);

    /// <summary>
    /// Uses the tile helper, so the reply is decoded with SchedulerJsonContext metadata instead of
    /// ApiClient's options.
    /// </summary>
    public async Task<List<AppointmentTileData>?> GetAppointmentTilesAsync(AppointmentTileRequestDto request) =>
        await PostScheduleTileAsync<List<AppointmentTileData>>($"{ApiRoutes.Appointment}/tiles", request);

    public async Task<List<TileCatalogEntryDto>?> GetTileCatalogAsync() =>
        await client.GetAsync<List<TileCatalogEntryDto>>($"{ApiRoutes.Appointment}/tiles/catalog");

    /// <summary>
    /// tileName becomes a path segment under the Calendar route exactly as given.
    /// </summary>
    public async Task<List<AppointmentTileData>?> AddTilesAsync(AppointmentTileRequestDto request, string tileName) =>
        await PostScheduleTileAsync<List<AppointmentTileData>>($"{ApiRoutes.Calendar}/tile/add/{tileName}", request);

    /// <summary>
    /// Both path parts come from ApiRoutes constants.
    /// </summary>
    public async Task<CalendarTileAssignmentDto?> AssignTilesAsync(CalendarTileAssignmentDto request) =>
        await PostScheduleTileAsync<CalendarTileAssignmentDto>($"{ApiRoutes.Calendar}/{ApiRoutes.TileAssign}", request);

    public async Task<List<string>?> DeleteTilesAsync(AppointmentTileRequestDto request, string tileName) =>
        await PostScheduleTileAsync<List<string>>($"{ApiRoutes.Calendar}/tile/remove/{tileName}", request);

    /// <summary>
    /// A null calendarId puts 0 in its path position, so (1, 2, null, 50) ends "/1/2/0/50"; a null
    /// overlay sends a new empty SchedulerAppointmentDto as the body.
    /// </summary>
    public async Task<SchedulerAppointmentDto?> GetAppointmentAsync(int companyId, int locationId, int? calendarId, int appointmentId, SchedulerAppointmentDto? overlay = null) =>
        await PostScheduleAsync<SchedulerAppointmentDto>($"{ApiRoutes.Appointment}/{companyId}/{locationId}/{(calendarId.HasValue ? calendarId.Value : 0)}/{appointmentId}", overlay ?? new SchedulerAppointmentDto());

    /// <summary>
    /// The role DTO is sent as the POST body; the ById variant below differs only in its base
    /// route.
    /// </summary>
    public async Task<List<SchedulerAppointmentRoleDto>?> GetAppointmentRolesAsync(int companyId, int locationId, int calendarId, int appointmentId, SchedulerAppointmentRoleDto  roleDto) =>
        await PostScheduleAsync<List<SchedulerAppointmentRoleDto>>($"{ApiRoutes.AppointmentRoles}/{companyId}/{locationId}/{calendarId}/{appointmentId}",roleDto);

    public async Task<List<SchedulerAppointmentRoleDto>?> GetAppointmentRolesByIdAsync(int companyId, int locationId, int calendarId, int appointmentId, SchedulerAppointmentRoleDto roleDto) =>
        await PostScheduleAsync<List<SchedulerAppointmentRoleDto>>($"{ApiRoutes.AppointmentRolesById}/{companyId}/{locationId}/{calendarId}/{appointmentId}", roleDto);

    public async Task<SchedulerAppointmentSaveDto?> SaveWithRolesAsync(SchedulerAppointmentSaveDto request) =>
        await PostScheduleAsync<SchedulerAppointmentSaveDto>($"{ApiRoutes.Appointment}/save-with-roles", request);

    /// <summary>
    /// A JSON null in the reply yields null.
    /// </summary>
    public async Task<int?> ValidateSchedulingAppointmentAsync(SchedulerAppointmentSaveDto request) =>
        await PostScheduleAsync<int?>($"{ApiRoutes.Appointment}/validate-scheduling-appointment", request);

    /// <summary>
    /// A null, empty or whitespace zone id takes the route without a segment; otherwise the id is
    /// escaped, so "Etc/UTC" becomes "Etc%2FUTC".
    /// </summary>
    public async Task<DateTime?> GetCurrentTimeAsync(string? timeZoneId = null) =>
        await client.GetAsync<DateTime?>(string.IsNullOrWhiteSpace(timeZoneId)
            ? $"{ApiRoutes.Appointment}/current-time"
            : $"{ApiRoutes.Appointment}/current-time/{Uri.EscapeDataString(timeZoneId)}");

    /// <summary>
    /// The date goes into the query unescaped, and a null date sends "searchDate=" with an empty
    /// value.
    /// </summary>
    public async Task<List<SchedulerAppointmentDto>?> GettDeletedAppointmentsAsync(string? date) =>
        await client.GetAsync<List<SchedulerAppointmentDto>>($"{ApiRoutes.Appointment}/deleted/appointments?searchDate={date}");

    public async Task<CalendarQuickCreateDto?> QuickCreateAppointmentAsync(SchedulerAppointmentSaveDto request) =>
        await PostScheduleTileAsync<CalendarQuickCreateDto>($"{ApiRoutes.Calendar}/{ApiRoutes.QuickCreate}", request);

    public async Task<List<SchedulerAppointmentDto>?> ApplyMoveAsync(SchedulerAppointmentMoveDto request) =>
        await PostScheduleAsync<List<SchedulerAppointmentDto>>($"{ApiRoutes.Calendar}/move", request);

    /// <summary>
    /// A null sourceDates sends an empty list; otherwise the dates are copied into a new List for
    /// the request DTO.
    /// </summary>
    public async Task<List<AppointmentCopySlotDto>?> BuildCopySlotsAsync(int tileId, IReadOnlyList<DateTime>? sourceDates = null) =>
        await PostScheduleAsync<List<AppointmentCopySlotDto>>($"{ApiRoutes.Calendar}/copy-slots", new AppointmentCopySlotsRequestDto { TileId = tileId, SourceDates = sourceDates?.ToList() ?? [] });

    /// <summary>
    /// Blocks the calling thread until the reply arrives. An empty body yields default from
    /// ApiClient.PostJsonAsync, which is then replaced by a new AppointmentChangesDto, so this
    /// method does not return null.
    /// </summary>
    public AppointmentChangesDto AppointmentChanges(AppointmentChangesRequestDto request) =>
        client.PostJsonAsync<AppointmentChangesDto>($"{ApiRoutes.Calendar}/changes", request)
            .GetAwaiter().GetResult() ?? new AppointmentChangesDto();

    public async Task<int?> DeleteAppointmentAsync(int appointmentId) => await client.DeleteAsync<int?>($"{ApiRoutes.Appointment}/{appointmentId}");

    /// <summary>
    /// Type metadata comes from the source-generated SchedulerJsonContext. The untyped result is
    /// pattern-matched to T, so a null or mismatched value yields default.
    /// </summary>
    private async Task<T?> PostScheduleTileAsync<T>(string url, object body)
    {
        return await (await client.PostJsonAsync(url, body)).Content.ReadFromJsonAsync(SchedulerJsonContext.Default.GetTypeInfo(typeof(T))!) is T payload
            ? payload
            : default;
    } 
    
    private async Task<T?> PostScheduleAsync<T>(string url, object body)
    {
        // The request body is still serialized with ApiClient's shared options; only the reply is
        // read differently.
        var response = await client.PostJsonAsync(url, body);
        var json = await response.Content.ReadAsStringAsync();
        // New options are built on each call. They lack ApiClient's string enum converter, so enum
        // values are read in their default numeric form.
        var options = new JsonSerializerOptions(JsonSerializerOptions.Default) { PropertyNameCaseInsensitive = true };
        // Unlike ApiClient.PostJsonAsync<T>, an empty reply string is not screened out, and
        // Deserialize throws on it.
        return JsonSerializer.Deserialize<T>(json, options);
    }

    /// <summary>
    /// The id of the current appointment goes in the path, and the deleted appointment DTO is sent
    /// as the body.
    /// </summary>
    public async Task<List<SchedulerAppointmentDto>?> UndeleteAppointmentAsync(int companyId, int locationId, int calendarId, int currentAppointmentId, DeletedAppointmentDto deletedAppointment) =>
        await client.PostAsync<List<SchedulerAppointmentDto>>($"{ApiRoutes.Appointment}/undelete/{companyId}/{locationId}/{calendarId}/{currentAppointmentId}", deletedAppointment);

}
