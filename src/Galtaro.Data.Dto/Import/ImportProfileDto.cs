namespace Galtaro.Data.Dto.Import;

/// <summary>
/// Saved import settings, reused for files of the same shape.
/// </summary>
public class ImportProfileDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public ImportSettingsDto Settings { get; set; }
    public string? CreateUserName { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime? ModifyTime { get; set; }
}
