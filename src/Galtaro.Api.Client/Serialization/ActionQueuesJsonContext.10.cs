/*
 * Supplies build-time System.Text.Json metadata for the action queue DTOs, so they can be
 * serialized and deserialized without runtime reflection. Each JsonSerializable attribute names a
 * root type, and the source generator emits metadata for it and for the types its properties
 * reach. Callers pass ActionQueuesJsonContext.Default, or one of its per-type properties, to
 * JsonSerializer. Closed generic types such as List and PagedResult of a DTO are separate roots,
 * so each one used at runtime must be listed. A type with no generated metadata is not supported
 * by this context. Adding a new DTO or collection shape therefore means adding another attribute
 * here.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every listed type. Property names are written in camelCase, so a
    // property named QueueId appears as "queueId". Output has no indentation or line breaks.
    // Default generation mode produces both metadata and fast-path serialization code. The options
    // set no converters, so the listed enums are written as numbers unless the enum types declare
    // a converter themselves. Changing the naming policy changes the JSON wire format for every
    // listed DTO.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(Galtaro.Data.Dto.ActionQueues.ActionQueueSummaryDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueSummaryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueInvokeRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueInvokeResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDashboardDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDashboardRowDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueUserCountDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeCountDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueReassignRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueSubscriptionDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemTypeEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDistributionModeEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemStatusEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum))]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, string>))]
    public partial class ActionQueuesJsonContext : JsonSerializerContext
    {
    }
}
