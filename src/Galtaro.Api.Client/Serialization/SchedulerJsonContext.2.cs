/*
 * Declares a System.Text.Json source-generated serializer context for the scheduler data transfer
 * types, so their converters and property metadata are built at compile time instead of through
 * runtime reflection. The class is partial and empty because the source generator supplies its
 * members, including a static Default instance and one JsonTypeInfo property for each registered
 * type. Serialization through this context covers only the types listed in the attributes; a type
 * left out has no generated metadata here and cannot be read or written through it. Every
 * registered type shares the single set of options declared on the class.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization
{
    // CamelCase lowers the first letter of each property name, so a property named StartTime is
    // written and read as startTime, and payloads must use that casing to match. Default mode asks
    // the generator for both metadata and fast-path serialization code where it can produce them.
    // Each closed generic such as List<CalendarDto> is registered separately from its element type
    // because the generator treats List<T> as a distinct type, and an entry for the element alone
    // does not cover collection payloads.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        GenerationMode = JsonSourceGenerationMode.Default)]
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
    public partial class SchedulerJsonContext : JsonSerializerContext { }
}
