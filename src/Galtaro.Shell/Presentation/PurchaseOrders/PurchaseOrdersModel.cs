/*
 * Shows a paged, filterable list of purchase orders for the current vendor, built on Uno reactive
 * states and feeds. The rows feed combines the current entity, page, page size, filter and a
 * refresh counter. When a vendor is set, any change to these re-queries the tenant client, which
 * writes the total count and grand total into side states and toggles the busy flag. Constructor
 * subscriptions send the page back to 1 when the vendor or filter changes. The actions below only
 * change states, and the feed recomputes from them.
 */
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

[ReactiveBindable]
public partial record PurchaseOrdersModel : IAsyncDisposable
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    public PurchaseOrdersModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;

        // a new vendor context starts over on the first page with nothing selected
        _entityContext.CurrentEntity.ForEach(async (_, ct) =>
        {
            await CurrentPage.SetAsync(1u, ct);
            // The old selection belongs to the previous vendor's rows, so it is cleared.
            await SelectedItem.UpdateAsync(_ => null, ct);
        });

        // any filter change starts over on the first page
        Filter.ForEach(async (_, ct) =>
        {
            await CurrentPage.SetAsync(1u, ct);
        });
    }

    // ---------- UI state ----------

    public IState<bool> IsBusy => State<bool>.Value(this, () => false);

    public IState<bool> IsPaneOpen => State<bool>.Value(this, () => true);

    public IState<PurchaseOrderListRow?> SelectedItem => State<PurchaseOrderListRow?>.Value(this, () => null);

    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1u);

    public IState<uint> PageSize => State<uint>.Value(this, () => 50u);

    public IState<uint> TotalCount => State<uint>.Value(this, () => 0u);

    private IState<decimal> GrandTotalState => State<decimal>.Value(this, () => 0m);

    /// <summary>
    /// Uses the current culture's currency format, so 1234.5 shows as "$1,234.50" under en-US.
    /// </summary>
    public IFeed<string> GrandTotalDisplay => GrandTotalState.Select(v => v.ToString("C"));

    // ---------- Filter ----------
    public IState<PurchaseOrderListFilter> Filter =>
        State<PurchaseOrderListFilter>.Value(this, () => PurchaseOrderListFilter.None);

    // incremented by RefreshAsync to drive the rows feed without reading the rows state
    private IState<int> RefreshTick => State<int>.Value(this, () => 0);

    // ---------- Rows feed ----------
    public IFeed<ImmutableList<PurchaseOrderListRow>> PurchaseOrders => Feed
        .Combine(_entityContext.CurrentEntity, CurrentPage, PageSize, Filter, RefreshTick)
        .SelectAsync(async (t, ct) =>
        {
            // The refresh tick's value is discarded; only its change matters, because that change
            // re-runs this selector.
            var (entity, page, pageSize, filter, _) = t;
            // A missing entity maps to id 0, which the next check treats as having no vendor
            // context.
            var vendorId = entity?.Id ?? 0;

            // nothing to show without a vendor context
            if (vendorId == 0 || pageSize == 0)
            {
                await TotalCount.SetAsync(0u, ct);
                await GrandTotalState.SetAsync(0m, ct);
                return [];
            }

            // Page 0 is requested as page 1 but is not written back to CurrentPage.
            if (page == 0) page = 1;

            await IsBusy.SetAsync(true, ct);
            try
            {
                // The uint page and size are cast to int for the client call.
                var result = await _client.GaltaroTenant.PurchaseOrder.GetPurchaseOrdersForVendorAsync(
                    vendorId, (int)page, (int)pageSize,
                    filter.From, filter.To, filter.TypeId, filter.StatusId, filter.IncludeClosed);
                await TotalCount.SetAsync((uint)result.TotalCount, ct);
                await GrandTotalState.SetAsync(result.GrandTotal, ct);
                return result.Items.Select(dto => new PurchaseOrderListRow(dto)).ToImmutableList();
            }
            finally
            {
                // CancellationToken.None lets the flag be cleared even when ct has already been
                // cancelled.
                await IsBusy.SetAsync(false, CancellationToken.None);
            }
        });

    // Snapshot materialized into state so the view binds a stable Value.
    public IState<ImmutableList<PurchaseOrderListRow>> PurchaseOrdersState => State.FromFeed(this, PurchaseOrders);

    // ---------- Actions ----------

    /// <summary>Forces the PurchaseOrders feed to fire so it re-reads server state.</summary>
    public async ValueTask RefreshAsync()
    {
        // Bumping the counter changes one input of the combined feed, which triggers a fresh
        // server read with the same page and filter.
        await RefreshTick.UpdateAsync(t => t + 1);
    }

    public async ValueTask SelectAsync(PurchaseOrderListRow item)
    {
        await SelectedItem.UpdateAsync(_ => item);
    }

    /// <summary>
    /// Resetting the filter also fires the constructor's Filter subscription, which returns the
    /// list to page 1.
    /// </summary>
    public async ValueTask ClearFiltersAsync() => await Filter.UpdateAsync(_ => PurchaseOrderListFilter.None);

    // ---------- Display helpers for the view ----------
    public IFeed<string?> StatusChip => Filter.Select(f => f.StatusChipText);
    public IFeed<string?> TypeChip => Filter.Select(f => f.TypeChipText);
    public IFeed<string?> DateChip => Filter.Select(f => f.DateChipText);
}
