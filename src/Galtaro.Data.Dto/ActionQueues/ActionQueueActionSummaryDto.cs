using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// One of a queue's buttons, as an in-app client renders them, stripped of what only the
/// interpreter layer uses (role filter, selection order, the whole outcome definitions).
/// </summary>
public sealed class ActionQueueActionSummaryDto
{
	/// <summary>
	/// The action's key — dispatch key for `.../invoke`.
	/// </summary>
	public string ActionKey { get; set; } = string.Empty;


	/// <summary>
	/// The action's id.
	/// </summary>
	public int Id { get; set; }


	/// <summary>
	/// Button caption.
	/// </summary>
	public string Label { get; set; } = string.Empty;


	/// <summary>
	/// Button icon.
	/// </summary>
	public string? Glyph { get; set; }


	/// <summary>
	/// Returned when a step's rule enumerates no outcomes at all, baked into the payload so no client
	/// re-derives it.
	/// </summary>
	public ActionQueueEffectEnum DefaultEffect { get; set; }


	/// <summary>
	/// This action's defined outcomes, in order.
	/// </summary>
	public List<ActionQueueOutcomeDto> Outcomes { get; set; } = [];


	/// <summary>
	/// Requests note text.
	/// </summary>
	public bool SupportsNote { get; set; }


	/// <summary>
	/// Action type's prompt for that note field. Null for actions that request no note.
	/// </summary>
	public string? NotePrompt { get; set; }


	/// <summary>
	/// What the client does after this action succeeds.
	/// </summary>
	public ActionQueueClientBehaviorEnum ClientBehavior { get; set; }


	/// <summary>
	/// The message template the action sends, if any.
	/// </summary>
	public int? MessageTemplateId { get; set; }
}
