using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// Admin-only queue totals. This deliberately does not return queue rows or source PKs; users work
/// their own visible <see cref="ActionQueueItemDto"/> lists, while this is the bounded operational view.
/// </summary>
public sealed class ActionQueueDashboardDto
{
	/// <summary>
	/// One row per active queue in the dashboard's requested set.
	/// </summary>
	public List<ActionQueueDashboardRowDto> Queues { get; set; } = [];
}


/// <summary>
/// Admin dashboard totals for one queue. Waiting/held/snoozed are item state;
/// finished counts come from action history so assigned and random queues are comparable for the same day.
/// </summary>
public sealed class ActionQueueDashboardRowDto
{
	/// <summary>
	/// Catalog id for drill-down and client join; no source row is exposed.
	/// </summary>
	public int QueueId { get; set; }


	/// <summary>
	/// Queue name, so an operator can tell two queues on one screen apart.
	/// </summary>
	public string Name { get; set; } = string.Empty;


	/// <summary>
	/// How the queue hands work out.
	/// </summary>
	public ActionQueueDistributionModeEnum DistributionMode { get; set; }


	/// <summary>
	/// Available items counted by the same predicate as the member claim pool.
	/// </summary>
	public int Waiting { get; set; }


	/// <summary>
	/// Current holds. This is item state, not a summary of <c>ActionQueueHistory</c>.
	/// </summary>
	public int Held { get; set; }


	/// <summary>
	/// Snoozed items still inside the window.
	/// </summary>
	public int Snoozed { get; set; }


	/// <summary>
	/// Finished effects in the requested date range.
	/// </summary>
	public int Finished { get; set; }


	/// <summary>
	/// Finished counts per user. Usernames are selected by finisher id
	/// so a renamed user keeps the whole historical run on one row.
	/// </summary>
	public List<ActionQueueUserCountDto> FinishedByUser { get; set; } = [];


	/// <summary>
	/// Finished effects broken down by recorded Outcome.
	/// </summary>
	public List<ActionQueueOutcomeCountDto> Outcomes { get; set; } = [];


	/// <summary>
	/// Per-queue summary/evaluation failure. Zero totals stay alongside this, so a bad query or window cannot
	/// make another queue's count look zero instead of unavailable.
	/// </summary>
	public string? Error { get; set; }
}


/// <summary>
/// Finished count for one user in a queue.
/// </summary>
public sealed class ActionQueueUserCountDto
{
	/// <summary>
	/// For admin drill-down; not a contact action target.
	/// </summary>
	public int UserId { get; set; }


	/// <summary>
	/// Today's username for display. Missing users keep their count and render with an empty name.
	/// </summary>
	public string UserName { get; set; } = string.Empty;


	/// <summary>
	/// Finished historical actions, including repeated effects on the same current item.
	/// </summary>
	public int Count { get; set; }
}


/// <summary>
/// Finished count for one Outcome string in a queue.
/// </summary>
public sealed class ActionQueueOutcomeCountDto
{
	/// <summary>
	/// Snapshot of the operator's choice, even if the outcome row is later renamed or deleted.
	/// </summary>
	public string Outcome { get; set; } = string.Empty;


	/// <summary>
	/// Matching finished effects.
	/// </summary>
	public int Count { get; set; }
}
