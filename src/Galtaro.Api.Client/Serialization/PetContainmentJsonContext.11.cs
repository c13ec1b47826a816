using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Compile-time-serializer context anchored on the existing
/// <c>Galtaro.Data.Dto.PetContainment.*</c> DTOs that don't already ship
/// inline source-gen metadata. Used by
/// <see cref="CalviNexClient"/>'s pet containment endpoints to
/// serialize request bodies (e.g. <c>ShippingCalculationRequest[]</c>)
/// and deserialize response bodies
/// (e.g. <c>IReadOnlyList&lt;PetBatteryPlanSummaryDto&gt;</c>) without
/// leaning on the slow reflection path that <see cref="SendAsync{T, TResponse}"/>'s
/// <c>options</c> overload uses.
///
/// <para><b>Why a separate context:</b> the canonical
/// <see cref="GaltaroJsonContext"/> already handles 30+ DTOs and the
/// SmartAdd / RateBundle / <c>RenewBatteryPlanModel</c> additions.
/// The pet containment DTOs are scoped to a single domain (pet
/// containment + battery plans + shipments), so keeping them in a
/// separate context keeps the canonical context focused on the
/// dispatcher's wire shape.</para>
///
/// <para><b>Coverage:</b> the DTOs the SDK actively uses for
/// pet containment. Adding more is non-breaking — just append to
/// the partial + regenerate via <c>dotnet publish</c>.</para>
/// </summary>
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
// Advanced cross-pet search (Phase 13.6.2). These back the
// system-function tool's SearchAcrossPetsAsync routing path. Annotate-
// everything-or-nothing rule: the whole search payload graph must be
// annotated or this whole context becomes unusable on iOS / Android
// AOT shells, so each new DTO the search path touches gets its
// [JsonSerializable] entry here.
[JsonSerializable(typeof(AdvancedSearchTokenDto))]
[JsonSerializable(typeof(AdvancedPetSearchRequestDto))]
[JsonSerializable(typeof(AdvancedPetSearchResultDto))]
[JsonSerializable(typeof(IReadOnlyList<AdvancedPetSearchRowDto>))]
[JsonSerializable(typeof(List<AdvancedPetSearchRowDto>))]
[JsonSerializable(typeof(AdvancedPetSearchRowDto))]
// Fulfillment summary + per-pet POST (Phase 13.6.7 read + write paths).
// The summary endpoint returns one row per (process, battery-plan,
// fulfillment) so a pet with N processes yields N rows. Each slice
// surfaces itself from a different top-level container, so the context
// has to know about all of them — leaving any one off becomes a runtime
// reflection-fallback exception on AOT shells during deserialization.
[JsonSerializable(typeof(IReadOnlyList<FulfillmentSummaryRowDto>))]
[JsonSerializable(typeof(List<FulfillmentSummaryRowDto>))]
[JsonSerializable(typeof(FulfillmentSummaryRowDto))]
[JsonSerializable(typeof(PostFulfillmentDto))]
[JsonSerializable(typeof(FulfillmentPostResultDto))]
// Auto-renew per-pet plan processing (#546). List the backlog, list
// eligible pets per month, then process — the process response is the
// structured audit summary the tool returns verbatim.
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
