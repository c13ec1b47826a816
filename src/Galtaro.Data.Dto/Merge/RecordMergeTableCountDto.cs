namespace Galtaro.Data.Dto.Merge;

/// <summary>Moved and combined row counts for one merge child table.</summary>
public class RecordMergeTableCountDto
{
    /// <summary>Safe database table identifier.</summary>
    public string Label { get; set; } = string.Empty;

    /// <summary>Rows repointed to the surviving record.</summary>
    public int Moved { get; set; }

    /// <summary>Rows left on the source because the target already occupied the slot.</summary>
    public int Combined { get; set; }
}
