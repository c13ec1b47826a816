namespace Galtaro.Data.Dto.Merge;

/// <summary>One merge-history ledger entry.</summary>
public class RecordMergeHistoryDto
{
    /// <summary>Primary key.</summary>
    public int Id { get; set; }

    /// <summary>Record type that was merged.</summary>
    public RecordMergeKind Kind { get; set; }

    /// <summary>Source row id.</summary>
    public int SourceId { get; set; }

    /// <summary>Target row id.</summary>
    public int TargetId { get; set; }

    /// <summary>Source display name as recorded at merge time.</summary>
    public string SourceName { get; set; } = string.Empty;

    /// <summary>Target display name as recorded at merge time.</summary>
    public string TargetName { get; set; } = string.Empty;

    /// <summary>Merge lifecycle state.</summary>
    public RecordMergeStatus Status { get; set; }

    /// <summary>UTC timestamp when the merge committed.</summary>
    public DateTime MergeTime { get; set; }

    /// <summary>Display name of the acting user.</summary>
    public string? MergedBy { get; set; }

    /// <summary>UTC timestamp when a completed merge was undone.</summary>
    public DateTime? UndoTime { get; set; }

    /// <summary>Per-table merge counts.</summary>
    public List<RecordMergeTableCountDto> Tables { get; set; } = [];
}
