/*
 * Keeps the current entity's contacts in a local state and presents them as pages for binding.
 * ContactsSeeder copies the contact list from the general-info feed into that state. PagedContacts
 * combines it with the page number and page size to cut one page, and records the total count as
 * it does so. Upsert and delete call the tenant API, patch the local list instead of reloading it,
 * and then ask the entity service to refresh general info. Each general-info emission sends paging
 * back to page 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Entities;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record ContactModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly ICacheService _cacheService;

    /// <summary>
    /// Full contact list that paging, upsert and delete all read and replace; it stays empty until
    /// ContactsSeeder writes to it.
    /// </summary>
    private readonly IState<IReadOnlyList<EntityContactDto>?> _contacts;
    private readonly IState<uint> _currentPage;
    private readonly IState<uint> _pageSize;
    private readonly IState<uint> _totalCount;

    public ContactModel(
        IGaltaroClient client,
        ICurrentEntityService entityContext,
        ICacheService cacheService)
    {
        _client = client;
        _entityContext = entityContext;
        _cacheService = cacheService;
        _contacts = State<IReadOnlyList<EntityContactDto>?>.Empty(this);

        _currentPage = State.Value(this, () => 1U);
        _pageSize = State.Value(this, () => 10U);
        _totalCount = State.Value(this, () => 0U);

        // Returns to page 1 when general info changes, so a shorter new list is not shown at an
        // out-of-range page.
        _entityContext.GeneralInfo.ForEach(async (_, ct) =>
        {
            await _currentPage.SetAsync(1U, ct);
        });
    }

    public IState<bool> IsBusy => State.Value(this, () => true);
    public IState<CurrentEntityDto?> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<EntityGeneralInfoDto?> GeneralInfo => _entityContext.GeneralInfo;

    public IFeed<IReadOnlyList<EntityContactDto>?> Contacts => _contacts.Select(p => p);

    public IState<uint> CurrentPage => _currentPage;
    public IState<uint> PageSize => _pageSize;

    public IFeed<uint> TotalCount => _totalCount;


    public IFeed<IReadOnlyList<EntityContactDto>> PagedContacts =>
        (_contacts, _currentPage, _pageSize)
            .Combine()
            .SelectAsync(async (t, ct) =>
            {
                var (contacts, page, pageSize) = t;

                // The total counts the whole list, not just the page; a null list counts as 0.
                uint total = (uint)(contacts?.Count ?? 0);

                await _totalCount.SetAsync(total, ct);

                if (contacts is null || contacts.Count == 0)
                {
                    return (IReadOnlyList<EntityContactDto>)Array.Empty<EntityContactDto>();
                }

                // Zero values fall back to size 10 and page 1, so the start offset and Take stay
                // meaningful.
                if (pageSize == 0U)
                {
                    pageSize = 10U;
                }

                if (page == 0U)
                {
                    page = 1U;
                }

                // Example: page 3 with size 10 gives start 20, so the page holds items 21 to 30; a
                // start past the end yields an empty page.
                int start = (int)((page - 1) * pageSize);

                return contacts
                    .Skip(start)
                    .Take((int)pageSize)
                    .ToList();
            });

    /// <summary>
    /// The list is copied only when this feed is evaluated; each emission replaces the whole list,
    /// and null contacts become an empty list.
    /// </summary>
    public IFeed<bool> ContactsSeeder =>
        _entityContext.GeneralInfo.SelectAsync(async (g, ct) =>
        {
            await IsBusy.SetAsync(false, ct);

            await _contacts.UpdateAsync(
                _ => g?.ContactDtos ?? new List<EntityContactDto>().AsReadOnly()
            );

            return true;
        });

    public async ValueTask UpsertContactAsync(
        EntityContactDto contact,
        CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true);
        try
        {
            var updated = await _client.GaltaroTenant.Entity.UpsertContactAsync(contact);

            // A null result from the API leaves the local list unchanged.
            if (updated is not null)
            {
                // current contacts list
                var current = await Contacts;
                var mutable = current?.ToList() ?? new List<EntityContactDto>();

                // replace or add
                int index = mutable.FindIndex(p => p.Id == updated.Id);

                if (index >= 0)
                {
                    mutable[index] = updated;
                }
                else
                {
                    mutable.Add(updated);
                }

                await _contacts.UpdateAsync(_ => mutable.AsReadOnly());
                await _entityContext.RefreshGeneralInfoAsync(updated.EntityId, ct);
            }
        }
        finally
        {
            // Busy is cleared even if the API call throws.
            await IsBusy.SetAsync(false);
        }
    }


    public async ValueTask DeleteContactAsync(int id, CancellationToken ct = default)
    {
        // If the delete call throws, the local list and the refresh are skipped; an id not in the
        // list leaves the list unchanged.
        await _client.GaltaroTenant.Entity.DeleteContactAsync(id);

        var current = await Contacts;
        var mutable = current?.ToList() ?? new List<EntityContactDto>();

        int index = mutable.FindIndex(p => p.Id == id);

        if (index >= 0)
        {
            mutable.RemoveAt(index);
        }

        await _contacts.UpdateAsync(_ => mutable.AsReadOnly());
        // Uses 0 as the entity id when there is no current entity.
        await _entityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
    }


}
