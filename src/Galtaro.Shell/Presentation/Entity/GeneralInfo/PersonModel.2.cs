using Microsoft.Extensions.Configuration;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.DynamicLinq;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

#if WINDOWS
using Windows.System;
#endif

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record PersonModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly ICacheService _cacheService;
    public PersonModel(
        IGaltaroClient client,
        ICurrentEntityService entityContext,
        ICacheService cacheService)
    {
        _client = client;
        _entityContext = entityContext;
        _cacheService = cacheService;
    }

    #region Page Properties
    public IState<bool> IsBusy => State.Value(this, () => false);
    public IState<CurrentEntityDto> CurrentEntity => State<CurrentEntityDto>.Async(this, async ct => await _cacheService.GetAsync<CurrentEntityDto>("CurrentEntity"));
    public IFeed<IReadOnlyList<EntityPersonDto>> Persons => CurrentEntity.SelectAsync<CurrentEntityDto, IReadOnlyList<EntityPersonDto>>(
        async (entity, ct) =>
        {
            var result = await _client.EntityPerson.GetByEntityAsync(entity?.Id ?? 0, ct);
            var list = result?.Items?.ToList().AsReadOnly();
            return list;
        }
    );
    public IState<EntityGeneralInfoDto> GeneralInfo => State<EntityGeneralInfoDto>.Value(this, () => new EntityGeneralInfoDto());

    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1);
    public IState<uint> PageSize => State<uint>.Value(this, () => 10);
    public IFeed<uint> TotalCount => Persons.Select(list => (uint)(list?.Count ?? 0));
    public IFeed<IReadOnlyList<EntityPersonDto>> PagedPersons => Persons.ListPaginatedByOffset(CurrentPage, PageSize);
    public IFeed<IReadOnlyList<EntityPersonDto>> PersonsSeeder =>
        CurrentEntity.Select(e => e?.Id ?? 0)
        .Select<int, IReadOnlyList<EntityPersonDto>>(entityId =>
            Enumerable.Range(1, 100)
                .Select(i => entityId == 0 ? null : new EntityPersonDto
                {
                    EntityId = entityId,
                    FirstName = $"First{i}",
                    LastName = $"Last{i}",
                })
            .Where(p => p is not null)
            .Cast<EntityPersonDto>()
            .ToList()
        );
    #endregion

    public async ValueTask UpsertAsync(
        EntityPersonDto entityPersonDto,
        CancellationToken ct)
        => await _client.EntityPerson.UpsertAsync(entityPersonDto, ct);
    public async ValueTask DeleteAsync(
        int id,
        CancellationToken ct)
        => await _client.EntityPerson.DeleteAsync(id, ct);
}
