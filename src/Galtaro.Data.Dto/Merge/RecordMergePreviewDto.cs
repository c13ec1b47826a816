namespace Galtaro.Data.Dto.Merge;

/// <summary>
/// What merging one lookup record into another would move, warn about or block.
/// </summary>
public class RecordMergePreviewDto
{
    public string SourceName { get; set; } = string.Empty;
    public string TargetName { get; set; } = string.Empty;
    public List<RecordMergeTableCountDto> Tables { get; set; } = new();
    public List<string> Warnings { get; set; } = new();
    public List<string> Blockers { get; set; } = new();

    /// <summary>Convenience mirror of an empty <see cref="Blockers"/> list.</summary>
    public bool CanMerge => Blockers.Count == 0;
}
