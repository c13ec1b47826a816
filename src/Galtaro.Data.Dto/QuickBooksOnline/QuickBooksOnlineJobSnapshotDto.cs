using Galtaro.Data.Dto.Jobs;

namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// The state of a send job and each of its stages.
/// </summary>
public record QuickBooksOnlineJobSnapshotDto(Guid JobId, JobTypeEnum Type, JobStageStatusEnum Status, DateTime StartedUtc, DateTime? FinishedUtc, string? RawError, IReadOnlyList<QuickBooksOnlineJobStageSnapshotDto> Stages);
