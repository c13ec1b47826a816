using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Services.Support;

/// <summary>
/// Desktop Support chat windows.
/// </summary>
public interface ISupportChatWindows
{
    /// <summary>
    /// Check before opening a chat window on this platform.
    /// </summary>
    bool IsSupported { get; }
    /// <summary>Opens the chat window for a ticket.</summary>
    Task OpenAsync(int ticketId, bool agentContext, bool activate = true);
    /// <summary>
    /// Routes a ticket activity to the chat windows.
    /// </summary>
    Task HandleActivityAsync(SupportTicketActivityDto activity);
}
