using Galtaro.Data.Dto.Jobs;

namespace Galtaro.Common.Jobs;

/// <summary>
/// Wraps a single unit of background work with the identifying and routing
/// information needed to trace it through the platform pipeline.
/// Serialized to JSON and sent over Service Bus as a message body.
/// Each stage enriches the envelope before forwarding it to the next Functions pipeline stage.
/// </summary>
/// <typeparam name="T">The stage-specific request type carried in <see cref="Payload"/>.</typeparam>
public record JobEnvelope<T>(
    Guid JobId,
    string TenantKey,
    string UserName,
    JobTypeEnum JobType,
    string Stage,
    int StageIndex,
    int StageCount,
    T Payload,
    Guid? AppInstanceId = null,
    int UserId = 0)
{
}
