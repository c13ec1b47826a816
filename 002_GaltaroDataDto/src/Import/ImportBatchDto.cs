namespace Galtaro.Data.Dto.Import;

/// <summary>
/// An uploaded file being imported: its columns and sheets, and the settings applied to it.
/// </summary>
public class ImportBatchDto
{
    public int Id { get; set; }
    public int? ImportProfileId { get; set; }
    public string TargetKey { get; set; } = string.Empty;
    public ImportBatchStatusEnum Status { get; set; }
    public string FileName { get; set; } = string.Empty;
    public string FileFormat { get; set; } = string.Empty;
    public int TotalRows { get; set; }
    public List<string> Columns { get; set; } = new();
    public List<string> Sheets { get; set; } = new();
    public ImportSettingsDto Settings { get; set; }
}
