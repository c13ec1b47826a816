/*
 * Provides compile-time System.Text.Json metadata for the pet containment, battery plan, renewal,
 * fulfillment, auto-renew and advanced search payloads, so the API client can read and write them
 * without reflection-based serialization. The source generator reads the attributes on the partial
 * class below and emits a JsonTypeInfo for each listed type, and for the property types reachable
 * from it. Callers hand that metadata or the context to JsonSerializer.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;

namespace Galtaro.Api.Client.Serialization;

// Camel case means a property such as PetId is written as "petId", and reading is case-sensitive
// unless options say otherwise, so a payload using "PetId" would not bind. WriteIndented false
// keeps request bodies compact. Collections are registered as both IReadOnlyList<T> and List<T>
// because metadata is looked up by the exact declared type, so asking for a shape not listed, such
// as an array, finds no generated entry in this context. A new DTO sent or received through this
// context needs its own attribute here.
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(IReadOnlyList<ProcessDto>))]
[JsonSerializable(typeof(List<ProcessDto>))]
[JsonSerializable(typeof(ProcessDto))]
[JsonSerializable(typeof(List<PetLiteDto>))]
[JsonSerializable(typeof(PetLiteDto))]
[JsonSerializable(typeof(IReadOnlyList<ShippingCalculationRequest>))]
[JsonSerializable(typeof(List<ShippingCalculationRequest>))]
[JsonSerializable(typeof(ShippingCalculationRequest))]
[JsonSerializable(typeof(RenewBatteryPlanModelDto))]
[JsonSerializable(typeof(SendRenewalNoticesDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.MessageDto>))]
[JsonSerializable(typeof(List<RenewalNoticeResultDto>))]
[JsonSerializable(typeof(RenewalNoticeResultDto))]
[JsonSerializable(typeof(IReadOnlyList<PetListItemDto>))]
[JsonSerializable(typeof(List<PetListItemDto>))]
[JsonSerializable(typeof(PetListItemDto))]
[JsonSerializable(typeof(PetDetailDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.CustomFields.CustomFieldValueDto))]
[JsonSerializable(typeof(IReadOnlyList<ReceiverOptionDto>))]
[JsonSerializable(typeof(List<ReceiverOptionDto>))]
[JsonSerializable(typeof(ReceiverOptionDto))]
[JsonSerializable(typeof(IReadOnlyList<PetBatteryPlanSummaryDto>))]
[JsonSerializable(typeof(List<PetBatteryPlanSummaryDto>))]
[JsonSerializable(typeof(PetBatteryPlanSummaryDto))]
[JsonSerializable(typeof(IReadOnlyList<BatteryPlanListItemDto>))]
[JsonSerializable(typeof(List<BatteryPlanListItemDto>))]
[JsonSerializable(typeof(BatteryPlanListItemDto))]
[JsonSerializable(typeof(BatteryPlanDetailDto))]
[JsonSerializable(typeof(List<ScheduledShipmentDto>))]
[JsonSerializable(typeof(ScheduledShipmentDto))]
[JsonSerializable(typeof(AdvancedSearchTokenDto))]
[JsonSerializable(typeof(AdvancedPetSearchRequestDto))]
[JsonSerializable(typeof(AdvancedPetSearchResultDto))]
[JsonSerializable(typeof(IReadOnlyList<AdvancedPetSearchRowDto>))]
[JsonSerializable(typeof(List<AdvancedPetSearchRowDto>))]
[JsonSerializable(typeof(AdvancedPetSearchRowDto))]
[JsonSerializable(typeof(IReadOnlyList<FulfillmentSummaryRowDto>))]
[JsonSerializable(typeof(List<FulfillmentSummaryRowDto>))]
[JsonSerializable(typeof(FulfillmentSummaryRowDto))]
[JsonSerializable(typeof(PostFulfillmentDto))]
[JsonSerializable(typeof(FulfillmentPostResultDto))]
[JsonSerializable(typeof(IReadOnlyList<AutoRenewEligibleDto>))]
[JsonSerializable(typeof(List<AutoRenewEligibleDto>))]
[JsonSerializable(typeof(AutoRenewEligibleDto))]
[JsonSerializable(typeof(IReadOnlyList<AutoRenewBacklogMonthDto>))]
[JsonSerializable(typeof(List<AutoRenewBacklogMonthDto>))]
[JsonSerializable(typeof(AutoRenewBacklogMonthDto))]
[JsonSerializable(typeof(ProcessAutoRenewRequestDto))]
[JsonSerializable(typeof(AutoRenewResultDto))]
[JsonSerializable(typeof(AutoRenewResultLineDto))]
public partial class PetContainmentJsonContext : JsonSerializerContext
{
}
