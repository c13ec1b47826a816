namespace Galtaro.Data.Dto.Import;

/// <summary>
/// A kind of record an import creates or updates, and its fields.
/// </summary>
public class ImportTargetDto
{
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public List<ImportTargetFieldDto> Fields { get; set; } = new();
}
