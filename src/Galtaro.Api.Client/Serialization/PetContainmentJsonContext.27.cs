/*
 * Registers the pet containment, battery plan, renewal, fulfillment, auto-renew and advanced
 * search DTOs with a System.Text.Json source-generated serializer context, so their JSON metadata
 * is produced at compile time instead of by reflection at run time. The partial class has no
 * hand-written body, and the source generator supplies the members. Callers pass this context, or
 * a type info taken from it, to JsonSerializer.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;

namespace Galtaro.Api.Client.Serialization;

// The camel-case policy maps a property such as PetId to the JSON name "petId" for every type
// listed here. Each JsonSerializable entry gives metadata only for that exact declared type, so
// IReadOnlyList<T>, List<T> and T are listed separately wherever callers use each form. Some
// types, such as PetLiteDto, have no IReadOnlyList entry, and these must be passed as List<T> or
// one at a time. The generator also covers the types of these DTOs' properties.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
[JsonSerializable(typeof(List<MessageDto>))]
[JsonSerializable(typeof(List<RenewalNoticeResultDto>))]
[JsonSerializable(typeof(RenewalNoticeResultDto))]
[JsonSerializable(typeof(IReadOnlyList<PetListItemDto>))]
[JsonSerializable(typeof(List<PetListItemDto>))]
[JsonSerializable(typeof(PetListItemDto))]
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
public partial class PetContainmentJsonContext : JsonSerializerContext;
