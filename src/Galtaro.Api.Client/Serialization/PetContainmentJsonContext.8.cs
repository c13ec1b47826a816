/*
 * Registers the pet containment data transfer types with the System.Text.Json source generator, so
 * the client can serialize and deserialize them from compile-time metadata instead of runtime
 * reflection. Each JsonSerializable attribute makes the generator emit a JsonTypeInfo for exactly
 * that type. The generator fills in the rest of the partial class with those members and a static
 * Default instance. Callers pass the context, or one of its typed properties, to JsonSerializer. A
 * type missing from the list has no metadata here, so serializing it through this context fails
 * instead of falling back to reflection.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Geography;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;
namespace Galtaro.Api.Client.Serialization
{
    // CamelCase turns a property such as RenewalDate into the JSON name renewalDate when writing.
    // Case-insensitive matching is not enabled, so incoming JSON must use those camelCase names
    // for a property to bind. WriteIndented false writes bodies on one line with no whitespace.
    // Default mode lets the generator produce both metadata and fast-path serialization logic.
    // IReadOnlyList<T>, List<T> and T are listed separately because metadata is looked up by the
    // exact type: a list shape that is not registered has no entry, even when its element type
    // does.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(IReadOnlyList<ProcessDto>))]
    [JsonSerializable(typeof(List<ProcessDto>))]
    [JsonSerializable(typeof(ProcessDto))]
    [JsonSerializable(typeof(List<PetLiteDto>))]
    [JsonSerializable(typeof(PetLiteDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::ShippingCalculationRequest>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ShippingCalculationRequest>))]
    [JsonSerializable(typeof(global::ShippingCalculationRequest))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.SendRenewalNoticesDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PetDetailDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.BatteryPlanDetailDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchResultDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PostFulfillmentDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ProcessAutoRenewRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto))]
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
