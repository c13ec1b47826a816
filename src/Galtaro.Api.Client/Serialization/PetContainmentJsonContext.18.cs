/*
 * Declares a System.Text.Json source-generated serializer context for the DTO types listed on the
 * class below. At compile time the source generator reads each JsonSerializable attribute and
 * emits a JsonTypeInfo for that type, so serialization through this context needs no runtime
 * reflection. Callers hand the context, or one of its generated type info properties, to
 * JsonSerializer, and the options set here then apply to every listed type.
 */
using System.Buffers;
using System.Buffers.Text;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;

namespace Galtaro.Api.Client.Serialization;

// WriteIndented false keeps output compact, CamelCase turns a property named BatteryPlanId into
// batteryPlanId in JSON, and Default mode emits both metadata and fast-path serialization code.
// The type given as the root of a serialize or deserialize call must be listed in its exact form,
// so IReadOnlyList<T>, List<T> and T are each registered separately. A root type that is left out
// has no metadata in this context.
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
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
public partial class PetContainmentJsonContext : JsonSerializerContext
{
}
