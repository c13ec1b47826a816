/*
 * Exposes support-queue state to a bound view model by forwarding the support service's busy flag,
 * selected ticket, agent flag and ticket feed. Selecting a ticket also keeps hub membership in
 * step: it leaves the previously selected ticket on the hub, stores the new selection, then joins
 * the new ticket.
 */
using Uno.Extensions.Reactive;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;

[global::Uno.Extensions.Reactive.Bindings.ModelAttribute(typeof(SupportQueueViewModel))]
[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
public partial record SupportQueueModel
{
    private readonly ISupportService _support;
    private readonly IHubService _hub;

    public SupportQueueModel(ISupportService support, IHubService hub)
    {
        _support = support;
        _hub = hub;
    }

    public IState<bool> IsBusy => _support.IsBusy;

    public IState<int?> SelectedTicketId => _support.SelectedTicketId;

    /// <summary>
    /// Wraps the service's ticket feed as a list state owned by this model.
    /// </summary>
    public IListState<Galtaro.Data.Dto.Support.SupportTicketDto> Tickets => ListState.FromFeed(this, ListFeed.AsListFeed(_support.QueueTickets));

    public bool IsAgent => _support.IsAgent;

    public ValueTask Refresh(bool includeInactive = false)
        => new(_support.RefreshQueueAsync(includeInactive));

    public async ValueTask SelectTicket(int? ticketId)
    {
        var previous = await _support.SelectedTicketId;

        // Leaving is skipped when nothing was selected or the same ticket is chosen again;
        // reselecting ticket 5 still rejoins it below.
        if (previous is { } && previous != ticketId)
        {
            await TryHubAsync(() => _hub.LeaveSupportTicketAsync(previous.Value));
        }

        await _support.SelectTicketAsync(ticketId);

        if (ticketId is { })
        {
            await TryHubAsync(() => _hub.JoinSupportTicketAsync(ticketId.Value));
        }
    }

    /// <summary>
    /// Any exception from the hub call is discarded, so a hub failure never stops the selection
    /// from changing.
    /// </summary>
    private static async ValueTask TryHubAsync(Func<Task> hubCall)
    {
        try
        {
            await hubCall();
        }
        catch
        {
        }
    }
}
