/*
 * Declares a System.Text.Json source-generation context for the scheduler DTOs. At build time the
 * JSON source generator completes this partial class with serialization metadata for each type
 * named in a JsonSerializable attribute, and for the types reachable through their properties.
 * Callers then serialize and deserialize through that metadata instead of runtime reflection,
 * which keeps the typed JsonContent.Create() and read paths usable when trimming or AOT removes
 * reflection data. No metadata is generated for a type that is neither listed nor reachable from a
 * listed type, so a new DTO sent or received as a top-level payload needs its own entry here. The
 * class body stays empty because the generator supplies every member, including the static Default
 * instance built with the options below.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization
{
    // These options are baked into the generated context and apply to every type registered below.
    // CamelCase turns a property such as StartTime into the JSON name "startTime" on write and
    // expects that name on read. WriteIndented false keeps request bodies compact on a single
    // line. Each element DTO and its List<T> are registered as separate entries because the
    // generator emits one typed property per entry on the context, and an array endpoint needs the
    // list shape as its own top-level type rather than only as a nested property. List<string> is
    // shared by every endpoint that sends or returns a plain string list, so it appears once.
    [JsonSourceGenerationOptions(
        WriteIndented = false,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    // Register every DTO type your components / services need
    [JsonSerializable(typeof(SchedulerAppointmentDto))]
    [JsonSerializable(typeof(DeletedAppointmentDto))]
    [JsonSerializable(typeof(List<DeletedAppointmentDto>))]
    [JsonSerializable(typeof(List<SchedulerAppointmentDto>))]
    [JsonSerializable(typeof(SchedulerAppointmentRoleDto))]
    [JsonSerializable(typeof(List<SchedulerAppointmentRoleDto>))]
    // Bulk-edit adornments (range endpoints)
    [JsonSerializable(typeof(AppointmentAdornmentDto))]
    [JsonSerializable(typeof(List<AppointmentAdornmentDto>))]
    // Search-to-edit result tiles + the tile plug-in endpoint
    [JsonSerializable(typeof(AppointmentTileData))]
    [JsonSerializable(typeof(List<AppointmentTileData>))]
    [JsonSerializable(typeof(AppointmentTileRequestDto))]
    [JsonSerializable(typeof(TileCatalogEntryDto))]
    [JsonSerializable(typeof(List<TileCatalogEntryDto>))]
    [JsonSerializable(typeof(CalendarTileAssignmentDto))]
    // Per-call TileCodes list (AppointmentTileRequestDto) and the
    // GET /tiles/available response (IReadOnlyList<string>)
    [JsonSerializable(typeof(List<string>))]
    [JsonSerializable(typeof(AdornmentTemplateDto))]
    [JsonSerializable(typeof(List<AdornmentTemplateDto>))]
    [JsonSerializable(typeof(AdornmentImageDto))]
    // Adornment image picker (AdornmentImageLookupDialog grid)
    [JsonSerializable(typeof(List<AdornmentImageDto>))]
    [JsonSerializable(typeof(AdornmentToggleDto))]
    [JsonSerializable(typeof(CalendarDto))]
    [JsonSerializable(typeof(List<CalendarDto>))]
    [JsonSerializable(typeof(CalendarDetailDto))]
    [JsonSerializable(typeof(EventFilterDto))]
    [JsonSerializable(typeof(EventFilterRuleDto))]
    [JsonSerializable(typeof(ResourceDto))]
    [JsonSerializable(typeof(List<ResourceDto>))]
    [JsonSerializable(typeof(CompanyDto))]
    [JsonSerializable(typeof(List<CompanyDto>))]
    [JsonSerializable(typeof(CalendarEventRoleDto))]
    [JsonSerializable(typeof(List<CalendarEventRoleDto>))]
    // Calendar Maintenance modal lookups + run/job state
    [JsonSerializable(typeof(CalendarMaintenanceDto))]
    [JsonSerializable(typeof(CalendarMaintenanceOptionsDto))]
    // Flexibility-Optimizer page
    [JsonSerializable(typeof(OptimizerSlotRequestDto))]
    [JsonSerializable(typeof(OptimizerSlotResponseDto))]
    [JsonSerializable(typeof(OptimizerSlotDto))]
    [JsonSerializable(typeof(List<OptimizerSlotDto>))]
    [JsonSerializable(typeof(OptimizerStopDto))]
    [JsonSerializable(typeof(OptimizerPointDto))]
    [JsonSerializable(typeof(OptimizerBookRequestDto))]
    [JsonSerializable(typeof(OptimizerBookResponseDto))]
    [JsonSerializable(typeof(ReoptimizeRequestDto))]
    [JsonSerializable(typeof(ReoptimizeResponseDto))]
    [JsonSerializable(typeof(ReoptimizeMoveDto))]
    [JsonSerializable(typeof(List<ReoptimizeMoveDto>))]
    [JsonSerializable(typeof(ReoptimizeApplyRequestDto))]
    [JsonSerializable(typeof(ReoptimizeApplyResponseDto))]
    [JsonSerializable(typeof(FlexibilityOptimizerRule))]
    [JsonSerializable(typeof(CalendarLookupOptionDto))]
    [JsonSerializable(typeof(List<CalendarLookupOptionDto>))]
    [JsonSerializable(typeof(CalendarRoleAssignmentDto))]
    [JsonSerializable(typeof(List<CalendarRoleAssignmentDto>))]
    // The client save/quick-create/move bodies are typed JsonContent.Create()
    // calls — the context must know them for the AOT-safe serialize path.
    [JsonSerializable(typeof(SchedulerAppointmentSaveDto))]
    [JsonSerializable(typeof(CalendarQuickCreateDto))]
    [JsonSerializable(typeof(SchedulerAppointmentMoveDto))]
    // Copy-tool ghost-preview slot-availability request/response.
    [JsonSerializable(typeof(AppointmentCopySlotDto))]
    [JsonSerializable(typeof(List<AppointmentCopySlotDto>))]
    [JsonSerializable(typeof(AppointmentChangesRequestDto))]
    [JsonSerializable(typeof(AppointmentChangesDto))]
    [JsonSerializable(typeof(DateRangeDto))]
    [JsonSerializable(typeof(List<DateRangeDto>))]
    [JsonSerializable(typeof(WorkWeekDto))]
    [JsonSerializable(typeof(WorkWeekDayDto))]
    [JsonSerializable(typeof(List<WorkWeekDayDto>))]
    [JsonSerializable(typeof(WorkDayOverrideDto))]
    [JsonSerializable(typeof(List<WorkDayOverrideDto>))]
    [JsonSerializable(typeof(WorkDayPlanDto))]
    [JsonSerializable(typeof(List<WorkDayPlanDto>))]
    // Work-Hours Address Lookup
    [JsonSerializable(typeof(WorkHoursAddressOptionDto))]
    [JsonSerializable(typeof(List<WorkHoursAddressOptionDto>))]
    public partial class SchedulerJsonContext : JsonSerializerContext
    {
    }
}
