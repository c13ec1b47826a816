namespace Galtaro.Data.Dto.Import;

/// <summary>
/// The whole wizard state as a serializable value. Save = serialize this into one profile; Load = deserialize
/// and restore. Also the payload the client posts to preview/import.
/// </summary>
public class ImportSettingsDto
{
	public ImportFileSettingsDto File { get; set; } = new();
	/// <summary>
	/// Collections default to empty, so a profile saved without them still deserializes to usable
	/// state.
	/// </summary>
	public List<ImportFieldMappingDto> Mappings { get; set; } = new();
	public ImportDuplicateSettingsDto Duplicates { get; set; } = new();
	/// <summary>TargetField -> free choice for a whole-entity sentinel (e.g. "&lt;create&gt;" / "&lt;skip&gt;"). Label in the format's Target column.</summary>
	public Dictionary<string, string> TargetOptions { get; set; } = new();
	public bool CreateMissingLookups { get; set; }
}

public class ImportFileSettingsDto
{
	public string? Delimiter { get; set; }
	public string? Encoding { get; set; }
	public string? SheetName { get; set; }
	/// <summary>
	/// Defaults to true, so the first row is read as headers unless turned off.
	/// </summary>
	public bool HasHeaderRow { get; set; } = true;
}

public class ImportValueMapDto
{
	public string From { get; set; } = string.Empty;
	/// <summary>
	/// Plain int, so a mapping without a chosen target holds 0, never null.
	/// </summary>
	public int ToId { get; set; }
}

public class ImportDuplicateSettingsDto
{
	public List<string> MatchOn { get; set; } = new();   // the "Index on" selection; align to indexed fields if found
	public ImportDuplicateActionEnum OnDuplicate { get; set; }
}

/// <summary>One selectable value for a value-mapping's "To" dropdown. Id stored, Name displayed (Id-reference rule).</summary>
public class ImportLookupOptionDto
{
	/// <summary>
	/// Id is the value stored in ImportValueMapDto.ToId; Name is only for display.
	/// </summary>
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
}
