/*
 * Supplies compile-time System.Text.Json metadata for the DTOs the API client sends and receives
 * in the pet containment, battery plan, fulfillment, auto-renew, renewal notice and advanced
 * search areas. The class is partial and empty: the System.Text.Json source generator fills in its
 * body from the attributes. Serializer calls that pass this context, or one of the type-info
 * properties the generator creates on it, use that generated metadata rather than runtime
 * reflection.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;

namespace Galtaro.Api.Client.Serialization
{
    // Properties are written and matched in camelCase, and output has no indentation. Default
    // generation mode emits both metadata and the fast-path serializer. Each JsonSerializable line
    // registers one root type. Types reachable through the properties of a registered type are
    // generated as well. Lists are listed apart from their element type because metadata is looked
    // up by the exact declared type, so List<T> and IReadOnlyList<T> each need their own entry.
    // For example, PetLiteDto has only a List entry, so a value declared as
    // IReadOnlyList<PetLiteDto> has no root registration here. Adding a DTO means adding a line
    // for each shape callers pass.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false,
        GenerationMode = JsonSourceGenerationMode.Default)]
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
}
