#pragma warning disable
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.Messaging;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source generation context for PetContainment DTOs (AOT compatible)
    /// </summary>
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    // Custom Fields
    [JsonSerializable(typeof(CustomFieldValueDto))]
    [JsonSerializable(typeof(CustomFieldLinkDto))]
    [JsonSerializable(typeof(IReadOnlyList<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(List<CustomFieldLinkDto>))]
    // Core entity DTOs
    [JsonSerializable(typeof(ProcessDto))]
    [JsonSerializable(typeof(IReadOnlyList<ProcessDto>))]
    [JsonSerializable(typeof(List<ProcessDto>))]
    [JsonSerializable(typeof(PetLiteDto))]
    [JsonSerializable(typeof(PetDetailDto))]
    [JsonSerializable(typeof(PetListItemDto))]
    [JsonSerializable(typeof(IReadOnlyList<PetListItemDto>))]
    [JsonSerializable(typeof(List<PetListItemDto>))]
    [JsonSerializable(typeof(List<PetLiteDto>))]
    [JsonSerializable(typeof(IReadOnlyList<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(List<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(PetBatteryPlanSummaryDto))]
    [JsonSerializable(typeof(BatteryPlanListItemDto))]
    [JsonSerializable(typeof(IReadOnlyList<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(List<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(BatteryPlanDetailDto))]
    // Account/Renewal Modal
    [JsonSerializable(typeof(RenewBatteryPlanModelDto))]
    // Waitlist/Fulfillment
    [JsonSerializable(typeof(SendRenewalNoticesDto))]
    [JsonSerializable(typeof(RenewalNoticeResultDto))]
    [JsonSerializable(typeof(List<RenewalNoticeResultDto>))]
    [JsonSerializable(typeof(ReceiverOptionDto))]
    [JsonSerializable(typeof(IReadOnlyList<ReceiverOptionDto>))]
    [JsonSerializable(typeof(List<ReceiverOptionDto>))]
    [JsonSerializable(typeof(List<MessageDto>))]
    // Shipping
    [JsonSerializable(typeof(ShippingCalculationRequest))]
    [JsonSerializable(typeof(List<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(IReadOnlyList<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(ScheduledShipmentDto))]
    [JsonSerializable(typeof(List<ScheduledShipmentDto>))]
    // Advanced pet search (workflow / agent clients)
    [JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto))]
    [JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(FulfillmentSummaryRowDto))]
    [JsonSerializable(typeof(List<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(IReadOnlyList<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(PostFulfillmentDto))]
    [JsonSerializable(typeof(FulfillmentPostResultDto))]
    // Auto renew
    [JsonSerializable(typeof(AutoRenewEligibleDto))]
    [JsonSerializable(typeof(List<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(AutoRenewBacklogMonthDto))]
    [JsonSerializable(typeof(List<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(ProcessAutoRenewRequestDto))]
    [JsonSerializable(typeof(AutoRenewResultDto))]
    [JsonSerializable(typeof(AutoRenewResultLineDto))]
    public partial class PetContainmentJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
    }
}
