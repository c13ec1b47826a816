/*
 * Keeps a local entity state that the shared current-entity service's general-info feed fills in,
 * and that the API's response replaces after a save. EntitySeeder copies each general-info value
 * into _entity as it is read. UpdateAsync sends an entity to the tenant API, stores the returned
 * entity, then asks the service to refresh general info for that id. IsBusy is true during a save.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive.Bindings;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[CreateNewOnMetadataUpdate]
public partial record NotesModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly IState<EntityDto> _entity;

    public NotesModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;

        _entity = State<EntityDto>.Empty(this);
    }

    public IState<bool> IsBusy => State<bool>.Value(this, () => false);

    public IState<CurrentEntityDto> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<EntityGeneralInfoDto> GeneralInfo => _entityContext.GeneralInfo;

    public IFeed<EntityDto> Entity => _entity.Select(e => e);

    public IFeed<EntityDto> EntitySeeder => GeneralInfo.SelectAsync(async (g, ct) =>
    {
        await IsBusy.SetAsync(false, ct);

        // With no general info, or none holding an entity, a blank EntityDto is stored, so _entity
        // still gets a value.
        var entity = g?.EntityDto ?? new EntityDto();

        await _entity.UpdateAsync(_ => entity);

        return entity;
    });

    public async ValueTask UpdateAsync(EntityDto entity)
    {
        await IsBusy.SetAsync(true);

        try
        {
            var result = await _client.GaltaroTenant.Entity.UpdateEntityAsync(entity);

            await _entity.UpdateAsync(_ => result.Entity);
            await _entityContext.RefreshGeneralInfoAsync(result.Entity.Id);
        }
        finally
        {
            // Runs even when the API call or the refresh throws, so IsBusy is always reset to
            // false.
            await IsBusy.SetAsync(false);
        }
    }
}
