/*
 * Supplies System.Text.Json with serialization metadata for the scheduler DTOs, so that
 * appointments, tiles, adornments, calendars, work-hour plans and optimizer requests and responses
 * can be read and written without runtime reflection. The source generator completes this partial
 * class from the attributes below, and callers pass the generated type info, such as
 * SchedulerJsonContext.Default.CalendarDto, to JsonSerializer. Every declared type shares one set
 * of options.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization;

// The options apply to both directions. CamelCase turns a property named StartTime into
// "startTime" on output, and because name matching stays case-sensitive by default, incoming JSON
// must use the same camelCase names. WriteIndented false writes compact JSON with no added
// whitespace. A List<T> has its own entry next to T because a list used as the root value needs
// its own generated metadata. Types reachable only through properties of the listed types get
// their metadata generated as well. Serializing or deserializing a root type through this context
// that has no entry here fails instead of falling back to reflection.
[JsonSourceGenerationOptions(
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
