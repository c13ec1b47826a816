/*
 * Fetches generated directions for the current entity and saves entity edits through the tenant
 * API, keeping a local EntityDto state matched to the server. EntitySeeder fills that state from
 * general info, and both save paths write the returned entity back and then ask the current-entity
 * service to refresh general info.
 */
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[ReactiveBindable]
public partial record DirectionsModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    /// <summary>
    /// Local copy of the entity being edited, written by EntitySeeder and both save methods and
    /// read through Entity.
    /// </summary>
    private readonly IState<EntityDto> _entity;

    public DirectionsModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;

        _entity = State<EntityDto>.Empty(this);
    }

    public IState<bool> IsBusy => State.Value(this, () => false);

    public IState<CurrentEntityDto?> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<EntityGeneralInfoDto> GeneralInfo => _entityContext.GeneralInfo;

    public IFeed<EntityDto> Entity => _entity.Select(e => e);

    /// <summary>
    /// Each general-info value clears IsBusy and replaces the local entity, seeding an empty
    /// EntityDto when the value or its EntityDto is null.
    /// </summary>
    public IFeed<EntityDto> EntitySeeder => GeneralInfo
        .SelectAsync(async (g, ct) =>
        {
            await IsBusy.SetAsync(false, ct);

            EntityDto entity = g?.EntityDto ?? new EntityDto();

            await _entity.UpdateAsync(_ => entity, CancellationToken.None);

            return entity;
        });

    // ── Get directions and persist to the entity ──────────
    public async ValueTask GetDirectionsAsync()
    {

        await IsBusy.SetAsync(true);

        try
        {
            CurrentEntityDto entity = await _entityContext.CurrentEntity
                ?? throw new InvalidOperationException("No entity is currently loaded.");

            DirectionsResultDto directionsResult = await _client.GaltaroTenant.Geography
                .GetDirectionsAsync(entity.Id);

            // Entity has a value only after EntitySeeder or a save has filled the local state;
            // otherwise this throws and the finally block clears IsBusy.
            EntityDto entityToEdit = await Entity
                ?? throw new InvalidOperationException("Entity data is not available.");

            entityToEdit = entityToEdit with
            {
                Directions = directionsResult.Directions
            };

            EntityUpdateResult result = await _client.GaltaroTenant.Entity
                .UpdateEntityAsync(entityToEdit);

            // The entity the server returns becomes the local state, not the one sent, and general
            // info is then reloaded by its id.
            await _entity.UpdateAsync(_ => result.Entity, CancellationToken.None);
            await _entityContext.RefreshGeneralInfoAsync(result.Entity.Id);
        }
        finally
        {
            await IsBusy.SetAsync(false);
        }
    }

    /// <summary>
    /// Saves a caller-supplied entity with the same busy flag and write-back; if the update call
    /// throws, local state is left unchanged.
    /// </summary>
    public async ValueTask UpdateAsync(EntityDto entity)
    {
        await IsBusy.SetAsync(true);

        try
        {
            EntityUpdateResult result = await _client.GaltaroTenant
                .Entity.UpdateEntityAsync(entity);

            await _entity.UpdateAsync(_ => result.Entity, CancellationToken.None);
            await _entityContext.RefreshGeneralInfoAsync(result.Entity.Id);
        }
        finally
        {
            await IsBusy.SetAsync(false);
        }
    }
}
