#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Events;

/// <summary>
/// The event editor's model (its MVUX view model is EventEditorViewModel): the event being edited
/// and a copy as loaded, the lookups the editor picks from, and the event's commands against the
/// event API (save, cancel, delete, unlock, participants, adornments).
/// </summary>
public partial record EventEditorModel
{
    private readonly IGaltaroClient _client;
    private readonly ICacheService _cache;
    private readonly IPermissionService _permissions;
    private readonly ICurrentEntityService _currentEntity;

    public EventEditorModel(IGaltaroClient client, ICacheService cache, IPermissionService permissions, ICurrentEntityService currentEntity)
    {
        _client = client;
        _cache = cache;
        _permissions = permissions;
        _currentEntity = currentEntity;
    }

    /// <summary>One event type as the type picker lists it.</summary>
    public sealed record EventTypeOption(EventTypeDto Type, string DisplayName);

    /// <summary>The event types of one category, in sort order; the picker shows the category as a header.</summary>
    public sealed class EventTypeGroup : List<EventTypeOption>
    {
        public EventTypeGroup(string name, IEnumerable<EventTypeOption> options) : base(options) => Name = name;

        public string Name { get; }
    }

    /// <summary>The current value of something the view reads synchronously.</summary>
    public sealed class CurrentValue<T>
    {
        public T? Value { get; set; }
    }

    public IState<EventInformationDto> Event => State<EventInformationDto>.Empty(this);
    public IState<EventInformationDto> OriginalEvent => State<EventInformationDto>.Empty(this);
    public IState<bool> IsDirty => State<bool>.Value(this, () => false);
    public IState<bool> IsLocked => State<bool>.Value(this, () => false);
    public IState<bool> IsSaving => State<bool>.Value(this, () => false);
    public IState<bool> IsEditingName => State<bool>.Value(this, () => false);
    public IState<string> ErrorMessage => State<string>.Value(this, () => string.Empty);

    public IState<bool> IsSendingForSignature => State<bool>.Value(this, () => false);
    public IState<bool> SignatureSendMessageVisible => State<bool>.Value(this, () => false);
    public IState<string> SignatureSendMessage => State<string>.Value(this, () => string.Empty);
    public IState<string> ShareLocationLink => State<string>.Value(this, () => string.Empty);
    public IState<string> ShareLocationStatus => State<string>.Value(this, () => string.Empty);

    /// <summary>The adornments of the loaded event, as the adornment editor starts from them.</summary>
    public CurrentValue<IReadOnlyList<EventAdornmentEditDto>> Adornments { get; } = new();

    public IFeed<IReadOnlyList<EventTypeDto>> EventTypes => _cache.EventTypes;
    public IFeed<IReadOnlyList<EventStatusDto>> EventStatuses => _cache.EventStatuses;
    public IState<IReadOnlyList<EventRoleDto>> EventRoles => State<IReadOnlyList<EventRoleDto>>.Empty(this);
    public IState<IReadOnlyList<PriorityDto>> Priorities => State<IReadOnlyList<PriorityDto>>.Empty(this);

    /// <summary>Active event types in sort order, each shown by its name.</summary>
    public IFeed<IReadOnlyList<EventTypeOption>> EventTypeOptions => EventTypes.Select(types =>
        (IReadOnlyList<EventTypeOption>)(types ?? Array.Empty<EventTypeDto>())
            .Where(t => t.IsActive != false)
            .OrderBy(t => t.SortOrder).ThenBy(t => t.Name)
            .Select(t => new EventTypeOption(t, t.Name))
            .ToList());

    /// <summary>The options grouped by category ("Other" for types without one), categories by name.</summary>
    public IFeed<IReadOnlyList<EventTypeGroup>> EventTypeGroups => EventTypeOptions.Select(options =>
        (IReadOnlyList<EventTypeGroup>)(options ?? Array.Empty<EventTypeOption>())
            .GroupBy(o => o.Type.Category?.Name ?? "Other")
            .OrderBy(g => g.Key)
            .Select(g => new EventTypeGroup(g.Key, g))
            .ToList());

    /// <summary>Shows an event: the editable copy, the loaded copy, its lock and adornments.</summary>
    public async ValueTask SetEventAsync(EventInformationDto? eventInformation, CancellationToken ct = default)
    {
        // The timeline hands on its selection, which is null while no event is selected: the editor is then emptied.
        await Event.UpdateAsync(_ => eventInformation, ct);
        await OriginalEvent.UpdateAsync(_ => eventInformation is null ? null : Copy(eventInformation), ct);
        await IsLocked.SetAsync(eventInformation?.IsLocked ?? false, ct);
        await IsDirty.SetAsync(false, ct);
        await ErrorMessage.SetAsync(string.Empty, ct);
        Adornments.Value = eventInformation?.Adornments?.ToList() ?? new List<EventAdornmentEditDto>();
    }

    /// <summary>
    /// Starts a new, unsaved event for an entity: today, the entity as its first participant.
    /// It is created on the server by the first save.
    /// </summary>
    public async ValueTask SetNewEventForEntityAsync(int entityId, string entityFileAs, CancellationToken ct = default)
    {
        var today = DateOnly.FromDateTime(DateTime.Today);
        var roles = await EnsureRolesAsync(ct);
        var info = new EventInformationDto
        {
            EventName = entityFileAs,
            StartDate = today,
            EndDate = today,
            EventEntities = new List<EventEntityDto>
            {
                new()
                {
                    EventRole = roles.FirstOrDefault(),
                    Entity = new Galtaro.Data.Dto.Entities.EntityLiteDto { Id = entityId, FileAs = entityFileAs },
                },
            },
        };
        await SetEventAsync(info, ct);
        await IsDirty.SetAsync(true, ct);
    }

    public async ValueTask MarkDirty(CancellationToken ct = default) => await IsDirty.SetAsync(true, ct);

    /// <summary>
    /// Saves the event: a new one (no id) is created, an existing one is saved; the server's copy
    /// is shown afterwards. A failure leaves the edits in place and sets ErrorMessage.
    /// </summary>
    public async ValueTask SaveAsync(CancellationToken ct = default)
    {
        var current = await Event;
        if (current is null) return;
        await IsSaving.SetAsync(true, ct);
        try
        {
            current.Adornments = Adornments.Value?.ToList() ?? current.Adornments;
            EventInformationDto? saved = current.EventId == 0
                ? await _client.GaltaroTenant.Event.CreateNewEventAsync(ToNewEvent(current))
                : await _client.GaltaroTenant.Event.SaveEventAsync(current);
            if (saved is null)
            {
                await ErrorMessage.SetAsync("The event could not be saved.", ct);
                return;
            }
            await SetEventAsync(saved, ct);
        }
        catch (Exception ex)
        {
            await ErrorMessage.SetAsync(ex.Message, ct);
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }

    /// <summary>Drops the unsaved edits: the event goes back to its loaded copy.</summary>
    public async ValueTask CancelAsync(CancellationToken ct = default)
    {
        var original = await OriginalEvent;
        if (original is not null)
        {
            await SetEventAsync(Copy(original), ct);
        }
    }

    public async ValueTask DeleteAsync(CancellationToken ct = default)
    {
        var current = await Event;
        if (current is null || current.EventId == 0) return;
        try
        {
            await _client.GaltaroTenant.Event.DeleteEventAsync(current.EventId);
            await Event.UpdateAsync(_ => null, ct);
            await OriginalEvent.UpdateAsync(_ => null, ct);
            await IsDirty.SetAsync(false, ct);
        }
        catch (Exception ex)
        {
            await ErrorMessage.SetAsync(ex.Message, ct);
        }
    }

    public async ValueTask UnlockAsync(CancellationToken ct = default)
    {
        var current = await Event;
        if (current is null || current.EventId == 0) return;
        try
        {
            var unlocked = await _client.GaltaroTenant.Event.UnlockEventAsync(current.EventId);
            if (unlocked is not null) await SetEventAsync(unlocked, ct);
        }
        catch (Exception ex)
        {
            await ErrorMessage.SetAsync(ex.Message, ct);
        }
    }

    public async ValueTask LoadEventRolesAsync(CancellationToken ct = default) => await EnsureRolesAsync(ct, reload: true);

    public async ValueTask LoadPrioritiesAsync(CancellationToken ct = default)
    {
        var priorities = await _client.GaltaroTenant.Event.GetPrioritiesAsync();
        await Priorities.UpdateAsync(_ => (IReadOnlyList<PriorityDto>?)priorities ?? Array.Empty<PriorityDto>(), ct);
    }

    /// <summary>Adds a participant, or replaces the one with the same id; saved with the event.</summary>
    public async ValueTask UpsertParticipantAsync(EventEntityDto e, CancellationToken ct = default)
    {
        await Event.UpdateAsync(current =>
        {
            if (current is null) return current;
            var list = current.EventEntities ?? new List<EventEntityDto>();
            int idx = e.Id != 0 ? list.FindIndex(x => x.Id == e.Id) : list.IndexOf(e);
            if (idx >= 0) list[idx] = e; else list.Add(e);
            current.EventEntities = list;
            return current;
        }, ct);
        await IsDirty.SetAsync(true, ct);
    }

    public async ValueTask RemoveParticipantAsync(EventEntityDto e, CancellationToken ct = default)
    {
        await Event.UpdateAsync(current =>
        {
            if (current?.EventEntities is null) return current;
            current.EventEntities.RemoveAll(x => ReferenceEquals(x, e) || (e.Id != 0 && x.Id == e.Id));
            return current;
        }, ct);
        await IsDirty.SetAsync(true, ct);
    }

    public async ValueTask SetAdornmentsAsync(IReadOnlyList<EventAdornmentEditDto> adornments, CancellationToken ct = default)
    {
        Adornments.Value = adornments.ToList();
        await IsDirty.SetAsync(true, ct);
    }

    public async Task<IReadOnlyList<AdornmentTemplateDto>> GetAdornmentTemplatesAsync()
        => await _client.GaltaroTenant.Scheduler.GetAdornmentTemplatesAsync();

    /// <summary>Sends the event's documents for e-signature: not offered by this build's API client.</summary>
    public async ValueTask SendForSignatureAsync(CancellationToken ct = default)
    {
        await SignatureSendMessage.SetAsync("Sending for signature is not available.", ct);
        await SignatureSendMessageVisible.SetAsync(true, ct);
    }

    /// <summary>Sharing the technician's location: not offered by this build's API client.</summary>
    public async ValueTask ShareLocationAsync(CancellationToken ct = default)
        => await ShareLocationStatus.SetAsync("Location sharing is not available.", ct);

    private async ValueTask<IReadOnlyList<EventRoleDto>> EnsureRolesAsync(CancellationToken ct, bool reload = false)
    {
        var roles = await EventRoles;
        if (reload || roles is null || roles.Count == 0)
        {
            roles = (IReadOnlyList<EventRoleDto>?)await _client.GaltaroTenant.Event.GetEventRolesAsync() ?? Array.Empty<EventRoleDto>();
            await EventRoles.UpdateAsync(_ => roles, ct);
        }
        return roles;
    }

    private static NewEventDto ToNewEvent(EventInformationDto e) => new()
    {
        Name = e.EventName,
        StartTime = e.StartDate.ToDateTime(e.StartTime),
        EndTime = e.EndDate.ToDateTime(e.EndTime),
        Notes = e.Notes,
        Memo = e.Memo,
        EventType = e.EventType,
        EventStatus = e.EventStatus,
        Priority = e.Priority,
        Source = e.Source,
        IsComplete = e.IsComplete,
        IsTentative = e.IsTentative,
        IsConfirmed = e.IsConfirmed,
        EventEntities = e.EventEntities ?? new List<EventEntityDto>(),
        Adornments = e.Adornments,
        EntityAddressId = e.EntityAddressId,
    };

    private static EventInformationDto Copy(EventInformationDto e)
    {
        var copy = (EventInformationDto)e.GetType().GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(e, null)!;
        copy.EventEntities = e.EventEntities?.ToList();
        copy.Adornments = e.Adornments?.ToList();
        copy.EventOrderIds = e.EventOrderIds?.ToList();
        return copy;
    }
}
