using System.Collections.Immutable;
using System.Linq;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Orders;

public partial record OrdersModel : IDisposable
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    // Tracks the previous event id so we can tell a real event switch apart
    // from the initial subscription. On a genuine switch the model clears the
    // selection so the right-hand pane returns to its place-holder instead of
    // showing stale order details.
    private int _lastSeenEntityId = -1;

    public OrdersModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;
        // The service keeps a reference to this model until Dispose removes the handler.
        _entityContext.CurrentEntityChanged += OnCurrentEntityChanged;
        // The record already open when the model is made is the last seen one, so the first switch away clears too.
        _ = Task.Run(async () => _lastSeenEntityId = (await _entityContext.CurrentEntity)?.Id ?? 0);

        // Any filter change starts again on the first page.
        Filter.ForEach(async (_, ct) =>
        {
            // Without this reset, a narrower filter could leave CurrentPage past the last page of
            // the new result set.
            await CurrentPage.SetAsync(1u, ct);
        });
    }

    // Resets the page marker and (on a real event switch) clears the selection.
    // Galtaro staff work the active event; an old reference is irrelevant after
    // a switch and clicking it would just produce a confusing "wrong event"
    // lookup.
    private void OnCurrentEntityChanged(object? sender, CurrentEntityDto entity)
    {
        // A null entity maps to 0, the same "no entity" value the Orders feed checks before
        // calling the API.
        var newEventId = entity?.Id ?? 0;
        // A notification before the open record's id is read only records the id (-1 is none yet).
        // After that, any change counts as a switch, including one to or from no entity (id 0).
        // For example, -1 to 7 is not a switch, 7 to 9 is, and 9 to 9 is not.
        var realSwitch = _lastSeenEntityId >= 0 && _lastSeenEntityId != newEventId;
        _lastSeenEntityId = newEventId;

        // The page is reset on every notification, even when the id has not changed. Neither write
        // is awaited, so the handler never blocks the service that raised the event.
        _ = CurrentPage.SetAsync(1u);

        if (realSwitch)
        {
            _ = SelectedOrderId.SetAsync(null);
        }
    }

    public void Dispose()
    {
        _entityContext.CurrentEntityChanged -= OnCurrentEntityChanged;
    }

    public IState<bool> IsBusy => State<bool>.Value(this, () => false);
    public IState<bool> IsPaneOpen => State<bool>.Value(this, () => true);

    /// <summary>
    ///     True while the shared <see cref="NavigationFlyoutControl" /> is
    ///     loading the order detail page into its modal pane after a row
    ///     click. The view shows a centered <c>ProgressRing</c> overlay over
    ///     the right-hand region while this is true and clears it once
    ///     <c>InitialModalPageLoaded</c> fires (via the existing
    ///     <c>navigation:close-modals</c> navigation map in
    ///     <c>OrdersPage.xaml</c>, which already covers all the panes the
    ///     detail page navigates into).
    /// </summary>
    public IState<bool> IsNavLoading => State<bool>.Value(this, () => false);

    /// <summary>
    ///     The id of the order currently shown in the right-hand master-detail
    ///     pane (and therefore the source for the Add/Edit/Delete commands).
    ///     Null when no row is selected, which disables those commands and
    ///     gives the view-model enough information to show the
    ///     place-holder.
    /// </summary>
    public IState<int?> SelectedOrderId => State<int?>.Value(this, () => null);

    public IState<int> ScopeEventId => State<int>.Value(this, () => 0);
    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1u);
    public IState<uint> PageSize => State<uint>.Value(this, () => 50u);
    public IState<uint> TotalCount => State<uint>.Value(this, () => 0u);

    /// <summary>
    ///     Sum of <see cref="OrderListRow.Total" /> across the full filtered
    ///     set (not just the visible <see cref="PageSize" /> page). For the
    ///     paged list it is computed server-side so the footer reflects the
    ///     same <c>filter</c> the paged list used; for an event scope it is
    ///     summed over the full event list.
    /// </summary>
    private IState<decimal> GrandTotalState => State<decimal>.Value(this, () => decimal.Zero);

    /// <summary>
    ///     Sum of <see cref="OrderListRow.Balance" /> across the full
    ///     filtered set. Companion to <see cref="GrandTotalDisplay" />.
    /// </summary>
    private IState<decimal> GrandBalanceState => State<decimal>.Value(this, () => decimal.Zero);

    /// <summary>
    ///     Display-only formatted form of <see cref="GrandTotalState" />,
    ///     bound to a footer <c>TextBlock</c>. Orders currency uses the
    ///     generic <c>C</c> format because the event/branch culture isn't
    ///     plumbed through this view-model.
    /// </summary>
    public IFeed<string> GrandTotalDisplay => GrandTotalState.Select(v => v.ToString("C"));

    /// <summary>Display-only formatted form of <see cref="GrandBalanceState"/>.</summary>
    public IFeed<string> GrandBalanceDisplay => GrandBalanceState.Select(v => v.ToString("C"));
    public IState<OrderListFilter> Filter => State<OrderListFilter>.Value(this, () => OrderListFilter.None);

    /// <summary>
    ///     Monotonic tick the view-model bumps to force the
    ///     <see cref="Orders" /> feed below to re-fetch with the current
    ///     parameters, independent of any user-driven input change. Surfaced
    ///     for callers that just performed a write (e.g. <see cref="DeleteOrderAsync" />)
    ///     and want the list refreshed without waiting for the next page /
    ///     filter / event change to re-evaluate the feed chain.
    /// </summary>
    private IState<int> RefreshTick => State<int>.Value(this, () => 0);

    public IFeed<ImmutableList<OrderListRow>> Orders =>
        Feed.Combine(_entityContext.CurrentEntity, ScopeEventId, CurrentPage, PageSize, Filter, RefreshTick)
            .SelectAsync(async (t, ct) =>
        {
            // The refresh tick's value is discarded. It sits in the tuple only so that bumping it
            // re-runs this projection. When ScopeEventId is positive, entity, page, size and
            // filter are all ignored and the whole event is loaded.
            var (entity, eventId, page, size, filter, _) = t;

            // An event in scope: load every order of that event and sum the
            // totals on the client.
            if (eventId > 0)
            {
                await IsBusy.SetAsync(true, ct);
                try
                {
                    var eventOrders = await _client
                        .GaltaroTenant
                        .Order
                        .GetOrdersForEventAsync(eventId);

                    // The event list is unpaged, so its item count is the total count.
                    await TotalCount.SetAsync((uint)eventOrders.Count, ct);
                    await GrandTotalState.SetAsync(eventOrders.Sum(o => o.Total), ct);
                    await GrandBalanceState.SetAsync(eventOrders.Sum(o => o.Balance), ct);

                    return eventOrders
                        .Select(dto => new OrderListRow(dto))
                        .ToImmutableList();
                }
                finally
                {
                    // Runs even when the API call throws, so the busy flag is always cleared.
                    await IsBusy.SetAsync(false, CancellationToken.None);
                }
            }

            var entityId = entity?.Id ?? 0;

            // No entity or no page size: clear the grid and kick off no API
            // round-trip.
            if (entityId == 0 || size == 0)
            {
                await TotalCount.SetAsync(0u, ct);

                return ImmutableList<OrderListRow>.Empty;
            }

            // A page of 0 is treated as page 1 for this request only; CurrentPage itself keeps its
            // value.
            if (page == 0)
            {
                page = 1u;
            }

            await IsBusy.SetAsync(true, ct);
            try
            {
                // GaltaroTenant is set as a side effect of the entity-selection
                // flow when it picked the tenant URL; the client throws if it
                // is still unset, by design.
                var data = await _client
                    .GaltaroTenant
                    .Order
                    .GetOrdersForEntityAsync(
                        entityId,
                        (int)page,
                        (int)size,
                        filter.From,
                        filter.To,
                        filter.TypeId,
                        filter.StatusId,
                        filter.Search);

                await TotalCount.SetAsync((uint)data.TotalCount, ct);
                await GrandTotalState.SetAsync(data.GrandTotal, ct);
                await GrandBalanceState.SetAsync(data.GrandBalance, ct);

                return data.Items
                    .Select(dto => new OrderListRow(dto))
                    .ToImmutableList();
            }
            finally
            {
                // Runs even when the API call throws, so the busy flag is always cleared.
                await IsBusy.SetAsync(false, CancellationToken.None);
            }
        });

    /// <summary>
    ///     Re-fetches the current page using the same parameters as the
    ///     last successful request. Used by the calling page after a
    ///     delete (or any other write) so the row count and grand totals
    ///     reflect the new state of the server.
    /// </summary>
    public async ValueTask RefreshAsync()
    {
        // Only the change matters, not the count itself; even if the int wraps, the new value
        // still differs and triggers a refetch.
        await RefreshTick.UpdateAsync(t => t + 1);
    }

    /// <summary>
    ///     Permanently deletes the order identified by
    ///     <paramref name="orderId"/> and, on success, re-fetches the
    ///     current page so the list, total count, and grand totals stay
    ///     in sync with the server.
    /// </summary>
    public async ValueTask<OrderDeleteResultDto> DeleteOrderAsync(int orderId, bool returnBatteries)
    {
        var result = await _client.GaltaroTenant.Order.DeleteOrderAsync(orderId, returnBatteries);
        // The property pattern also rejects a null result. A delete that failed or was refused
        // leaves the selection and list untouched and hands the result back as it is.
        if (result is { Deleted: true })
        {
            var selectedId = await SelectedOrderId;
            // The selection is cleared only when the deleted order is the one shown, and before
            // the refresh, so the pane never points at a removed row.
            if (selectedId == orderId)
            {
                await SelectedOrderId.SetAsync(null);
            }

            await RefreshAsync();
        }

        return result;
    }

    /// <summary>
    ///     Selects (or clears, when passed <c>null</c>) the order shown in the
    ///     right-hand master-detail pane. The view drives this off the
    ///     <c>CollectionView.SelectionChanged</c> event so the rest of the view
    ///     can react without subscribing to events directly. Comparing on the
    ///     numeric id avoids reloading the same row when the view rebinds.
    /// </summary>
    public async ValueTask SelectAsync(OrderListRow? item)
    {
        var currentSelectedId = await SelectedOrderId;
        var nextId = item?.Id;
        // If the id is unchanged, including when both ids are null, nothing is written and
        // subscribers to SelectedOrderId are not triggered again.
        if (currentSelectedId == nextId)
        {
            return;
        }

        await SelectedOrderId.SetAsync(nextId);
    }

    /// <summary>
    ///     Resets <see cref="Filter" /> to its empty default (no dates, type,
    ///     status, or search text). The view-model fires its own refetch on the
    ///     next change to <see cref="Filter" /> via the <see cref="Orders" />
    ///     feed, so no explicit reload is needed here.
    /// </summary>
    public async ValueTask ClearFiltersAsync()
    {
        // Changing Filter also triggers the ForEach set up in the constructor, which sends the
        // list back to page 1.
        await Filter.UpdateAsync(_ => OrderListFilter.None);
    }
}
