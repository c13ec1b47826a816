/*
 * Keeps a locally paged list of customer event plans for the current entity, using Uno reactive
 * states and feeds. When the entity's general info changes, the page resets to 1, and the seeder
 * feed copies that info's event plans into the list state and clears the busy flag. The paged feed
 * recombines the list with page and page size, publishes the total count, and returns one slice.
 * Upsert and delete call the server first, then patch the local list by Id so the paged feed
 * recomputes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record EventPlanModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly Galtaro.Shell.Services.Caching.ICacheService _cacheService;
    private readonly IState<IReadOnlyList<CustomerEventPlanDto>> _customerEventPlans;
    private readonly IState<uint> _currentPage;
    private readonly IState<uint> _pageSize;
    private readonly IState<uint> _totalCount;
    public EventPlanModel(
        IGaltaroClient client,
        ICurrentEntityService entityContext,
        Galtaro.Shell.Services.Caching.ICacheService cacheService
    )
    {
        _client = client;
        _entityContext = entityContext;
        _cacheService = cacheService;

        // Starts empty and is filled by EventPlansSeeder from the general info.
        _customerEventPlans = State<IReadOnlyList<CustomerEventPlanDto>>.Empty(this);
        _currentPage = State<uint>.Value(this, () => 1);
        _pageSize = State<uint>.Value(this, () => 10);
        _totalCount = State<uint>.Value(this, () => 0);

        // Each new general info resets the page to 1, so a page number from the previous entity
        // can't point past the new list.
        _entityContext.GeneralInfo.ForEach(async (_, ct) =>
        {
            await _currentPage.SetAsync(1u, ct);
        });
    }

    public IState<bool> IsBusy => State.Value(this, () => true);

    public IState<CurrentEntityDto?> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<EntityGeneralInfoDto?> GeneralInfo => _entityContext.GeneralInfo;

    public IFeed<IReadOnlyList<CustomerEventPlanDto>> CustomerEventPlans => _customerEventPlans.Select(p => p);

    public IState<uint> CurrentPage => _currentPage;

    public IState<uint> PageSize => _pageSize;

    public IFeed<uint> TotalCount => _totalCount;

    public IFeed<IReadOnlyList<CustomerEventPlanDto>> PagedCustomerEventPlans =>
        _customerEventPlans.Combine(_currentPage, _pageSize)
            .SelectAsync(async (t, ct) =>
            {
                var (eventPlans, page, pageSize) = t;

                var total = (uint)(eventPlans?.Count ?? 0);
                // The total is published before slicing so the pager sees the full count, and an
                // empty or null list sets it to 0.
                await _totalCount.SetAsync(total, ct);

                if (eventPlans is null || eventPlans.Count == 0)
                    return (IReadOnlyList<CustomerEventPlanDto>)Array.Empty<CustomerEventPlanDto>();

                // Zero guards: with page 0 the uint expression page - 1 would wrap to a huge skip,
                // and pageSize 0 would take nothing. Example: page 3, size 10 gives skip 20,
                // returning items 21 to 30.
                if (pageSize == 0) pageSize = 10;
                if (page == 0) page = 1;

                var skip = (int)((page - 1) * pageSize);
                return eventPlans.Skip(skip).Take((int)pageSize).ToList();
            });

    /// <summary>
    /// Creates a feed that prepares EventPlan state when general info changes.
    /// Returns true when state has been prepared/seeded.
    /// </summary>
    public IFeed<bool> EventPlansSeeder =>
        _entityContext.GeneralInfo.SelectAsync(async (EntityGeneralInfoDto? g, CancellationToken ct) =>
        {
            await IsBusy.SetAsync(false, ct);
            // Null general info or no plans yields an empty list, which the paged feed turns into
            // an empty page and a total of 0.
            await _customerEventPlans.UpdateAsync(_ => g?.EventPlanDtos ?? new List<CustomerEventPlanDto>().AsReadOnly());
            return true;
        });

    /// <summary>
    /// Upsert a single CustomerEventPlan on the server and update local EventPlan state.
    /// </summary>
    public async ValueTask UpsertEventPlanAsync(CustomerEventPlanDto eventPlan,
        CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true, ct);

        try
        {
            // Save/Upsert
            // returns updated dto
            var updated = await _client.GaltaroTenant.Entity.UpsertCustomerEventPlanAsync(eventPlan);

            // A null server response leaves local state unchanged.
            if (updated is not null)
            {
                // start from the current list
                var current = await _customerEventPlans;
                var mutable = (current ?? Array.Empty<CustomerEventPlanDto>()).ToList();

                // update or add
                var idx = mutable.FindIndex(p => p.Id == updated.Id);
                // A matching Id is replaced in place, keeping its position; a new plan is
                // appended, so it lands on the last page.
                if (idx >= 0) mutable[idx] = updated;
                else mutable.Add(updated);

                // Apply confirmed server result into local state
                await _customerEventPlans.UpdateAsync(_ => mutable.AsReadOnly(), ct);
            }

            var currentCount = (await CustomerEventPlans)?.Count;
        }
        finally
        {
            // Runs even when the server call throws, so the busy flag is always cleared.
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Delete a CustomerEventPlan on the server and remove it from local EventPlan state.
    /// </summary>
    public async ValueTask DeleteEventPlanAsync(int id, CancellationToken ct = default)
    {
        // Call server delete
        await _client.GaltaroTenant.Entity.DeleteCustomerEventPlanAsync(id);
        // Local removal happens only after the server delete returns; if that call throws, the
        // list is untouched.
        var current = await _customerEventPlans;
        var mutable = (current ?? Array.Empty<CustomerEventPlanDto>()).ToList();
        var idx = mutable.FindIndex(p => p.Id == id);
        // An id not in the list leaves the contents unchanged, but the state is still rewritten.
        if (idx >= 0) mutable.RemoveAt(idx);
        await _customerEventPlans.UpdateAsync(_ => mutable.AsReadOnly());
    }
}
