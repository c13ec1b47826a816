/*
 * Generates System.Text.Json metadata at compile time for the action queue DTOs, so callers
 * serialize through this context instead of runtime reflection. Each JsonSerializable attribute
 * adds one root type, and types reached through a root's properties get metadata too. The list and
 * paged forms are registered so collections can also be top-level values. A type that is neither
 * listed nor reachable has no metadata here, so serializing it with this context fails.
 */
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization;

// Camel case turns RestApiQueryName into restApiQueryName and Id into id, and WriteIndented false
// writes compact output without line breaks. Enums are written as numbers because no string enum
// converter is set.
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
// Root DTO types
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
// Enums
[JsonSerializable(typeof(ActionQueueItemTypeEnum))]
[JsonSerializable(typeof(ActionQueueDistributionModeEnum))]
[JsonSerializable(typeof(ActionQueueEffectEnum))]
[JsonSerializable(typeof(ActionQueueItemStatusEnum))]
[JsonSerializable(typeof(ActionQueueClientBehaviorEnum))]
// Common param/return types
[JsonSerializable(typeof(Dictionary<string, string>))]
public partial class ActionQueuesJsonContext : JsonSerializerContext
{
}
