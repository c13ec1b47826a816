namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// One completed narrated step of an AI action replay, as the stream recorded it. <see cref="Tool"/>
/// is the operation template's stable key, which is what lets the replay walk the run step by step,
/// pausing on each step's own narration.
/// </summary>
public class AiStepReplayDto
{
    /// <summary>
    /// The id the model gave this call.
    /// </summary>
    public string ToolCallId { get; set; } = string.Empty;

    /// <summary>
    /// The operation template's stable key. Stored as the key rather than the operation's database id
    /// because a key survives the operation being re-synced and given a new row, which a numeric id
    /// would not.
    /// </summary>
    public string Tool { get; set; } = string.Empty;

    /// <summary>
    /// The control the step acted on. Empty when the step named no control.
    /// </summary>
    public string? ControlKey { get; set; }

    /// <summary>
    /// Id of the declared spot the step acted at, if any.
    /// </summary>
    public string? AnchorId { get; set; }

    /// <summary>
    /// The line the narrator played while it was speaking — what let the replay pause each step on
    /// what was said then. Empty when the step produced no line.
    /// </summary>
    public string? Text { get; set; }

    /// <summary>
    /// Name of the form the step ran on, for forms without a template key.
    /// </summary>
    public string? Form { get; set; }

    /// <summary>
    /// What the step acted on, when it acted on a record — so the replay can open that record the way
    /// the run opened it.
    /// </summary>
    public int? EntityId { get; set; }

    /// <summary>
    /// The staged load the step acted on, if it acted on one.
    /// </summary>
    public int? ImportBatchId { get; set; }

    /// <summary>
    /// Which step within that load, if it acted on one.
    /// </summary>
    public string? ImportStep { get; set; }
}
