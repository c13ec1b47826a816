namespace Galtaro.Data.Dto.Import;

/// <summary>
/// One field an import can fill, with the choices of a lookup field.
/// </summary>
public class ImportTargetFieldDto
{
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public ImportFieldTypeEnum Type { get; set; }
    public bool IsRequired { get; set; }
    public bool IsMatchCandidate { get; set; }
    public List<ImportLookupOptionDto> LookupOptions { get; set; } = new();
}
