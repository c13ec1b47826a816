using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity;

public partial record FindFlyoutModel : IDisposable
{
    /// <summary>
    /// Cap on the history list, which includes the entry just added. With 50 rows already held, a
    /// new visit keeps 50 and the oldest row falls off.
    /// </summary>
    private const int MaxLocalHistory = 50;

    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    private bool _initialLoadStarted;

    public FindFlyoutModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;
        // Subscribe to context changes so the model records a local history
        // entry and forwards a record to the server.
        _entityContext.CurrentEntityChanged += OnCurrentEntityChanged;
    }

    /// <summary>
    /// Unsubscribes from the shared context when the flyout's view-model
    /// wrapper is disposed so the model can be GC'd.
    /// </summary>
    public void Dispose()
    {
        _entityContext.CurrentEntityChanged -= OnCurrentEntityChanged;
    }

    /// <summary>
    /// Drop-down list of recently visited entities, ordered with the most
    /// recent first. Loaded once on first open; subsequent context changes
    /// add a new row inline so the user sees a fresh entry without
    /// re-fetching from the server.
    /// </summary>
    public IState<IReadOnlyList<EntityViewHistoryDto>> HistoryItems
        => State<IReadOnlyList<EntityViewHistoryDto>>.Empty(this);

    /// <summary>True while the initial history round-trip is in flight.</summary>
    public IState<bool> IsHistoryLoading => State<bool>.Value(this, () => false);

    /// <summary>
    /// Lazily fetch the recent view history. Only the first successful call
    /// hits the server; subsequent calls are no-ops.
    /// </summary>
    public async ValueTask EnsureHistoryLoadedAsync()
    {
        if (_initialLoadStarted)
        {
            return;
        }

        // Set before the first await, so a second open while the fetch is still running returns at
        // once instead of starting another request.
        _initialLoadStarted = true;
        try
        {
            await IsHistoryLoading.SetAsync(true);
            var items = await _client.GaltaroTenant.Entity.GetViewHistoryAsync();
            // A null response becomes an empty list, so the state always holds a list once loading
            // succeeds.
            await HistoryItems.UpdateAsync(_ => (IReadOnlyList<EntityViewHistoryDto>)(items ?? new List<EntityViewHistoryDto>()));
        }
        catch (Exception)
        {
            // Allow a retry on the next open if the call failed mid-flight.
            _initialLoadStarted = false;
        }
        finally
        {
            await IsHistoryLoading.SetAsync(false);
        }
    }

    /// <summary>
    /// Called from the view's history ComboBox selection. Switches the
    /// current entity to the chosen row.
    /// </summary>
    public async ValueTask SelectHistoryEntryAsync(EntityViewHistoryDto? history)
    {
        ArgumentNullException.ThrowIfNull(history);

        // Click-empty-space or Escape in the dropdown can surface a stale
        // SelectedItem with id 0 — bail.
        if (history.EntityId <= 0)
        {
            return;
        }

        await _entityContext.SetCurrentEntityAsync(history.EntityId);
    }

    /// <summary>Wipes the per-user view history on the server and locally.</summary>
    public async ValueTask ClearHistoryAsync()
    {
        try
        {
            await _client.GaltaroTenant.Entity.ClearViewHistoryAsync();
            await HistoryItems.UpdateAsync(_ => Array.Empty<EntityViewHistoryDto>());
        }
        catch (Exception)
        {
            // Best-effort — if the call fails the user stays with the
            // existing local history rather than losing it on a transient
            // error.
        }
    }

    /// <summary>
    /// Event handlers must be async void. Every await here sits in its own try/catch, so no
    /// exception reaches whatever raised the event.
    /// </summary>
    private async void OnCurrentEntityChanged(object? sender, CurrentEntityDto? current)
    {
        // Records without a positive id or a display name add no row and are never sent to the
        // server.
        if (current is null || current.Id <= 0 || string.IsNullOrWhiteSpace(current.FileAs))
        {
            return;
        }

        // Use a local sentinel id of 0 for the inline append.
        var entry = new EntityViewHistoryDto
        {
            Id = 0,
            EntityId = current.Id,
            FileAs = current.FileAs!,
            CreateTime = DateTime.Now
        };

        // Local update first so the user sees the new row the instant they
        // pick a suggestion.
        try
        {
            await HistoryItems.UpdateAsync(existing =>
            {
                var items = existing ?? Array.Empty<EntityViewHistoryDto>();
                // Revisiting the entity already at the top leaves the list as it is, so no
                // duplicate row appears. The server record below is still sent.
                if (items.Count > 0 && items[0].EntityId == entry.EntityId)
                {
                    return items;
                }

                // The new entry plus the existing rows, capped. For example, 3 rows give a
                // capacity of 4, and 50 rows give 50.
                var capacity = Math.Min(items.Count + 1, MaxLocalHistory);
                var updated = new List<EntityViewHistoryDto>(capacity) { entry };
                foreach (var item in items)
                {
                    // The new entry counts toward the cap, so at most 49 older rows are carried
                    // over.
                    if (updated.Count >= MaxLocalHistory)
                    {
                        break;
                    }
                    updated.Add(item);
                }
                return (IReadOnlyList<EntityViewHistoryDto>)updated;
            });
        }
        catch (Exception)
        {
            // Ignore — best-effort local UI update.
        }

        // Then send the server upsert. Failures are swallowed so the UI
        // never blocks on bookkeeping.
        try
        {
            await _client.GaltaroTenant.Entity.RecordViewHistoryAsync(entry.EntityId);
        }
        catch (Exception)
        {
            // Ignore — local view history is best-effort.
        }
    }
}
