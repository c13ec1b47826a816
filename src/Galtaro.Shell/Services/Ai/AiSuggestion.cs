namespace Galtaro.Shell.Services.Ai;

/// <summary>
/// One of the clickable conversation starters shown above the composer.
/// <para>
/// <see cref="Text"/> is the label on the button; <see cref="Action"/> is what clicking it
/// means. Kept as plain data so the suggestions can be built and tested without the chat.
/// </para>
/// </summary>
public sealed record AiSuggestion(string Text, string Action, string Message = null)
{
    /// <summary>The agent asks the user a question and waits -- the next message is the answer.</summary>
    public const string Reply = "reply";

    /// <summary>The walkthrough continues in a direction the agent got wrong -- the click tells it to advance rather than rewind.</summary>
    public const string Next = "next";

    /// <summary>The agent is waiting on the user's OK to close the example it opened.</summary>
    public const string CloseExample = "close-example";

    /// <summary>The agent is between steps and waiting on the user's go-ahead for the next one.</summary>
    public const string New = "new";
}
