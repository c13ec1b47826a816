namespace Galtaro.Data.Dto.Merge;

/// <summary>
/// State of a record merge.
/// </summary>
public enum RecordMergeStatus
{
    Done,
    Undone,
}
