using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// One row of my action queues, and the whole shape of the Action Queues tile. Summary only:
/// ordering/selection fields live on <see cref="ActionQueueDto"/>.
/// </summary>
public sealed class ActionQueueSummaryDto
{
	/// <summary>
	/// Key for `.../{id}/items` and the action endpoints.
	/// </summary>
	public int Id { get; set; }


	/// <summary>
	/// The queue's admin-defined name.
	/// </summary>
	public string Name { get; set; } = string.Empty;


	/// <summary>
	/// The queue's admin-written notes, if any.
	/// </summary>
	public string? Description { get; set; }


	/// <summary>
	/// The kind of item the queue holds.
	/// </summary>
	public ActionQueueItemTypeEnum ItemType { get; set; }


	/// <summary>
	/// How the queue hands work out.
	/// </summary>
	public ActionQueueDistributionModeEnum DistributionMode { get; set; }


	/// <summary>
	/// Whether reaching this queue's prompt sends its toast. Carried on the row so the toast UI does
	/// not open a prompt to find out whether it should fire.
	/// </summary>
	public bool NotifyToast { get; set; }


	/// <summary>
	/// Sibling of <see cref="NotifyToast"/>. It also lets a client skip push plumbing on queues that do not use push.
	/// </summary>
	public bool NotifyPush { get; set; }


	/// <summary>
	/// Queue size, restricted to items the querying user is allowed to take.
	/// </summary>
	public int ItemCount { get; set; }


	/// <summary>
	/// True when an item is claimed and the querying user holds it.
	/// </summary>
	public bool HasClaim { get; set; }


	/// <summary>
	/// The queue's output columns, flagged by role.
	/// </summary>
	public List<ActionQueueColumnDto> Columns { get; set; } = [];


	/// <summary>
	/// The queue's buttons, in order.
	/// </summary>
	public List<ActionQueueActionSummaryDto> Actions { get; set; } = [];


	/// <summary>
	/// When this queue's item source cannot currently be evaluated, the summary still appears, with
	/// the failure on the queue instead of poisoning the member's whole listing; the other rows retain
	/// their normal counts. Null means no error on this row.
	/// </summary>
	public string? Error { get; set; }
}
