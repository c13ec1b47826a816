using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// One item in a user's visible queue list.
/// </summary>
public sealed class ActionQueueItemDto
{
	/// <summary>
	/// The queue the item belongs to.
	/// </summary>
	public int QueueId { get; set; }


	/// <summary>
	/// The item's key.
	/// </summary>
	public int SourceId { get; set; }


	/// <summary>
	/// The item's title.
	/// </summary>
	public string Title { get; set; } = string.Empty;


	/// <summary>
	/// The item's subtitle, if any.
	/// </summary>
	public string? Subtitle { get; set; }


	/// <summary>
	/// The item's output column values.
	/// </summary>
	public List<string> Values { get; set; } = [];


	/// <summary>
	/// Labelled details shown with the item.
	/// </summary>
	public List<ActionQueueFactDto> Facts { get; set; } = [];


	/// <summary>
	/// Where the item stands in the queue.
	/// </summary>
	public ActionQueueItemStatusEnum Status { get; set; }


	/// <summary>
	/// Who holds the item, if anyone.
	/// </summary>
	public int? ClaimedByUserId { get; set; }


	/// <summary>
	/// The holder's name, for display.
	/// </summary>
	public string? ClaimedByName { get; set; }


	/// <summary>
	/// When the item was claimed.
	/// </summary>
	public DateTime? ClaimedTime { get; set; }


	/// <summary>
	/// Until when the item is snoozed.
	/// </summary>
	public DateTime? SnoozeUntil { get; set; }


	/// <summary>
	/// The last outcome recorded on the item.
	/// </summary>
	public string? LastOutcome { get; set; }
}


/// <summary>
/// One labelled detail of a queue item.
/// </summary>
public sealed class ActionQueueFactDto
{
	/// <summary>
	/// Creates an empty fact.
	/// </summary>
	public ActionQueueFactDto()
	{
	}


	/// <summary>
	/// Creates a fact with the given label and value.
	/// </summary>
	public ActionQueueFactDto(string label, string value)
	{
		// Both values are assigned as given, so a null argument replaces the empty-string defaults
		// with null despite the non-nullable types. The parameterless constructor exists alongside
		// this one so serializers that need an empty instance can still create a fact and set its
		// properties afterwards. Callers building facts in code should pass non-null strings,
		// since clients render Label and Value directly beside each item.
		Label = label;
		Value = value;
	}


	/// <summary>
	/// The detail's caption.
	/// </summary>
	public string Label { get; set; } = string.Empty;


	/// <summary>
	/// The detail's value.
	/// </summary>
	public string Value { get; set; } = string.Empty;
}
