namespace Galtaro.Api.Client.Serialization;

using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ActionQueues;

/// <summary>
///   Source-generated JSON context for action queue DTOs.
/// </summary>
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
[JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<ActionQueueItemDto>))]
[JsonSerializable(typeof(ActionQueueInvokeRequestDto))]
[JsonSerializable(typeof(ActionQueueInvokeResultDto))]
[JsonSerializable(typeof(ActionQueueDashboardDto))]
[JsonSerializable(typeof(ActionQueueDashboardRowDto))]
[JsonSerializable(typeof(ActionQueueUserCountDto))]
[JsonSerializable(typeof(ActionQueueOutcomeCountDto))]
[JsonSerializable(typeof(ActionQueueClaimDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<ActionQueueClaimDto>))]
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
