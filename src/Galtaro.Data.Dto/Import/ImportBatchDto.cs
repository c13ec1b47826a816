/*
 * Holds one uploaded import file as plain settable data: its target key, status, parsed columns
 * and sheets, the applied settings, an error text, and counts of rows created, updated, skipped
 * and failed.
 */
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
    /// <summary>
    /// Unlike the lists above, Settings has no initializer, so it stays null until a caller assigns
    /// it.
    /// </summary>
    public ImportSettingsDto Settings { get; set; }
    public string? ImportProfileName { get; set; }
    public DateTime CreateTime { get; set; }
    public string? CreateUserName { get; set; }
    public string? ErrorMessage { get; set; }
    public int CreatedCount { get; set; }
    public int UpdatedCount { get; set; }
    public int SkippedCount { get; set; }
    public int FailedCount { get; set; }
}
