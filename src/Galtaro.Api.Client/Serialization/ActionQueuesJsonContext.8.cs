/*
 * Declares a compile-time System.Text.Json serializer context for the action-queue data transfer
 * types, the paged results, the enums and a string dictionary. The JSON source generator fills in
 * the rest of this partial class with serialization metadata for every listed type. Serialization
 * calls that pass this context can then handle those types without runtime reflection.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization;

// Only types listed here get generated metadata, and each closed generic such as
// List<ActionQueueItemDto> or PagedResult<ActionQueueClaimDto> needs its own entry. A property
// named ItemCount is written as itemCount. Default mode generates both metadata and fast-path
// serialization code. Output is compact, with no indentation.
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
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
public partial class ActionQueuesJsonContext : JsonSerializerContext;
