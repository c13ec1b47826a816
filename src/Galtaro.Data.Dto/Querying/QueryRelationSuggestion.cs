namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// A navigable relation between a column already on the query and another entity's
/// table — a suggestion a user can act on by naming the column and the path to
/// another entity's field (for example "ContactGUID" + "Entities" to reach
/// Entities.Name), without knowing relation names or key columns.
/// </summary>
public sealed record QueryRelationSuggestion
{
	/// <summary>
	/// This is a column already on the query, for example "ContactGUID".
	/// </summary>
	public string ParentColumn { get; init; } = string.Empty;

	/// <summary>
	/// This is the path to the other entity's field, for example "Entities".
	/// </summary>
	public string ChildPath { get; init; } = string.Empty;
}
