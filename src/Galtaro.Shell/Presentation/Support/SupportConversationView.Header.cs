using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Presentation.Support;

// The header refresh SupportChatWindowView and SupportChannelView call when their ticket changes while it is shown.
public sealed partial class SupportConversationView
{
    /// <summary>
    /// Shows the updated ticket's subject, status and agent actions; unlike ShowTicket it keeps the
    /// attach target, since the same ticket stays open.
    /// </summary>
    public void RefreshHeader(SupportTicketDto ticket)
    {
        this._currentTicket = ticket;
        this.TicketSubjectText.Text = ticket.Subject;
        this.TicketStatusText.Text = $"({ticket.Status})";
        this.UpdateAgentActions(ticket);
    }
}
