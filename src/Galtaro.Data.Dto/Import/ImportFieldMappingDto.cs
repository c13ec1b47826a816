namespace Galtaro.Data.Dto.Import;

/// <summary>
/// How one target field is filled: from file columns, a fixed value, or both, with transforms and a value table.
/// </summary>
public class ImportFieldMappingDto
{
    public string FieldKey { get; set; } = string.Empty;
    public ImportFieldSourceEnum Source { get; set; }
    public List<string> ColumnNames { get; set; } = new();
    public List<int> ColumnIndexes { get; set; } = new();
    public string? FixedValue { get; set; }
    public List<int> FixedLookupIds { get; set; } = new();
    public List<ImportTransformEnum> Transforms { get; set; } = new();
    public List<ImportValueMapDto> ValueMap { get; set; } = new();
}
