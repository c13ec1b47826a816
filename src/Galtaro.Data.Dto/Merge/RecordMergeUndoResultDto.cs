namespace Galtaro.Data.Dto.Merge;

/// <summary>Result returned when attempting to undo a committed merge.</summary>
public class RecordMergeUndoResultDto
{
    /// <summary>Whether the merge was actually undone.</summary>
    public bool Undone { get; set; }

    /// <summary>Human-readable conflicts that blocked an automatic undo.</summary>
    public List<string> Conflicts { get; set; } = [];
}
