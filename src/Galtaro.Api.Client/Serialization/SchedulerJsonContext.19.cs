/*
 * Declares a System.Text.Json serializer context for the scheduler DTOs, so the source generator
 * emits serialization metadata and code for them at build time instead of relying on runtime
 * reflection. Callers pass this context, or one of the JsonTypeInfo properties the generator adds
 * to it, to JsonSerializer calls. The attributes fix which root types it handles and how their
 * property names are written, and the class body stays empty because the generator supplies the
 * rest of the partial class.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization;

// These options apply to every type below. A property named StartTime would be written as
// "startTime", output carries no indentation or extra whitespace, and Default mode asks for both
// metadata and fast-path writer code. Each JsonSerializable entry makes a type a root the context
// can serialize directly, while types reached only through a listed type's properties get metadata
// too. The List<T> entries let a bare list be the top-level value of a request or response. Asking
// this context for a type it has no metadata for fails rather than falling back to reflection.
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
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
public partial class SchedulerJsonContext : JsonSerializerContext
{
}
