/*
 * Holds the session's current entity and its general info as reactive states, and passes
 * navigation and change notices between views through plain events. SetCurrentEntityAsync fetches
 * an entity by id and writes it into CurrentEntity. Each change of CurrentEntity copies its FileAs
 * into the FileAs state and, through GeneralInfoFeed, starts a general-info fetch. That fetch's
 * result is kept in a snapshot and raised through GeneralInfoChanged. The Update methods patch the
 * GeneralInfo state locally without a server call, while ResetSessionAsync returns everything to
 * an empty entity with id 0.
 */
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services;

public class CurrentEntityService : ICurrentEntityService, ISessionScoped
{
    private readonly IGaltaroClient _client;
    /// <summary>
    /// Copy of the most recently published general info, read through CurrentGeneralInfo; null
    /// until the first publish or after a reset.
    /// </summary>
    private EntityGeneralInfoDto? _generalInfoSnapshot;

    public CurrentEntityService(IGaltaroClient client)
        => _client = client;

    public IState<bool> IsBusy => State.Value(this, () => true);

    /// <summary>
    /// Starts empty; the ForEach callback runs on each new value and mirrors its FileAs, or null
    /// when the entity is null, into the FileAs state.
    /// </summary>
    public IState<CurrentEntityDto> CurrentEntity => State
        .ForEach(State<CurrentEntityDto>.Empty(this), async (e, _) =>
        {
            await FileAs.SetAsync(e?.FileAs);
        });

    public IState<string> FileAs => State.Value(this, () => string.Empty);

    public event EventHandler<CurrentEntityDto>? CurrentEntityChanged;

    public event EventHandler? BatteryPlansChanged;

    public void NotifyBatteryPlansChanged()
    {
        BatteryPlansChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler? EventsChanged;

    public void NotifyEventsChanged()
    {
        EventsChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler<int>? GoToEntityRequested;

    public void RequestGoToEntity(int entityId)
    {
        GoToEntityRequested?.Invoke(this, entityId);
    }

    public int? PendingGoToOrderId { get; set; }

    public int? PendingNewOrderId { get; set; }

    public void RequestGoToOrder(int entityId, int orderId)
    {
        // Stored before the event is raised, so the pending order id is already set when any
        // handler runs.
        PendingGoToOrderId = orderId;
        GoToEntityRequested?.Invoke(this, entityId);
    }

    public int? PendingGoToPetId { get; set; }

    /// <summary>Like an order, the pet is stored before the entity is asked for.</summary>
    public void RequestGoToPet(int entityId, int petId)
    {
        PendingGoToPetId = petId;
        GoToEntityRequested?.Invoke(this, entityId);
    }

    public event EventHandler<int>? OpenEventRequested;

    public void RequestOpenEvent(int eventId) => OpenEventRequested?.Invoke(this, eventId);

    public event EventHandler<int>? OpenConversationRequested;

    public void RequestOpenConversation(int conversationId) => OpenConversationRequested?.Invoke(this, conversationId);

    public async ValueTask SetCurrentEntityAsync(int entityId, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true);

        CurrentEntityDto current;
        // IsBusy goes back to false in the finally block even when the fetch or update throws; the
        // exception then propagates and CurrentEntityChanged is not raised.
        try
        {
            var fetched = await _client.GaltaroTenant.Entity.GetCurrentEntity(entityId).ConfigureAwait(false);
            // A null response becomes a placeholder with id 0 and an empty FileAs, which
            // GeneralInfoFeed treats as no entity and answers with an empty general info without
            // calling the server.
            current = fetched ?? new CurrentEntityDto(0, string.Empty);

            await CurrentEntity
                .UpdateAsync(_ => current, ct)
                .ConfigureAwait(false);
        }
        finally
        {
            await IsBusy.SetAsync(false);
        }

        CurrentEntityChanged?.Invoke(this, current);
    }

    public async ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        PendingGoToOrderId = null;
        PendingNewOrderId = null;
        _generalInfoSnapshot = null;
        GeneralInfoChanged?.Invoke(this, null);

        await CurrentEntity.UpdateAsync(_ => new CurrentEntityDto(0, string.Empty), ct);
        await FileAs.UpdateAsync(_ => string.Empty, ct);
    }

    /// <summary>
    /// Re-runs whenever CurrentEntity changes; any id of 0 or less, including a null entity, skips
    /// the server and publishes an empty DTO. Example: SetCurrentEntityAsync(42) updates
    /// CurrentEntity, this fetches general info for 42, and PublishGeneralInfo stores and announces
    /// it before the state receives it.
    /// </summary>
    private IFeed<EntityGeneralInfoDto> GeneralInfoFeed => CurrentEntity.SelectAsync(async (ce, ct) =>
    {
        var id = ce?.Id ?? 0;
        if (id <= 0)
        {
            return PublishGeneralInfo(new EntityGeneralInfoDto());
        }

        var fetched = await _client.GaltaroTenant.Entity.GetGeneralInfoAsync(id).ConfigureAwait(false);
        return PublishGeneralInfo(fetched ?? new EntityGeneralInfoDto());
    });

    /// <summary>
    /// Last general-info payload received from the server, or null if not yet loaded.
    /// </summary>
    public EntityGeneralInfoDto? CurrentGeneralInfo => _generalInfoSnapshot;

    public event EventHandler<EntityGeneralInfoDto?>? GeneralInfoChanged;

    private EntityGeneralInfoDto PublishGeneralInfo(EntityGeneralInfoDto gi)
    {
        _generalInfoSnapshot = gi;
        GeneralInfoChanged?.Invoke(this, gi);
        return gi;
    }

    public IState<EntityGeneralInfoDto> GeneralInfo => State<EntityGeneralInfoDto>.FromFeed(this, GeneralInfoFeed);

    /// <summary>Force a refresh of the entity's general info.</summary>
    public async ValueTask RefreshGeneralInfoAsync(int entityId, CancellationToken ct = default)
    {
        // Non-positive ids and a null response return early and leave the snapshot and the state
        // unchanged.
        if (entityId <= 0) return;

        var fetched = await _client.GaltaroTenant.Entity.GetGeneralInfoAsync(entityId).ConfigureAwait(false);
        if (fetched is null) return;

        // The snapshot and event are updated before the GeneralInfo state itself.
        PublishGeneralInfo(fetched);
        await GeneralInfo.UpdateAsync(_ => fetched, ct);
    }

    /// <summary>Apply updated companies to the current GeneralInfo state without hitting the API.</summary>
    public async ValueTask UpdateCompanyDtosAsync(IReadOnlyList<EntityCompanyDto> companies, CancellationToken ct = default)
    {
        // A null state is replaced by an empty DTO before the companies are applied; these local
        // updates neither change the snapshot nor raise GeneralInfoChanged.
        await GeneralInfo.UpdateAsync(
            gi => (gi ?? new EntityGeneralInfoDto()) with { CompanyDtos = companies },
            ct);
    }

    /// <summary>Apply updated entity tags to the current GeneralInfo state without hitting the API.</summary>
    public async ValueTask UpdateEntityTagDtosAsync(IReadOnlyList<EntityTagEntityDto> entityTags, CancellationToken ct = default)
    {
        await GeneralInfo.UpdateAsync(
            gi => (gi ?? new EntityGeneralInfoDto()) with { TagDtos = entityTags },
            ct);
    }

    /// <summary>Apply a new Active flag to the current GeneralInfo state's EntityDto without hitting the API.</summary>
    public async ValueTask UpdateEntityActiveAsync(bool isActive, CancellationToken ct = default)
    {
        await GeneralInfo.UpdateAsync(
            gi =>
            {
                gi ??= new EntityGeneralInfoDto();
                // Nested with expressions copy both records, changing only IsActive inside
                // EntityDto.
                return gi with { EntityDto = gi.EntityDto with { IsActive = isActive } };
            },
            ct);
    }

    /// <summary>Apply updated PopupNote to the current GeneralInfo state without hitting the API.</summary>
    public async ValueTask UpdatePopupNoteAsync(string popupNote, CancellationToken ct = default)
    {
        await GeneralInfo.UpdateAsync(
            gi =>
            {
                gi ??= new EntityGeneralInfoDto();
                return gi with { EntityDto = gi.EntityDto with { PopupNote = popupNote } };
            },
            ct);
    }
}
