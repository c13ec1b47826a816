namespace Galtaro.Data.Dto.Merge;

/// <summary>Request payload for one weak-link record merge.</summary>
public class RecordMergeRequest
{
    /// <summary>Record type to merge.</summary>
    public RecordMergeKind Kind { get; set; }

    /// <summary>Duplicate row that will be combined and removed.</summary>
    public int SourceId { get; set; }

    /// <summary>Surviving row that will absorb the source.</summary>
    public int TargetId { get; set; }
}
