#nullable disable annotations
#nullable enable warnings

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated <see cref="JsonSerializerContext"/> for PetContainment DTOs used by
    /// the in-app AI agent's tools. Annotated <see cref="JsonSerializableAttribute"/> entries
    /// here drive both serialization (tool return values) and deserialization (tool
    /// arguments) without runtime reflection - required for trimming/AOT-friendly builds.
    /// </summary>
    [JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(List<PetListItemDto>))]
    [JsonSerializable(typeof(PetListItemDto))]
    [JsonSerializable(typeof(PetLiteDto))]
    [JsonSerializable(typeof(List<PetLiteDto>))]
    [JsonSerializable(typeof(List<ProcessDto>))]
    [JsonSerializable(typeof(ProcessDto))]
    [JsonSerializable(typeof(ShippingCalculationRequest))]
    [JsonSerializable(typeof(List<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(IReadOnlyList<ProcessDto>))]
    [JsonSerializable(typeof(IReadOnlyList<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto))]
    [JsonSerializable(typeof(SendRenewalNoticesDto))]
    [JsonSerializable(typeof(List<MessageDto>))]
    [JsonSerializable(typeof(List<RenewalNoticeResultDto>))]
    [JsonSerializable(typeof(RenewalNoticeResultDto))]
    [JsonSerializable(typeof(IReadOnlyList<PetListItemDto>))]
    [JsonSerializable(typeof(PetDetailDto))]
    [JsonSerializable(typeof(IReadOnlyList<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(List<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(CustomFieldLinkDto))]
    [JsonSerializable(typeof(CustomFieldValueDto))]
    [JsonSerializable(typeof(IReadOnlyList<ReceiverOptionDto>))]
    [JsonSerializable(typeof(List<ReceiverOptionDto>))]
    [JsonSerializable(typeof(ReceiverOptionDto))]
    [JsonSerializable(typeof(IReadOnlyList<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(List<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(PetBatteryPlanSummaryDto))]
    // BatteryPlan browse results.
    [JsonSerializable(typeof(IReadOnlyList<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(List<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(BatteryPlanListItemDto))]
    [JsonSerializable(typeof(BatteryPlanDetailDto))]
    // ScheduledShipment rows.
    [JsonSerializable(typeof(List<ScheduledShipmentDto>))]
    [JsonSerializable(typeof(ScheduledShipmentDto))]
    // Entities advanced search.
    [JsonSerializable(typeof(AdvancedSearchTokenDto))]
    // Fulfillment summary rows.
    [JsonSerializable(typeof(IReadOnlyList<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(List<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(FulfillmentSummaryRowDto))]
    [JsonSerializable(typeof(PostFulfillmentDto))]
    [JsonSerializable(typeof(FulfillmentPostResultDto))]
    // Advanced Pet Search.
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchResultDto))]
    [JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto))]
    // Auto-renew (eligible rows, backlog months and batch results).
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(List<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(AutoRenewEligibleDto))]
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(List<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(AutoRenewBacklogMonthDto))]
    [JsonSerializable(typeof(ProcessAutoRenewRequestDto))]
    [JsonSerializable(typeof(AutoRenewResultDto))]
    [JsonSerializable(typeof(AutoRenewResultLineDto))]
    public partial class PetContainmentJsonContext : JsonSerializerContext { }
}
