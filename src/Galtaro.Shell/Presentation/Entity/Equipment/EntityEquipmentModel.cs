/*
 * Shows the current entity's equipment list and keeps a busy flag and a selected item alongside
 * it. The list is fetched again whenever the current entity changes or a refresh counter is
 * bumped. Changing the entity clears the selection. Saving a maintenance schedule sends it to the
 * server, reselects the owning equipment from the returned list, then bumps the counter so the
 * list reloads.
 */
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Equipment;

public partial record EntityEquipmentModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    public EntityEquipmentModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;

        // Each new current entity clears the selection, so no equipment from the previous entity
        // stays selected.
        _entityContext.CurrentEntity.ForEach(async (CurrentEntityDto? a, CancellationToken ct) =>
        {
            await SelectedEquipment.UpdateAsync(_ => null, ct);
        });
    }

    public IState<bool> IsBusy => State.Value(this, () => false);

    /// <summary>
    /// Its value carries no meaning; incrementing it makes the combined feed run its fetch again.
    /// </summary>
    IState<int> RefreshTick => State.Value(this, () => 0);

    public IState<EntityEquipmentDto?> SelectedEquipment => State<EntityEquipmentDto?>.Value(this, () => null);

    public IFeed<ImmutableList<EntityEquipmentDto>> Equipment =>
        _entityContext.CurrentEntity.Combine(RefreshTick)
            .SelectAsync(async (t, ct) =>
            {
                // A null entity or an Id of 0 returns an empty list without calling the server or
                // touching IsBusy.
                var entityId = t.Item1?.Id ?? 0;
                if (entityId == 0) return [];
                await IsBusy.SetAsync(true, ct);
                try
                {
                    var data = await _client.GaltaroTenant.Entity.GetEquipmentAsync(entityId);
                    return data.ToImmutableList();
                }
                finally
                {
                    // Passes no token, so a cancelled ct cannot stop the busy flag from being
                    // reset.
                    await IsBusy.SetAsync(false, CancellationToken.None);
                }
            });

    public async ValueTask SelectEquipmentAsync(EntityEquipmentDto equipment, CancellationToken ct = default)
    {
        await SelectedEquipment.UpdateAsync(_ => equipment, ct);
    }

    public async ValueTask UpdateScheduleAsync(int maintenanceId, int schedule, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true, ct);
        List<EntityEquipmentDto> data;
        try
        {
            data = await _client.GaltaroTenant.Entity
                .UpdateMaintenanceScheduleAsync(maintenanceId, schedule);

            // Takes the first equipment whose maintenances include the edited id; if none matches,
            // the selection becomes null.
            var owner = data.FirstOrDefault(e =>
                e.Maintenances?.Any(m => m.CustomerEquipmentMaintenanceId == maintenanceId) == true);
            await SelectedEquipment.UpdateAsync(_ => owner, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }

        // Force the Equipment feed to re-fetch so it reflects the new schedule.
        await RefreshTick.UpdateAsync(t => t + 1, ct);
    }
}
