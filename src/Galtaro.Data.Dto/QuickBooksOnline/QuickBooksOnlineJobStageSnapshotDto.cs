using Galtaro.Data.Dto.Jobs;

namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// One stage of a send job: how many records it processed and which failed.
/// </summary>
public record QuickBooksOnlineJobStageSnapshotDto(byte Stage, string Name, JobStageStatusEnum Status, DateTime StartedUtc, DateTime? FinishedUtc, int Processed, int Failed, string? ErrorsJson, IReadOnlyList<JobFailure> Failures);
