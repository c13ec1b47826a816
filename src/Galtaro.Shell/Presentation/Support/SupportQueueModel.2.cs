/*
 * Exposes a support ticket list loaded from the support service, a selected ticket id that starts
 * at null, and a busy flag that Refresh holds while it optionally reloads the list.
 */
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Config;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;

[ReactiveBindable]
public partial class SupportQueueModel(ISupportService support, IHubService hub)
{
  ISupportService _support = support;

  public IFeed<bool> IsBusy => State.Value(this, () => false);

  public IState<int?> SelectedTicketId => State.Value(this, () => (int?)null);

  public IListFeed<SupportTicketDto> Tickets => ListFeed.Async(async ct =>
    (await _support.QueryQueueAsync(null, ct)).AsList());

  public bool IsAgent => _support.Scope is AgentPortalScope;

  public async ValueTask Refresh(bool reloadTickets)
  {
    using IDisposable _ = IsBusy.ToggleBusy();
    // The disposable from ToggleBusy is held until Refresh returns, so it spans this awaited
    // reload; when reloadTickets is false, nothing is reloaded.
    if (reloadTickets) await Tickets.UpdateAsync();
  }

  public async ValueTask SelectTicket(int? ticketId)
  {
    await SelectedTicketId.SetAsync(ticketId);
  }
}
