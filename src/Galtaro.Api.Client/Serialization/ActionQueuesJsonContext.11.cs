using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Text.Json;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON metadata for the ActionQueue DTOs. Kept
/// separate from <see cref="GaltaroJsonSerializationContext"/>.
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy        = JsonKnownNamingPolicy.CamelCase,
    WriteIndented               = false)]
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

// ActionQueueDto + its action/outcome/subscription/descriptor/query subgraph.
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

// Enums.
[JsonSerializable(typeof(ActionQueueItemTypeEnum))]
[JsonSerializable(typeof(ActionQueueDistributionModeEnum))]
[JsonSerializable(typeof(ActionQueueEffectEnum))]
[JsonSerializable(typeof(ActionQueueItemStatusEnum))]
[JsonSerializable(typeof(ActionQueueClientBehaviorEnum))]
[JsonSerializable(typeof(Dictionary<string, string>))]
public partial class ActionQueuesJsonContext : JsonSerializerContext
{
}
