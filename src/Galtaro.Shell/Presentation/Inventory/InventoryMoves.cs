using System;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Inventory;

namespace Galtaro.Shell.Presentation.Inventory;

// Filter snapshot — None means an open date range with posted moves hidden.
public sealed record InventoryMoveListFilter(DateOnly? From, DateOnly? To, bool IncludePosted)
{
    public static InventoryMoveListFilter None { get; } = new(null, null, IncludePosted: false);
}

[ReactiveBindable(true)]
public partial record InventoryMovesModel
{
    private readonly IGaltaroClient _client;

    // CurrentPage is 1-based; TotalCount stays 0 until the first response arrives.
    public IState<bool> IsBusy => State<bool>.Value(this, () => false);
    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1u);
    public IState<uint> PageSize => State<uint>.Value(this, () => 50u);
    public IState<uint> TotalCount => State<uint>.Value(this, () => 0u);
    public IState<InventoryMoveListFilter> Filter => State<InventoryMoveListFilter>.Value(this, () => InventoryMoveListFilter.None);

    /// <summary>
    /// Combined into the list feed only so that bumping it re-runs the fetch; its value is
    /// discarded when the tuple is unpacked.
    /// </summary>
    private IState<int> RefreshTick => State<int>.Value(this, () => 0);

    public InventoryMovesModel(IGaltaroClient client)
    {
        _client = client;

        // Filter changes reset to page 1; without this the list would keep the previously-paged offset
        // and silently return an empty result that looks like a filter bug.
        Filter.ForEach(async (_, ct) => await CurrentPage.SetAsync(1u, ct));
    }

    public IFeed<ImmutableList<InventoryMoveListItemDto>> InventoryMoves => Feed
        .Combine(
            CurrentPage,
            PageSize,
            Filter,
            RefreshTick)
        .SelectAsync(async (tuple, ct) =>
        {
            var (page, pageSize, filter, _) = tuple;
            // A page size of zero returns an empty list without calling the service, leaving
            // TotalCount and IsBusy at their last values.
            if (pageSize == 0)
            {
                return ImmutableList<InventoryMoveListItemDto>.Empty;
            }

            // Pages are 1-based, so page 0 is treated as the first page.
            if (page == 0)
            {
                page = 1;
            }

            await IsBusy.SetAsync(true, ct);
            try
            {
                var result = await _client.GaltaroTenant.InventoryMove.GetInventoryMovesAsync(
                    (int)page,
                    (int)pageSize,
                    filter.From,
                    filter.To,
                    filter.IncludePosted);

                // Set before the items are returned, so the total reflects the latest response.
                await TotalCount.SetAsync((uint)result.TotalCount, ct);
                return result.Items.ToImmutableList();
            }
            finally
            {
                // Runs even when the service call throws, so the busy flag is not left set after a
                // failed fetch.
                await IsBusy.SetAsync(false, CancellationToken.None);
            }
        });

    public IState<ImmutableList<InventoryMoveListItemDto>> InventoryMovesState => State.FromFeed(this, InventoryMoves);

    // Forces the list feed to re-fire without disturbing paging or filter state.
    public async ValueTask RefreshAsync()
    {
        await RefreshTick.UpdateAsync(static t => t + 1);
    }
}
