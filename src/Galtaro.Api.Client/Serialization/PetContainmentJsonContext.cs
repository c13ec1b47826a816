using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

// Typed source-gen JSON context for the facade.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.ProcessDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.ProcessDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ProcessDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.PetLiteDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.PetLiteDto))]
[JsonSerializable(typeof(IReadOnlyList<ShippingCalculationRequest>))]
[JsonSerializable(typeof(List<ShippingCalculationRequest>))]
[JsonSerializable(typeof(ShippingCalculationRequest))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.SendRenewalNoticesDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.MessageDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.PetListItemDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.PetListItemDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.PetListItemDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.PetDetailDto))]
// Custom Fields (catalog CRUD + entity-link CRUD).
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.CustomFields.CustomFieldValueDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ReceiverOptionDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.BatteryPlanDetailDto))]
// Forward-shipping list.
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto))]
// Advanced search token catalog.
[JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
// Pet Containment advanced search.
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchResultDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.PostFulfillmentDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto))]
// Auto-renew batch.
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ProcessAutoRenewRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.AutoRenewResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto))]
public partial class PetContainmentJsonContext : JsonSerializerContext;
