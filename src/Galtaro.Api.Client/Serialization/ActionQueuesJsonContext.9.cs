using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated <see cref="JsonSerializerContext"/> covering every type the
/// Action Queues client surface marshals over RestSharp.
/// </summary>
/// <remarks>
/// <para>
/// Uses the default generation mode with camel-case property names and
/// non-indented output.
/// </para>
/// <para>
/// Covers both directions of the contract: request bodies for write
/// endpoints (<c>ActionQueueInvokeRequestDto</c>,
/// <c>ActionQueueReassignRequestDto</c>) and response bodies (the AQ
/// response shapes), plus the enums the shapes pin so enum conversions
/// resolve through the generated metadata.
/// </para>
/// <para>
/// The set of types must stay in lock-step with the Action Queues DTO families
/// in <c>Galtaro.Data.Dto.ActionQueues</c>; if a new DTO or nested envelope is
/// introduced over the wire, register it here too.
/// </para>
/// </remarks>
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
public partial class ActionQueuesJsonContext : JsonSerializerContext;
