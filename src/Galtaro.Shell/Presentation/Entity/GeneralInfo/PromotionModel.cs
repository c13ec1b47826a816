/*
 * Holds the current entity's customer promotions and serves them one page at a time, with the
 * page, page size and total count kept as reactive states. When the entity service's general info
 * emits, PromotionsSeeder copies its promotions into the list and the constructor's subscription
 * resets the page to 1. PagedCustomerPromotions recomputes whenever the list, page or size
 * changes, and writes the total count as it goes. Upsert and delete call the tenant API, patch the
 * local list by Id, and then ask the entity service to refresh general info.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[ReactiveBindable]
public partial record PromotionModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly ICacheService _cacheService;

    public PromotionModel(IGaltaroClient client, ICurrentEntityService entityContext, ICacheService cacheService)
    {
        _client = client;
        _entityContext = entityContext;
        _cacheService = cacheService;

        _customerPromotions = State<IReadOnlyList<CustomerPromotionDto>>.Empty(this);

        _currentPage = State<uint>.Value(this, () => 1u);

        _pageSize = State<uint>.Value(this, () => 10u);

        _totalCount = State<uint>.Value(this, () => 0u);

        // Every general info emission sends the view back to page 1, so a new entity's shorter
        // list is not shown from a page past its end.
        _entityContext.GeneralInfo.ForEach(async (_, ct) =>
        {
            await _currentPage.SetAsync(1u, ct);
        });
    }

    public IState<bool> IsBusy => State<bool>.Value(this, () => true);

    public IState<CurrentEntityDto> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<EntityGeneralInfoDto> GeneralInfo => _entityContext.GeneralInfo;

    public IFeed<IReadOnlyList<CustomerPromotionDto>> CustomerPromotions => _customerPromotions.Select(p => p);

    private readonly IState<IReadOnlyList<CustomerPromotionDto>> _customerPromotions;

    private readonly IState<uint> _currentPage;
    public IState<uint> CurrentPage => _currentPage;

    private readonly IState<uint> _pageSize;
    public IState<uint> PageSize => _pageSize;

    private readonly IState<uint> _totalCount;
    public IFeed<uint> TotalCount => _totalCount;

    public IFeed<IReadOnlyList<CustomerPromotionDto>> PagedCustomerPromotions =>
        _customerPromotions
            .Combine(_currentPage, _pageSize)
            .SelectAsync<(IReadOnlyList<CustomerPromotionDto> Promotions, uint Page, uint PageSize), IReadOnlyList<CustomerPromotionDto>>(
                async (t, ct) =>
            {
                var (promotions, page, pageSize) = t;

                // Update the total count as a side effect
                var totalItems = promotions?.Count ?? 0;
                // The total is written before the empty check, so a null or empty list reports 0
                // and the pager still updates.
                await _totalCount.SetAsync((uint)totalItems, ct);

                if (promotions == null || !promotions.Any())
                {
                    return [];
                }

                // A zero size or page falls back to 10 and 1. For example, page 3 with size 10
                // gives skip 20 and items 21 to 30, while a page beyond the end yields an empty
                // list.
                if (pageSize == 0) pageSize = 10;
                if (page == 0) page = 1;

                var skip = ((int)page - 1) * (int)pageSize;

                return
                    promotions
                        .Skip(skip)
                        .Take((int)pageSize)
                        .ToList();
            });

    public IFeed<bool> PromotionsSeeder =>
        _entityContext.GeneralInfo
            .SelectAsync(async (g, ct) =>
            {
                await IsBusy.SetAsync(false, ct);

                // Null general info seeds an empty list, so promotions from an earlier entity are
                // not kept.
                await _customerPromotions.UpdateAsync(_ => g?.PromotionDtos ?? new List<CustomerPromotionDto>().AsReadOnly());

                return true;
            });

    public async ValueTask UpsertPromotionAsync(CustomerPromotionDto promotion, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true);

        try
        {
            var updated = await _client.GaltaroTenant.Entity.UpsertPromotionAsync(promotion);

            if (updated is not null)
            {
                var current = await _customerPromotions ?? [];
                var mutable = current.ToList();
                // A returned promotion whose Id is already in the list replaces that entry at the
                // same position, and any other is appended to the end.
                var idx = mutable.FindIndex(p => p.Id == updated.Id);
                if (idx >= 0) mutable[idx] = updated;
                else mutable.Add(updated);
                await _customerPromotions.UpdateAsync(_ => mutable.AsReadOnly());
                await CustomerPromotions;
                await _entityContext.RefreshGeneralInfoAsync(updated.EntityId, ct);
            }
        }
        finally
        {
            // Busy is cleared in finally, so a failing API call does not leave it set to true.
            await IsBusy.SetAsync(false);
        }
    }

    public async ValueTask DeletePromotionAsync(int id, CancellationToken ct = default)
    {
        // The local list is only changed after the API call returns, so a thrown error leaves it
        // untouched. An Id that is not in the list leaves it as it was.
        await _client.GaltaroTenant.Entity.DeletePromotionAsync(id);

        var current = await _customerPromotions ?? [];
        var mutable = current.ToList();
        var idx = mutable.FindIndex(p => p.Id == id);
        if (idx >= 0) mutable.RemoveAt(idx);
        await _customerPromotions.UpdateAsync(_ => mutable.AsReadOnly());
        // The refresh uses the current entity's Id, or 0 when there is no current entity.
        await _entityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
    }
}
