/*
 * Progress snapshot for one stage of a job, with processed and failed counts, the failure list,
 * and an optional total and app instance id.
 */
namespace Galtaro.Data.Dto.Jobs;

public record JobProgressMessage(
    Guid JobId,
    string TenantKey,
    string UserName,
    JobTypeEnum JobType,
    string Stage,
    int StageIndex,
    int StageCount,
    JobStageStatusEnum Status,
    int Processed,
    int Failed,
    string Message,
    IReadOnlyList<JobFailure> Failures,
    Guid? AppInstanceId = null,
    int? Total = null);
