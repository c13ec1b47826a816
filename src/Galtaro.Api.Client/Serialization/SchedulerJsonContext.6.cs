/*
 * Declares a System.Text.Json source-generated serializer context for the scheduler DTOs, so the
 * build emits type metadata and serialization code for them instead of relying on runtime
 * reflection. Callers pass the generated type info to JsonSerializer, for example the
 * SchedulerAppointmentDto entry on SchedulerJsonContext.Default, and the source generator fills in
 * the rest of this partial class. The shared options give one JSON shape for every listed type.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization;

// Default mode generates both metadata and fast-path writers. CamelCase turns a property named
// StartTime into the key "startTime" when writing and expects that key when reading; WriteIndented
// false gives compact single-line output. Each JsonSerializable entry is a root type the context
// can be asked for directly. Types reached through a listed type's properties are generated too,
// but a list sent or received as a whole payload needs its own entry, which is why most DTOs
// appear twice. A type left out here has no type info in this context.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
[JsonSerializable(typeof(SchedulerAppointmentDto))]
[JsonSerializable(typeof(DeletedAppointmentDto))]
[JsonSerializable(typeof(List<DeletedAppointmentDto>))]
[JsonSerializable(typeof(List<SchedulerAppointmentDto>))]
[JsonSerializable(typeof(SchedulerAppointmentRoleDto))]
[JsonSerializable(typeof(List<SchedulerAppointmentRoleDto>))]
[JsonSerializable(typeof(AppointmentAdornmentDto))]
[JsonSerializable(typeof(List<AppointmentAdornmentDto>))]
[JsonSerializable(typeof(AppointmentTileData))]
[JsonSerializable(typeof(List<AppointmentTileData>))]
[JsonSerializable(typeof(AppointmentTileRequestDto))]
[JsonSerializable(typeof(TileCatalogEntryDto))]
[JsonSerializable(typeof(List<TileCatalogEntryDto>))]
[JsonSerializable(typeof(CalendarTileAssignmentDto))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(AdornmentTemplateDto))]
[JsonSerializable(typeof(List<AdornmentTemplateDto>))]
[JsonSerializable(typeof(AdornmentImageDto))]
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
[JsonSerializable(typeof(CalendarMaintenanceDto))]
[JsonSerializable(typeof(CalendarMaintenanceOptionsDto))]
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
[JsonSerializable(typeof(SchedulerAppointmentSaveDto))]
[JsonSerializable(typeof(CalendarQuickCreateDto))]
[JsonSerializable(typeof(SchedulerAppointmentMoveDto))]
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
[JsonSerializable(typeof(WorkHoursAddressOptionDto))]
[JsonSerializable(typeof(List<WorkHoursAddressOptionDto>))]
public partial class SchedulerJsonContext : JsonSerializerContext;
