using System;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// `.../invoke` body — runs one of a queue's buttons on an item.
/// </summary>
public sealed class ActionQueueInvokeRequestDto
{
	/// <summary>
	/// The button to run.
	/// </summary>
	public string ActionKey { get; set; } = string.Empty;


	/// <summary>
	/// The outcome the operator picked, if any.
	/// </summary>
	public int? OutcomeId { get; set; }


	/// <summary>
	/// Note text, for actions that collect one.
	/// </summary>
	public string? Note { get; set; }


	/// <summary>
	/// Until when to snooze the item, where the operator chose a time.
	/// </summary>
	public DateTime? SnoozeUntil { get; set; }
}


/// <summary>
/// What running a button did to the item.
/// </summary>
public sealed class ActionQueueInvokeResultDto
{
	/// <summary>
	/// The effect applied to the item.
	/// </summary>
	public ActionQueueEffectEnum Effect { get; set; }


	/// <summary>
	/// The item's status afterwards.
	/// </summary>
	public ActionQueueItemStatusEnum Status { get; set; }


	/// <summary>
	/// Until when the item is snoozed, if it was snoozed.
	/// </summary>
	public DateTime? SnoozeUntil { get; set; }


	/// <summary>
	/// The outcome recorded, if any.
	/// </summary>
	public string? Outcome { get; set; }
}
