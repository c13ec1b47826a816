using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Sources;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;

public partial record SupportConversationModel
{
    private readonly ISupportService _support;

    public SupportConversationModel(ISupportService support)
    {
        _support = support;
    }

    public IState<bool> IsBusy => _support.IsBusy;

    public IState<int?> SelectedTicketId => _support.SelectedTicketId;

    public IListState<SupportTicketMessageDto> SelectedTicketMessages =>
        ListState.FromFeed(this, _support.SelectedTicketMessages.AsListFeed());

    public IState<string> ReplyText => State<string>.Value(this, () => string.Empty);

    /// <summary>
    /// Sheet 227 follow-up: Id of the message the client just sent via
    /// the Reply button. Set after each successful reply so that
    /// message becomes the attach target; null until a reply has been
    /// sent in this popup session.
    /// </summary>
    public IState<int?> LastSentMessageId => State<int?>.Value(this, () => null);

    public bool IsAgent => _support.IsAgent;

    public async ValueTask SendReply(int ticketId, string body)
    {
        // Non-positive ids and blank or whitespace-only bodies are dropped silently, so no service
        // call is made and the typed text is kept.
        if (ticketId <= 0 || string.IsNullOrWhiteSpace(body))
        {
            return;
        }
        var sent = await _support.SendMessageAsync(ticketId, body);
        // A null result leaves both the reply text and the previous attach target as they were, so
        // the user can retry without losing the draft.
        if (sent is not null)
        {
            await ReplyText.UpdateAsync(_ => string.Empty);
            // Capture the new message's id so the Attach button
            // becomes active for this popup session. Cleared when
            // the popup closes.
            await LastSentMessageId.SetAsync(sent.Id);
        }
    }

    /// <summary>
    /// Attach a picked image to the client's most recently sent
    /// message (received in response to <see cref="SendReply"/>).
    /// No-op when LastSentMessageId is null.
    /// </summary>
    public async ValueTask AttachToLastSent(string fileName, string contentType, byte[] content)
    {
        var messageId = await LastSentMessageId;
        if (messageId is null)
        {
            return;
        }
        await _support.AttachToMessageAsync(messageId.Value, fileName, contentType, content);
    }

    public async Task<ImmutableList<SupportTargetCandidateDto>> GetTopicAreasAsync()
    {
        var candidates = await _support.GetTargetCandidatesAsync(null);
        // Only Group candidates count as topic areas; all other kinds are dropped.
        return candidates.Where(c => c.Kind == SupportTargetKindEnum.Group).ToImmutableList();
    }

    public async ValueTask PromoteTicket(string subject, int? topicAreaGroupId)
    {
        // Unlike SendReply, the ticket comes from the service's current selection at call time,
        // not from a parameter.
        var ticketId = await _support.SelectedTicketId;
        if (ticketId is null || string.IsNullOrWhiteSpace(subject))
        {
            return;
        }
        // The subject is checked before trimming, so a padded but non-blank subject is sent
        // trimmed. A null group id is passed through as given.
        await _support.PromoteTicketAsync(ticketId.Value, new PromoteSupportTicketDto
        {
            Subject = subject.Trim(),
            TargetAgentGroupId = topicAreaGroupId,
        });
        // The reload runs only after the action completes; if the action throws, the list stays as
        // it was.
        await _support.ReloadSelectedMessagesAsync();
    }

    public async ValueTask Claim()
    {
        var ticketId = await _support.SelectedTicketId;
        if (ticketId is null)
        {
            return;
        }
        await _support.ClaimTicketAsync(ticketId.Value);
        await _support.ReloadSelectedMessagesAsync();
    }

    public async ValueTask Resolve()
    {
        var ticketId = await _support.SelectedTicketId;
        if (ticketId is null)
        {
            return;
        }
        await _support.ResolveTicketAsync(ticketId.Value);
        await _support.ReloadSelectedMessagesAsync();
    }

    public async ValueTask Close()
    {
        var ticketId = await _support.SelectedTicketId;
        if (ticketId is null)
        {
            return;
        }
        await _support.CloseTicketAsync(ticketId.Value);
        await _support.ReloadSelectedMessagesAsync();
    }

    /// <summary>
    /// Sheet 227 follow-up: clear the attach target when the popup
    /// closes so the next open doesn't carry over a stale id and let
    /// a click attach to the wrong thread.
    /// </summary>
    public ValueTask ResetAttachTarget() => LastSentMessageId.SetAsync(null);
}
