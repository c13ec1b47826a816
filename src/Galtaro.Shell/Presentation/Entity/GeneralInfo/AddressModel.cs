/*
 * Keeps a paged list of the current entity's addresses for the UI. The raw list lives in the
 * _addresses state. AddresssSeeder fills that state from the entity context's general-info feed.
 * Addresses and PagedAddresses turn it into EntityAddressVM objects, and PagedAddresses also
 * slices it by page and writes the count into TotalCount. Upsert and delete call the tenant API,
 * patch the local list, then ask the entity context to refresh general info.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Uno.UI.Dispatching;
using System;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Models.Entity;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record AddressModel
{
    private readonly Api.Client.Infrastructure.IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly Services.Caching.ICacheService _cacheService;

    /// <summary>
    /// Raw address DTOs, the single source for Addresses and PagedAddresses; written by
    /// AddresssSeeder, UpsertAddressAsync and DeleteAddressAsync.
    /// </summary>
    private readonly global::Uno.Extensions.Reactive.IState<global::System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityAddressDto>> _addresses;
    /// <summary>
    /// One-based page number; page 1 is the first slice.
    /// </summary>
    private readonly global::Uno.Extensions.Reactive.IState<uint> _currentPage;
    private readonly global::Uno.Extensions.Reactive.IState<uint> _pageSize;
    /// <summary>
    /// Written only inside PagedAddresses and exposed read-only through TotalCount.
    /// </summary>
    private readonly global::Uno.Extensions.Reactive.IState<uint> _totalCount;

    public AddressModel(
        Api.Client.Infrastructure.IGaltaroClient client,
        ICurrentEntityService entityContext,
        Services.Caching.ICacheService cacheService
    )
    {
        _client = client;
        _entityContext = entityContext;
        _cacheService = cacheService;

        // Starts empty, so the paged view shows nothing until AddresssSeeder or an upsert fills
        // it.
        _addresses = global::Uno.Extensions.Reactive.State<IReadOnlyList<EntityAddressDto>>.Empty(this);
        _currentPage = global::Uno.Extensions.Reactive.State<uint>.Value(this, static () => (uint)1);
        _pageSize = global::Uno.Extensions.Reactive.State<uint>.Value(this, static () => (uint)10);
        _totalCount = global::Uno.Extensions.Reactive.State<uint>.Value(this, static () => (uint)0);

        // Each new general-info value resets to page 1, so switching to an entity with fewer
        // addresses does not leave the view on a page past its end.
        _entityContext.GeneralInfo.ForEach(async (_, ct) =>
        {
            await _currentPage.SetAsync((uint)1, ct);
        });

    }

    public global::Uno.Extensions.Reactive.IState<bool> IsBusy => State.Value(this, () => true);

    public IState<CurrentEntityDto> CurrentEntity => _entityContext.CurrentEntity;
    public IFeed<EntityGeneralInfoDto> GeneralInfo => _entityContext.GeneralInfo;

    public IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.EntityAddressVM>> Addresses =>
        _addresses.Select<IReadOnlyList<EntityAddressDto>, IReadOnlyList<EntityAddressVM>>(list =>
            list.Select(dto => new EntityAddressVM(dto)).ToList()
        );

    public IState<uint> CurrentPage => _currentPage;

    public IState<uint> PageSize => _pageSize;

    public IFeed<uint> TotalCount => _totalCount;

    /// <summary>
    /// Example: with 23 addresses, page 3 and size 10, it skips 20 and takes 3, so items 21 to 23
    /// are shown and the total is 23.
    /// </summary>
    public IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.EntityAddressVM>> PagedAddresses =>
        Feed.Combine(_addresses, _currentPage, _pageSize)
            .SelectAsync(async (t, ct) =>
            {
                var (addresses, page, pageSize) = t;

                // The total is written before the empty check, so it drops to 0 when the list
                // becomes null or empty.
                var total = (uint)(addresses?.Count ?? 0);
                await _totalCount.SetAsync(total, ct);

                if (addresses == null || addresses.Count == 0)
                    return (IReadOnlyList<EntityAddressVM>)Array.Empty<EntityAddressVM>();

                // Page size 0 falls back to 10 and page 0 falls back to 1, which keeps skip from
                // going negative.
                if (pageSize == 0)
                    pageSize = 10;
                if (page == 0)
                    page = 1;

                var skip = (int)((page - 1) * pageSize);
                return addresses
                    .Skip(skip)
                    .Take((int)pageSize)
                    .Select(dto => new EntityAddressVM(dto))
                    .ToList();
            });


    /// <summary>
    /// Copies the general info's address list into _addresses and clears IsBusy; null general info
    /// or a null list stores an empty list.
    /// </summary>
    public IFeed<bool> AddresssSeeder =>
        _entityContext.GeneralInfo.SelectAsync(async (g, ct) =>
        {
            await IsBusy.SetAsync(false, ct);

            await _addresses.UpdateAsync(_ => g?.AddressDtos ?? new List<EntityAddressDto>().AsReadOnly());

            return true;
        });
    
    public async ValueTask UpsertAddressAsync(Galtaro.Data.Dto.Entities.EntityAddressDto address, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true);

        try
        {
            // When the API returns null, the local list is not patched and no refresh happens, but
            // the finally block still clears IsBusy.
            var updated = await _client.GaltaroTenant.Entity.UpsertAddressAsync(address);
            if (updated != null)
            {
                // 2) Optimistisches lokales Update: speziell die geänderte Adresse (Vorname/Nachname/etc.) direkt anzeigen
                var current = await _addresses;

                var mutable = (current ?? Array.Empty<Galtaro.Data.Dto.Entities.EntityAddressDto>()).ToList();
                // Matching is by Id: an existing entry is replaced in place, keeping its position,
                // while a new one is appended at the end.
                var idx = mutable.FindIndex(p => p.Id == updated.Id);
                if (idx >= 0)
                    mutable[idx] = updated;
                else
                    mutable.Add(updated);

                await _addresses.UpdateAsync(_ => mutable.AsReadOnly());
                // The refresh uses the EntityId returned by the server rather than the current
                // entity.
                await _entityContext.RefreshGeneralInfoAsync(updated.EntityId, ct);

            }
        }
        finally
        {
            // IsBusy immer auf false setzen (auch bei success=false), damit der Button nicht “klebt”.
            await IsBusy.SetAsync(false);
        }
    }
    // Entfernen direkt in der Datenbank wirksam machen
    public async ValueTask DeleteAddressAsync(int id, CancellationToken ct = default)
    {
        // The server delete runs first and no busy flag is set; if it throws, the local list stays
        // untouched.
        await _client.GaltaroTenant.Entity.DeleteAddressAsync(id);

        var current = await _addresses;
        var mutable = (current ?? Array.Empty<Galtaro.Data.Dto.Entities.EntityAddressDto>()).ToList();
        // An unknown id leaves the list unchanged, yet the state is still rewritten and the
        // refresh still runs.
        var idx = mutable.FindIndex(p => p.Id == id);
        if (idx >= 0)
            mutable.RemoveAt(idx);

        await _addresses.UpdateAsync(_ => mutable.AsReadOnly());
        // Without a current entity, the refresh is requested for id 0.
        await _entityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
    }
}
