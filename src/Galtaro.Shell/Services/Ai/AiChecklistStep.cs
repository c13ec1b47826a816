namespace Galtaro.Shell.Services.Ai;

/// <summary>
/// One line of the agent's progress checklist.
/// <para>
/// Plain data rather than a view model because the panel that shows these binds them
/// one-way and never writes back -- and because <see cref="Glyph"/> and
/// <see cref="Emphasis"/> are a pure function of the two inputs, so they can be pinned by
/// tests without standing up a chat.
/// </para>
/// </summary>
public sealed class AiChecklistStep
{
    /// <summary>
    /// Status is kept verbatim; any value other than done or current, including null or a mis-cased
    /// string, gets the pending glyph and emphasis.
    /// </summary>
    public AiChecklistStep(string text, string status)
    {
        Text = text;
        Status = status;
    }

    /// <summary>The step's description -- what to do, in the words the tool saved.</summary>
    public string Text { get; }

    /// <summary><c>pending</c>, <c>current</c> or <c>done</c>.</summary>
    public string Status { get; }

    /// <summary>The Fluent icon shown before the text.</summary>
    public string Glyph => Status switch
    {
        "done" => "\uE73E",    // CheckMark -- the step has been handled
        "current" => "\uE91F", // Pointer -- the one being worked on now
        _ => "\uEA3A",         // Circle -- still ahead
    };

    /// <summary>
    /// How strongly the step reads. Only one step is current at a time, so it carries the
    /// attention; finished and upcoming steps step back a little rather than competing for it.
    /// </summary>
    public double Emphasis => Status switch
    {
        "current" => 1,
        "done" => 0.7,
        _ => 0.55,
    };
}
