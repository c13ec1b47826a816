using System.Collections.Immutable;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Services.Support;

/// <summary>
/// One ticket's thread as <see cref="SupportService"/> keeps it for a chat window, apart from the
/// selected ticket the support screens show. <see cref="Changed"/> fires after each reload, on the
/// thread that reloaded it.
/// </summary>
public sealed class SupportConversation
{
    private ImmutableList<SupportTicketMessageDto> _messages = ImmutableList<SupportTicketMessageDto>.Empty;

    internal SupportConversation(int ticketId)
    {
        TicketId = ticketId;
    }

    public event EventHandler? Changed;

    public int TicketId { get; }

    public ImmutableList<SupportTicketMessageDto> Messages => Volatile.Read(ref _messages);

    internal void SetMessages(ImmutableList<SupportTicketMessageDto> messages)
    {
        Volatile.Write(ref _messages, messages);
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
