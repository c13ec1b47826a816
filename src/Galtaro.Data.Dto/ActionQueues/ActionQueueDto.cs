using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// A queue's full configuration — what the interpreter layer reads to select and order items.
/// </summary>
public class ActionQueueDto
{
	/// <summary>
	/// The queue's id.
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
	/// The query that supplies the queue's items.
	/// </summary>
	public string QueryKey { get; set; } = string.Empty;


	/// <summary>
	/// The query column holding the item's key.
	/// </summary>
	public string? KeyColumn { get; set; }


	/// <summary>
	/// The query column that heads an item's row.
	/// </summary>
	public string? TitleColumn { get; set; }


	/// <summary>
	/// The query column that qualifies the title.
	/// </summary>
	public string? SubtitleColumn { get; set; }


	/// <summary>
	/// How the queue hands work out.
	/// </summary>
	public ActionQueueDistributionModeEnum DistributionMode { get; set; } = ActionQueueDistributionModeEnum.AssignedList;


	/// <summary>
	/// The capability the queue depends on, if any.
	/// </summary>
	public int? CapabilityId { get; set; }


	/// <summary>
	/// Whether reaching this queue's prompt sends a toast.
	/// </summary>
	public bool NotifyToast { get; set; }


	/// <summary>
	/// Whether reaching this queue's prompt sends a push.
	/// </summary>
	public bool NotifyPush { get; set; }


	/// <summary>
	/// Position of the queue in lists.
	/// </summary>
	public int SortOrder { get; set; }


	/// <summary>
	/// False for queues that are switched off.
	/// </summary>
	public bool IsActive { get; set; } = true;


	/// <summary>
	/// The queue's configured buttons.
	/// </summary>
	public List<ActionQueueActionDto> Actions { get; set; } = [];


	/// <summary>
	/// Who the queue is for.
	/// </summary>
	public List<ActionQueueSubscriptionDto> Subscriptions { get; set; } = [];
}


/// <summary>
/// One configured button on a queue.
/// </summary>
public class ActionQueueActionDto
{
	/// <summary>
	/// The button's id.
	/// </summary>
	public int Id { get; set; }


	/// <summary>
	/// The installed action this button runs.
	/// </summary>
	public string ActionKey { get; set; } = string.Empty;


	/// <summary>
	/// Button caption.
	/// </summary>
	public string? Label { get; set; }


	/// <summary>
	/// Position of the button among the queue's buttons.
	/// </summary>
	public int SortOrder { get; set; }


	/// <summary>
	/// True when running the button is recorded in history.
	/// </summary>
	public bool WritesHistory { get; set; }


	/// <summary>
	/// The message template the button sends, if any.
	/// </summary>
	public int? MessageTemplateId { get; set; }


	/// <summary>
	/// The button's defined outcomes.
	/// </summary>
	public List<ActionQueueOutcomeDto> Outcomes { get; set; } = [];


	/// <summary>
	/// The action's own settings, by name (a send-text action: the templates that count as each outcome).
	/// </summary>
	public Dictionary<string, string> Parameters { get; set; } = new();
}


/// <summary>
/// One outcome an operator may pick for a button.
/// </summary>
public class ActionQueueOutcomeDto
{
	/// <summary>
	/// The outcome's id.
	/// </summary>
	public int Id { get; set; }


	/// <summary>
	/// The outcome's name.
	/// </summary>
	public string Name { get; set; } = string.Empty;


	/// <summary>
	/// What the outcome does to the item in the queue.
	/// </summary>
	public ActionQueueEffectEnum Effect { get; set; }


	/// <summary>
	/// How long the item is snoozed for, where the outcome snoozes it.
	/// </summary>
	public int? SnoozeMinutes { get; set; }


	/// <summary>
	/// Position of the outcome among the button's outcomes.
	/// </summary>
	public int SortOrder { get; set; }


	/// <summary>
	/// The fulfillment status the outcome sets, if any.
	/// </summary>
	public int? FulfillmentStatusId { get; set; }


	/// <summary>
	/// True when the outcome counts as an attempt to contact the subject.
	/// </summary>
	public bool CountsAsContactAttempt { get; set; }


	/// <summary>
	/// The cancel reason passed to the provider, if any.
	/// </summary>
	public string? ProviderCancelReason { get; set; }
}


/// <summary>
/// One user or role a queue is for, with the parameters its items are drawn with.
/// </summary>
public class ActionQueueSubscriptionDto
{
	/// <summary>
	/// The subscription's id.
	/// </summary>
	public int Id { get; set; }


	/// <summary>
	/// The subscribed user, if the subscription is for a user.
	/// </summary>
	public int? UserId { get; set; }


	/// <summary>
	/// The subscribed role, if the subscription is for a role.
	/// </summary>
	public int? RoleId { get; set; }


	/// <summary>
	/// The subscriber's name, for display.
	/// </summary>
	public string? SubscriberName { get; set; }


	/// <summary>
	/// Query parameter values for this subscriber, by parameter name.
	/// </summary>
	public Dictionary<string, string> Parameters { get; set; } = new();
}
