namespace Galtaro.Data.Dto.Import;

/// <summary>
/// What an import would do, row action by row action.
/// </summary>
public class ImportPreviewDto
{
    public ImportBatchDto Batch { get; set; }
    public Dictionary<ImportRowActionEnum, int> Counts { get; set; } = new();
}
