namespace Galtaro.Data.Dto.Import;

/// <summary>
/// What an import would do, row action by row action.
/// </summary>
public class ImportPreviewDto
{
    public ImportBatchDto Batch { get; set; }
    public Dictionary<ImportRowActionEnum, int> Counts { get; set; } = new();

    /// <summary>What stops the run (a required field unmapped, rows in error ...).</summary>
    public List<string> Problems { get; set; } = new();

    /// <summary>What the run will do that the user may not expect; it does not stop the run.</summary>
    public List<string> Warnings { get; set; } = new();

    /// <summary>List entries the run adds because the file names them and the list lacks them.</summary>
    public List<string> WillCreate { get; set; } = new();

    /// <summary>File values that match no list entry, with the entries they may mean.</summary>
    public List<ImportUnmatchedValueDto> Unmatched { get; set; } = new();

    /// <summary>True when nothing stops the run and it has something to create or update.</summary>
    public bool CanRun { get; set; }
}

/// <summary>
/// One file value of a list field that matches no list entry.
/// </summary>
public class ImportUnmatchedValueDto
{
    public string FieldKey { get; set; } = string.Empty;
    public string FieldLabel { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
    public int RowCount { get; set; }
    public List<ImportLookupOptionDto> Suggestions { get; set; } = new();
}
