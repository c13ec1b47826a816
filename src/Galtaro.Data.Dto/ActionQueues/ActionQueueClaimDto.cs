using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// One row of the in-progress report — a live claimed item joined to its queue and claimant, with
/// a title so the report carries a name to look at.
/// </summary>
public sealed class ActionQueueClaimDto
{
	/// <summary>
	/// The queue the item belongs to.
	/// </summary>
	public int QueueId { get; set; }


	/// <summary>
	/// Queue name, so the report reads without a second lookup.
	/// </summary>
	public string QueueName { get; set; } = string.Empty;


	/// <summary>
	/// The item's key.
	/// </summary>
	public int SourceId { get; set; }


	/// <summary>
	/// The subject's title.
	/// </summary>
	public string Title { get; set; } = string.Empty;


	/// <summary>
	/// Who holds it.
	/// </summary>
	public int UserId { get; set; }


	/// <summary>
	/// Their `User.Username`.
	/// </summary>
	public string UserName { get; set; } = string.Empty;


	/// <summary>
	/// When the claim was made. A claim's age is the whole point of the report.
	/// </summary>
	public DateTime ClaimedTime { get; set; }
}


/// <summary>
/// Reassign request body — an admin hands a stuck claim to a named user.
/// </summary>
public sealed class ActionQueueReassignRequestDto
{
	/// <summary>
	/// Who should work it next.
	/// </summary>
	public int ToUserId { get; set; }
}
