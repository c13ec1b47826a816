/*
 * Fixed strings that give the built-in assistant its name, tooltip, greeting and system-prompt
 * opening.
 */
namespace Galtaro.Data.Dto.Ai;

public static class AiAgentIdentity
{
    /// <summary>
    /// The other constants spell the name out literally rather than using this one, so a rename
    /// means editing each of them.
    /// </summary>
    public const string Name = "Xander";

    public const string AskTooltip = "Ask Xander";

    public const string Greeting = "Hi, I'm Xander. Ask me for help with a task and I'll walk you through it.";

    public const string SystemPromptIntro = "You are Xander, the assistant built into Galtaro CRM.";
}
