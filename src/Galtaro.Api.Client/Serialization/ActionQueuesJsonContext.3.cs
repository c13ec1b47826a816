/*
 * Declares a System.Text.Json source-generated serializer context for the action queue DTOs, their
 * list and paged-result wrappers, the action queue enums and a string dictionary. At build time
 * the source generator fills in this partial class with type metadata, so these types can be
 * serialized and deserialized without runtime reflection. The context, or its generated per-type
 * properties, can be passed to JsonSerializer calls.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every listed type: a property named ItemCount is written as
    // itemCount, and output has no indentation. Each closed generic type needs its own entry,
    // which is why PagedResult<ActionQueueClaimDto> is listed apart from ActionQueueClaimDto. A
    // type serialized through this context without an entry has no metadata here.
    [JsonSourceGenerationOptions(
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
