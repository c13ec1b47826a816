#nullable enable
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated <see cref="JsonSerializerContext"/> for the Scheduler module.
/// <para>
/// Eliminates runtime reflection-based serialization for every DTO and model type the client
/// code touches.
/// </para>
/// </summary>
[JsonSourceGenerationOptions(
    // Default strategy: emit metadata for every declared type.
    GenerationMode = JsonSourceGenerationMode.Default,

    // Match the wire-side camelCase convention the rest of Scheduler uses.
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,

    // Compact JSON on the wire; saves bytes on long appointment payloads.
    WriteIndented = false
)]

// ── Scheduler DTOs (drag/move, layout, copy, modal save) ──────────────────────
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
