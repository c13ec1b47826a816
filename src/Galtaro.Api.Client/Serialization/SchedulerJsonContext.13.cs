#pragma warning disable 1591

namespace Galtaro.Api.Client.Serialization
{
    using Galtaro.Data.Dto.Scheduler;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using System.Collections.Generic;
    
    /// <summary>
    /// Source-generation context for scheduler DTOs.
    /// </summary>
    [JsonSourceGenerationOptions(GenerationMode=JsonSourceGenerationMode.Default, PropertyNamingPolicy=JsonKnownNamingPolicy.CamelCase, WriteIndented=false)]
    [JsonSerializable(typeof(SchedulerAppointmentDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>))]
    [JsonSerializable(typeof(SchedulerAppointmentRoleDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<SchedulerAppointmentRoleDto>))]
    [JsonSerializable(typeof(AppointmentAdornmentDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<AppointmentAdornmentDto>))]
    [JsonSerializable(typeof(AppointmentTileData))]
    [JsonSerializable(typeof(System.Collections.Generic.List<AppointmentTileData>))]
    [JsonSerializable(typeof(AppointmentTileRequestDto))]
    [JsonSerializable(typeof(TileCatalogEntryDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<TileCatalogEntryDto>))]
    [JsonSerializable(typeof(CalendarTileAssignmentDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<string>))]
    [JsonSerializable(typeof(AdornmentTemplateDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<AdornmentTemplateDto>))]
    [JsonSerializable(typeof(AdornmentImageDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<AdornmentImageDto>))]
    [JsonSerializable(typeof(AdornmentToggleDto))]
    [JsonSerializable(typeof(CalendarDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CalendarDto>))]
    [JsonSerializable(typeof(CalendarDetailDto))]
    [JsonSerializable(typeof(EventFilterDto))]
    [JsonSerializable(typeof(EventFilterRuleDto))]
    [JsonSerializable(typeof(ResourceDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ResourceDto>))]
    [JsonSerializable(typeof(CompanyDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CompanyDto>))]
    [JsonSerializable(typeof(CalendarEventRoleDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CalendarEventRoleDto>))]
    [JsonSerializable(typeof(CalendarMaintenanceDto))]
    [JsonSerializable(typeof(CalendarMaintenanceOptionsDto))]
    [JsonSerializable(typeof(OptimizerSlotRequestDto))]
    [JsonSerializable(typeof(OptimizerSlotResponseDto))]
    [JsonSerializable(typeof(OptimizerSlotDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<OptimizerSlotDto>))]
    [JsonSerializable(typeof(OptimizerStopDto))]
    [JsonSerializable(typeof(OptimizerPointDto))]
    [JsonSerializable(typeof(OptimizerBookRequestDto))]
    [JsonSerializable(typeof(OptimizerBookResponseDto))]
    [JsonSerializable(typeof(ReoptimizeRequestDto))]
    [JsonSerializable(typeof(ReoptimizeResponseDto))]
    [JsonSerializable(typeof(ReoptimizeMoveDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ReoptimizeMoveDto>))]
    [JsonSerializable(typeof(ReoptimizeApplyRequestDto))]
    [JsonSerializable(typeof(ReoptimizeApplyResponseDto))]
    [JsonSerializable(typeof(FlexibilityOptimizerRule))]
    [JsonSerializable(typeof(CalendarLookupOptionDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CalendarLookupOptionDto>))]
    [JsonSerializable(typeof(CalendarRoleAssignmentDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CalendarRoleAssignmentDto>))]
    [JsonSerializable(typeof(SchedulerAppointmentSaveDto))]
    [JsonSerializable(typeof(CalendarQuickCreateDto))]
    [JsonSerializable(typeof(SchedulerAppointmentMoveDto))]
    [JsonSerializable(typeof(AppointmentCopySlotDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<AppointmentCopySlotDto>))]
    [JsonSerializable(typeof(AppointmentChangesRequestDto))]
    [JsonSerializable(typeof(AppointmentChangesDto))]
    [JsonSerializable(typeof(DateRangeDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<DateRangeDto>))]
    [JsonSerializable(typeof(WorkWeekDto))]
    [JsonSerializable(typeof(WorkWeekDayDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<WorkWeekDayDto>))]
    [JsonSerializable(typeof(WorkDayOverrideDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<WorkDayOverrideDto>))]
    [JsonSerializable(typeof(WorkDayPlanDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<WorkDayPlanDto>))]
    [JsonSerializable(typeof(WorkHoursAddressOptionDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<WorkHoursAddressOptionDto>))]
    public partial class SchedulerJsonContext : JsonSerializerContext
    {
    }
}
