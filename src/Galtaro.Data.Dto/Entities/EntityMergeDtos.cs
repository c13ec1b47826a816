/*
 * Shapes for merging one entity into another: a request naming source and target, a preview of
 * per-table counts with warnings and blockers, a history record with status and undo time,
 * duplicate candidates with reasons and dismissal state, and an undo result listing conflicts.
 */
namespace Galtaro.Data.Dto.Entities;

public class EntityMergeRequest
{
	public int SourceEntityId { get; set; }
	public int TargetEntityId { get; set; }
}

/// <summary>
/// Per-table tally shared by preview and history. Moved and Combined are separate counts for the
/// table named by Label.
/// </summary>
public class EntityMergeTableCountDto
{
	public string Label { get; set; } = string.Empty;
	public int Moved { get; set; }
	public int Combined { get; set; }
}

public class EntityMergePreviewDto
{
	public int SourceEntityId { get; set; }
	public int TargetEntityId { get; set; }
	public string SourceName { get; set; } = string.Empty;
	public string TargetName { get; set; } = string.Empty;
	public List<EntityMergeTableCountDto> Tables { get; set; } = new();
	public List<string> Warnings { get; set; } = new();
	public List<string> Blockers { get; set; } = new();
	/// <summary>
	/// Derived, not stored: true only while Blockers is empty. Warnings never affect it, so a
	/// preview with warnings but no blockers still reports true.
	/// </summary>
	public bool CanMerge => Blockers.Count == 0;
}

public class EntityMergeHistoryDto
{
	public int Id { get; set; }
	public int SourceEntityId { get; set; }
	public int TargetEntityId { get; set; }
	public string SourceName { get; set; } = string.Empty;
	public string TargetName { get; set; } = string.Empty;
	public EntityMergeStatus Status { get; set; }
	public DateTime MergeTime { get; set; }
	public string? MergedBy { get; set; }
	public DateTime? UndoTime { get; set; }
	public List<EntityMergeTableCountDto> Tables { get; set; } = new();
}

public class PossibleDuplicateDto
{
	public int EntityId { get; set; }
	public string Name { get; set; } = string.Empty;
	public string? Address { get; set; }
	public DateTime CreateTime { get; set; }
	public List<string> Reasons { get; set; } = new();
	public bool IsNewer { get; set; }
	public bool IsDismissed { get; set; }
	public string? DismissedBy { get; set; }
	public DateTime? DismissedTime { get; set; }
}

public class EntityMergeUndoResultDto
{
	public bool Undone { get; set; }
	public List<string> Conflicts { get; set; } = new();
}
