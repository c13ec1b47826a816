/*
 * Provides compile-time System.Text.Json metadata for the data transfer objects used in pet
 * containment, pet search, messaging, custom fields, battery plans, shipping, fulfillment and
 * auto-renewal. The source generator reads the attributes on the class below and emits a
 * JsonTypeInfo for each listed type, plus the types reachable through their properties. Callers
 * pass this context, or one of its generated type-info properties, to JsonSerializer in place of
 * reflection-based options. Only types that are registered, or reachable from a registered type,
 * get type info here.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Api.Client.Serialization;

// Camel case turns a property such as PetId into "petId" on write and matches that name on read,
// and WriteIndented = false keeps the output on one line. The context looks up type info by the
// exact declared type, so IReadOnlyList<T> and List<T> are registered as separate entries:
// serializing a value typed as IReadOnlyList<ProcessDto> needs its own entry even though
// List<ProcessDto> is also listed. Default generation mode emits both metadata and fast-path
// serialization code.
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(IReadOnlyList<ProcessDto>))]
[JsonSerializable(typeof(List<ProcessDto>))]
[JsonSerializable(typeof(ProcessDto))]
[JsonSerializable(typeof(List<PetLiteDto>))]
[JsonSerializable(typeof(PetLiteDto))]
[JsonSerializable(typeof(IReadOnlyList<ShippingCalculationRequest>))]
[JsonSerializable(typeof(List<ShippingCalculationRequest>))]
[JsonSerializable(typeof(ShippingCalculationRequest))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.SendRenewalNoticesDto))]
[JsonSerializable(typeof(List<MessageDto>))]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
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
public partial class PetContainmentJsonContext : JsonSerializerContext;
