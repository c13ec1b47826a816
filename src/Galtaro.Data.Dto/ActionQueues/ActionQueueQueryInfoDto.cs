using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// The parameter catalog entry for one module query — what the configuration form reads to draw the
/// item-query-parameter pair rows instead of typing JSON.
/// </summary>
/// <remarks>
/// Trimmed to what a caller acts on: column names drive the Title/Subtitle dropdowns, parameter names
/// the assigned-list pair rows.
/// </remarks>
public sealed class ActionQueueQueryInfoDto
{
	/// <summary>
	/// What <c>ItemType.QueryKey</c> stores — the modeler's name, and the join key for the catalogs.
	/// </summary>
	public string Key { get; set; } = string.Empty;


	/// <summary>
	/// Displayed in pickers; the modeler usually reuses the key here.
	/// </summary>
	public string DisplayName { get; set; } = string.Empty;


	/// <summary>
	/// Root data entity the query reads.
	/// </summary>
	public string RootEntity { get; set; } = string.Empty;


	/// <summary>
	/// Output columns — the Title/Subtitle/Key dropdown choices on an `ItemType` row.
	/// </summary>
	public List<Galtaro.Data.Dto.Querying.QueryField> Columns { get; set; } = [];


	/// <summary>
	/// Declared parameters — the names an assigned-list pair row may bind.
	/// </summary>
	public List<Galtaro.Data.Dto.Querying.QueryParameter> Parameters { get; set; } = [];


	/// <summary>
	/// True for grouped queries.
	/// </summary>
	public bool IsGrouped { get; set; }


	/// <summary>
	/// For the configuration form's picker labels.
	/// </summary>
	public string? Description { get; set; }
}
