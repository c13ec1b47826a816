/*
 * Keeps a paged list of persons for the current entity in step with that entity's general info and
 * with edits sent through the API client. When observed, PersonsSeeder copies each general-info
 * person list into the persons state. PagedPersons slices that state by current page and page
 * size, and also writes the total count. Upsert and delete call the API, push the returned FileAs
 * to the shared entity service, patch the local list, then ask the service to refresh general
 * info.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;
public partial record PersonModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly ICacheService _cacheService;
    private readonly IState<IReadOnlyList<EntityPersonDto>> _persons;
    private readonly IState<uint> _currentPage;
    private readonly IState<uint> _pageSize;
    private readonly IState<uint> _totalCount;

    public PersonModel(
        IGaltaroClient client,
        ICurrentEntityService entityContext,
        ICacheService cacheService)
    {
        _client = client;
        _entityContext = entityContext;
        _cacheService = cacheService;
        _persons = State<IReadOnlyList<EntityPersonDto>>.Empty(this);
        _currentPage = State<uint>.Value(this, () => 1);
        _pageSize = State<uint>.Value(this, () => 10);
        _totalCount = State<uint>.Value(this, () => 0);

        // Each new general-info value resets the current page to 1, so a newly loaded list starts
        // on its first page.
        _entityContext.GeneralInfo.ForEach(
            async (_, ct) => await _currentPage!.SetAsync(1u, ct)
        );
    }

    /// <summary>
    /// Starts true. PersonsSeeder sets it false when general info arrives, and UpsertAsync raises
    /// it for the length of the API call.
    /// </summary>
    public IState<bool> IsBusy => State.Value(this, () => true);
    public IState<CurrentEntityDto?> CurrentEntity => _entityContext.CurrentEntity;
    public IFeed<EntityGeneralInfoDto?> GeneralInfo => _entityContext.GeneralInfo;
    public IFeed<IReadOnlyList<EntityPersonDto>?> Persons => _persons.Select(p => p);
    public IState<uint> CurrentPage => _currentPage;
    public IState<uint> PageSize => _pageSize;
    public IFeed<uint> TotalCount => _totalCount;

    public IFeed<IReadOnlyList<EntityPersonDto>?> PagedPersons =>
        _persons.Combine(_currentPage, _pageSize)
            .SelectAsync(async (t, ct) =>
            {
                var (persons, page, pageSize) = t;
                // The total is the full list count, not the page length: 23 persons gives 23 even
                // when only 10 are shown.
                var total = (uint)(persons?.Count ?? 0);
                await _totalCount!.SetAsync(total, ct);

                if (persons is null || persons.Count == 0)
                {
                    return (IReadOnlyList<EntityPersonDto>)Array.Empty<EntityPersonDto>();
                }

                // Zero values fall back to 10 and 1; with page 0, the unsigned page - 1 below
                // would wrap around instead of giving a valid skip.
                if (pageSize == 0) pageSize = 10;
                if (page == 0) page = 1;

                // Page 3 with size 10 skips 20 and takes items 21 to 30; a page past the end
                // yields an empty list.
                int skip = (int)(page - 1) * (int)pageSize;
                return persons.Skip(skip).Take((int)pageSize).ToList();
            });

    // Ensure latest persons are pulled and applied to the persons state.
    public IFeed<IReadOnlyList<EntityPersonDto>?> PersonsSeeder => _entityContext.GeneralInfo
        .SelectAsync(async (g, ct) =>
        {
            await IsBusy.SetAsync(false, ct);
            // Extract one-time seed data instead of returning the live feed
            await _persons!.UpdateAsync(_ => g?.PersonDtos ?? new List<EntityPersonDto>().AsReadOnly());

            return g?.PersonDtos ?? new List<EntityPersonDto>().AsReadOnly();
        });

    public async ValueTask UpsertAsync(EntityPersonDto person, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true);

        try
        {
            var upsertResult = await _client!.GaltaroTenant.Entity.UpsertPersonAsync(person);

            // Update shared current entity DTO from API so all pages stay in sync
            await _entityContext!.FileAs.SetAsync(upsertResult.CurrentEntity.FileAs);

            // Falls back to the submitted person when the API returns no person.
            var updated = upsertResult.Person ?? person;

            var current = await _persons ?? Array.Empty<EntityPersonDto>();
            var mutable = current.ToList();
            // A matching Id replaces the entry in place; otherwise the person is appended.
            int index = mutable.FindIndex(p => p.Id == updated.Id);
            if (index >= 0) mutable[index] = updated; else mutable.Add(updated);

            await _persons.UpdateAsync(_ => mutable.AsReadOnly());
            await _entityContext.RefreshGeneralInfoAsync(upsertResult.CurrentEntity.Id, ct);
            await Persons;

            Console.WriteLine($"Number of People: {(await Persons)?.Count}");
        }
        finally
        {
            await IsBusy.SetAsync(false);
        }
    }

    public async ValueTask DeleteAsync(int id, CancellationToken ct = default)
    {
        // Delete via API, refresh current entity FileAs, and update persons state.
        var result = await _client.GaltaroTenant.Entity.DeletePersonAsync(id);
        // A null result leaves FileAs and the local list untouched.
        if (result is null)
            return;

        await _entityContext.FileAs.SetAsync(result.CurrentEntity.FileAs);

        var current = await _persons ?? Array.Empty<EntityPersonDto>();
        var mutable = current.ToList();
        var idx = mutable.FindIndex(p => p.Id == id);
        // An unknown id leaves the list as is, but the state is still rewritten and general info
        // refreshed.
        if (idx >= 0)
            mutable.RemoveAt(idx);

        await _persons.UpdateAsync(_ => mutable.AsReadOnly());
        await _entityContext.RefreshGeneralInfoAsync(result.CurrentEntity.Id, ct);
    }
}
