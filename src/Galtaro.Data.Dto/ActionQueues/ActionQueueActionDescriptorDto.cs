using System.Collections.Generic;

namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// What one installed <c>IActionQueueAction</c> contributes — the <c>GET /admin/action-queues/actions</c> row,
/// fed by whichever assembly is loaded, so a third-party action surfaces with no further registration.
/// </summary>
public sealed class ActionQueueActionDescriptorDto
{
	/// <summary>
	/// The action's key — what configured actions reference, and what <c>Invoke</c> dispatches on.
	/// </summary>
	public string Key { get; set; } = string.Empty;


	/// <summary>
	/// Display label, shown by the configuration UI.
	/// </summary>
	public string Label { get; set; } = string.Empty;


	/// <summary>
	/// What the action does, for the configuration UI.
	/// </summary>
	public string Description { get; set; } = string.Empty;


	/// <summary>
	/// The item types this action can be configured against.
	/// </summary>
	public List<ActionQueueItemTypeEnum> ItemTypes { get; set; } = [];


	/// <summary>
	/// Suggested button glyph for this action's configured instances — what the in-process vocabulary
	/// provides for <see cref="ActionQueueActionSummaryDto.Glyph"/>. Null when the action suggests none.
	/// </summary>
	public string? Glyph { get; set; }


	/// <summary>
	/// The default queue outcome when a step doesn't enumerate any. The UI
	/// uses this to show a hint about what a button with no outcome will do.
	/// </summary>
	public ActionQueueEffectEnum DefaultEffect { get; set; }


	/// <summary>
	/// True for actions that present <c>IActionOutcome</c>s — the UI shows their outcome picker.
	/// </summary>
	public bool SupportsOutcomes { get; set; }


	/// <summary>
	/// True for actions that collect a note.
	/// </summary>
	public bool SupportsNote { get; set; }


	/// <summary>
	/// Configuration UIs use this to label the note field rather than hardcoding "Note". Null for actions that do not collect text.
	/// </summary>
	public string? NotePrompt { get; set; }


	/// <summary>
	/// Configuration UIs name the client-side consequence of the action.
	/// </summary>
	public ActionQueueClientBehaviorEnum ClientBehavior { get; set; }


	/// <summary>
	/// Configuration UIs show the message-template picker only for actions that claim this.
	/// </summary>
	public bool SupportsTemplate { get; set; }
}
