namespace Galtaro.Data.Dto.Jobs;

/// <summary>
/// State of one stage of a background job.
/// </summary>
public enum JobStageStatusEnum
{
    Running,
    Succeeded,
    PartiallySucceeded,
    Complete,
    Completed,
    Failed,
}
