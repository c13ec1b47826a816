using System;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// One of an <see cref="ActionQueueSummaryDto"/>'s output columns, flagged by role. The client reads
/// the flags rather than guessing from names — a query's Title column may be called anything.
/// </summary>
/// <remarks>
/// Flags rather than a single role: the same column may play several roles in one queue.
/// </remarks>
public sealed class ActionQueueColumnDto
{
	/// <summary>
	/// Output column name.
	/// </summary>
	public string Name { get; set; } = string.Empty;


	/// <summary>
	/// Display label for the column.
	/// </summary>
	public string Label { get; set; } = string.Empty;


	/// <summary>
	/// This column holds the item's key.
	/// </summary>
	public bool IsKey { get; set; }


	/// <summary>
	/// This column heads an item's row in a list.
	/// </summary>
	public bool IsTitle { get; set; }


	/// <summary>
	/// This column qualifies its title, when the subject has more than one candidate.
	/// </summary>
	public bool IsSubtitle { get; set; }
}
