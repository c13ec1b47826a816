namespace Galtaro.Api.Client.Serialization
{
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.ActionQueues;
    using Galtaro.Data.Dto.Querying;

    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueSummaryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueSummaryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueInvokeRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueInvokeResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDashboardDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDashboardRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueUserCountDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeCountDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueReassignRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueSubscriptionDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemTypeEnum))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDistributionModeEnum))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemStatusEnum))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, string>))]
    public partial class ActionQueuesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
