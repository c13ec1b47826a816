#pragma warning disable

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    /// <summary>
    /// Source-generated JSON serializer context for <see cref="global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto" /> and related types.
    /// </summary>
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentTileData))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AppointmentTileData>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentTileRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.TileCatalogEntryDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.TileCatalogEntryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarTileAssignmentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentTemplateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AdornmentTemplateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentImageDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AdornmentImageDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.EventFilterDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.ResourceDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CompanyDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CompanyDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarEventRoleDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarEventRoleDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarMaintenanceDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarMaintenanceOptionsDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerSlotRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerSlotResponseDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerStopDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeApplyRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeApplyResponseDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.FlexibilityOptimizerRule))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarRoleAssignmentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarRoleAssignmentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarQuickCreateDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentMoveDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentCopySlotDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AppointmentCopySlotDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentChangesRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentChangesDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.DateRangeDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DateRangeDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.WorkHoursAddressOptionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkHoursAddressOptionDto>))]
    public partial class SchedulerJsonContext : JsonSerializerContext
    {
    }
}
