/*
 * Presentation model for a support screen. It exposes the support service's busy flag, selected
 * ticket id, tickets and broadcasts as reactive states, and holds the form fields for composing a
 * new ticket. Selecting a ticket moves the hub subscription from the old ticket to the new one.
 * Creating a ticket checks the form, opens the ticket through the service, clears the form and
 * joins the hub group of whatever ticket the service then reports as selected.
 */
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;

public partial record SupportChannelModel
{
    private readonly ISupportService _support;
    private readonly IHubService _hub;

    public SupportChannelModel(ISupportService support, IHubService hub)
    {
        _support = support;
        _hub = hub;
    }

    public IState<bool> IsBusy => _support.IsBusy;

    public IState<int?> SelectedTicketId => _support.SelectedTicketId;

    public IListState<SupportTicketDto> Tickets =>
        ListState.FromFeed(this, _support.MyTickets.AsListFeed());

    public IListState<BroadcastDto> Broadcasts =>
        ListState.FromFeed(this, _support.Broadcasts.AsListFeed());

    public IListState<SupportTargetCandidateDto> TopicAreas =>
        ListState.FromFeed(this, Feed.Async(async ct => await GetTopicAreasAsync()).AsListFeed());

    public IState<string> NewTicketSubject => State.Value(this, () => string.Empty);

    public IState<string> NewTicketBody => State.Value(this, () => string.Empty);

    public IState<int?> SelectedTopicAreaId => State<int?>.Value(this, () => null);

    public IState<bool> IsQuickMessage => State<bool>.Value(this, () => false);

    /// <summary>
    /// Asks the service for all target candidates with a null argument and keeps only those of kind
    /// Group.
    /// </summary>
    public async Task<ImmutableList<SupportTargetCandidateDto>> GetTopicAreasAsync()
    {
        var candidates = await _support.GetTargetCandidatesAsync(null);
        return candidates.Where(c => c.Kind == SupportTargetKindEnum.Group).ToImmutableList();
    }

    public ValueTask SetTopicArea(int? groupId) => SelectedTopicAreaId.SetAsync(groupId);

    public bool IsAgent => _support.IsAgent;

    public async ValueTask Refresh(CancellationToken ct = default)
    {
        // Broadcasts refresh only after tickets finish; if the first call throws, the second never
        // runs.
        await _support.RefreshMyTicketsAsync();
        await _support.RefreshBroadcastsAsync();
    }

    public ValueTask MarkBroadcastRead(int broadcastId) =>
        new(_support.MarkBroadcastReadAsync(broadcastId));

    /// <summary>
    /// Leaves the old hub group before the selection changes and joins the new one after it. From 5
    /// to 7: leave 5, select 7, join 7. Re-selecting 5 skips the leave but joins again. Selecting
    /// null leaves 5 and joins nothing.
    /// </summary>
    public async ValueTask SelectTicket(int? ticketId)
    {
        var previous = await _support.SelectedTicketId;
        if (previous is not null && previous != ticketId)
        {
            await TryHubAsync(() => _hub.LeaveSupportTicketAsync(previous.Value));
        }
        await _support.SelectTicketAsync(ticketId);
        if (ticketId is not null)
        {
            await TryHubAsync(() => _hub.JoinSupportTicketAsync(ticketId.Value));
        }
    }

    /// <summary>
    /// Swallows every exception from the hub call, so a failed leave or join never stops the
    /// selection change.
    /// </summary>
    private static async ValueTask TryHubAsync(Func<Task> hubCall)
    {
        try
        {
            await hubCall();
        }
        catch (Exception)
        {
            // A failed hub call is not fatal; the hub only delivers live updates.
        }
    }

    public async ValueTask CreateTicket()
    {
        var subject = (await NewTicketSubject.Value())?.Trim() ?? string.Empty;
        var body = (await NewTicketBody.Value())?.Trim() ?? string.Empty;
        var isQuickMessage = await IsQuickMessage.Value();
        // The body is always required; the subject is required only for a normal ticket. A quick
        // message with a blank subject and body "hi" goes through with an empty subject.
        if (string.IsNullOrWhiteSpace(body))
        {
            return;
        }
        if (!isQuickMessage && string.IsNullOrWhiteSpace(subject))
        {
            return;
        }

        var topicAreaId = await SelectedTopicAreaId.Value();
        await _support.OpenTicketAsync(
            new CreateSupportTicketDto
            {
                Subject = subject,
                Body = body,
                // A quick message ignores the topic-area picker.
                TargetAgentGroupId = isQuickMessage ? null : topicAreaId,
                IsDirect = isQuickMessage,
            }
        );

        // The form is cleared only after the ticket opens; if opening throws, the entered values
        // remain.
        await NewTicketSubject.UpdateAsync(_ => string.Empty);
        await NewTicketBody.UpdateAsync(_ => string.Empty);
        await SelectedTopicAreaId.SetAsync(null);
        await IsQuickMessage.SetAsync(false);
        // This join is not wrapped in TryHubAsync, so a hub failure here reaches the caller after
        // the ticket already exists.
        if (await _support.SelectedTicketId is { } openedId)
        {
            await _hub.JoinSupportTicketAsync(openedId);
        }
    }
}
