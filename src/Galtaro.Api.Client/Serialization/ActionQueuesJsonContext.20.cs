/*
 * Supplies compile-time JSON metadata for the action-queue DTOs, the paged results and lists that
 * wrap them, their enums and a string-to-string dictionary. The JSON source generator fills in the
 * rest of this partial class, so this context can serialize and deserialize these types without
 * reflection-based discovery. Each closed generic shape, such as List<ActionQueueItemDto> or
 * PagedResult<ActionQueueClaimDto>, is listed as its own entry. An element type's entry does not
 * stand in for its wrappers.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization
{
    // Properties are written in camel case, so a property named ItemCount becomes itemCount, and
    // the output has no indentation. A type left off the list below gets no metadata from this
    // context, so it must be added here before it can be serialized through it.
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [JsonSerializable(typeof(ActionQueueSummaryDto))]
    [JsonSerializable(typeof(List<ActionQueueSummaryDto>))]
    [JsonSerializable(typeof(ActionQueueColumnDto))]
    [JsonSerializable(typeof(ActionQueueActionSummaryDto))]
    [JsonSerializable(typeof(ActionQueueItemDto))]
    [JsonSerializable(typeof(ActionQueueFactDto))]
    [JsonSerializable(typeof(List<ActionQueueFactDto>))]
    [JsonSerializable(typeof(List<ActionQueueItemDto>))]
    [JsonSerializable(typeof(PagedResult<ActionQueueItemDto>))]
    [JsonSerializable(typeof(ActionQueueInvokeRequestDto))]
    [JsonSerializable(typeof(ActionQueueInvokeResultDto))]
    [JsonSerializable(typeof(ActionQueueDashboardDto))]
    [JsonSerializable(typeof(ActionQueueDashboardRowDto))]
    [JsonSerializable(typeof(ActionQueueUserCountDto))]
    [JsonSerializable(typeof(ActionQueueOutcomeCountDto))]
    [JsonSerializable(typeof(ActionQueueClaimDto))]
    [JsonSerializable(typeof(PagedResult<ActionQueueClaimDto>))]
    [JsonSerializable(typeof(ActionQueueReassignRequestDto))]
    [JsonSerializable(typeof(ActionQueueDto))]
    [JsonSerializable(typeof(List<ActionQueueDto>))]
    [JsonSerializable(typeof(ActionQueueActionDto))]
    [JsonSerializable(typeof(ActionQueueOutcomeDto))]
    [JsonSerializable(typeof(ActionQueueSubscriptionDto))]
    [JsonSerializable(typeof(ActionQueueActionDescriptorDto))]
    [JsonSerializable(typeof(List<ActionQueueActionDescriptorDto>))]
    [JsonSerializable(typeof(ActionQueueQueryInfoDto))]
    [JsonSerializable(typeof(List<ActionQueueQueryInfoDto>))]
    [JsonSerializable(typeof(ActionQueueChangedPayload))]
    [JsonSerializable(typeof(ActionQueueItemTypeEnum))]
    [JsonSerializable(typeof(ActionQueueDistributionModeEnum))]
    [JsonSerializable(typeof(ActionQueueEffectEnum))]
    [JsonSerializable(typeof(ActionQueueItemStatusEnum))]
    [JsonSerializable(typeof(ActionQueueClientBehaviorEnum))]
    [JsonSerializable(typeof(Dictionary<string, string>))]
    public partial class ActionQueuesJsonContext : JsonSerializerContext
    {
    }
}
