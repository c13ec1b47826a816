namespace Galtaro.Data.Dto.Import;

/// <summary>
/// A kind of record an import creates or updates, and its fields.
/// </summary>
public class ImportTargetDto
{
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public List<ImportTargetFieldDto> Fields { get; set; } = new();

    /// <summary>Choices that apply to the whole import into this target (not to one field).</summary>
    public List<ImportTargetOptionDto> Options { get; set; } = new();
}

/// <summary>
/// One whole-import choice of a target: a yes/no, a text, or one or several list entries; the
/// value is kept as text in the settings' TargetOptions under <see cref="Key"/>.
/// </summary>
public class ImportTargetOptionDto
{
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public string? Help { get; set; }
    public ImportFieldTypeEnum Type { get; set; }
    public string? DefaultValue { get; set; }
    public List<ImportLookupOptionDto> LookupOptions { get; set; } = new();
}
