/*
 * Provides a System.Text.Json source-generated serializer context for the action queue DTOs, so
 * the client can read and write them using metadata built at compile time instead of runtime
 * reflection. The options below apply to every listed type. Each JsonSerializable attribute makes
 * the generator produce type info for that type, exposed as a property on this partial class.
 * Closed generic shapes such as List<ActionQueueItemDto> and PagedResult<ActionQueueClaimDto> are
 * listed separately because each constructed type gets its own metadata.
 */
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;

namespace Galtaro.Api.Client.Serialization;

// Default mode generates both metadata and fast-path serialization code. CamelCase turns a
// property named ItemStatus into "itemStatus". WriteIndented false writes JSON without extra
// whitespace.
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
