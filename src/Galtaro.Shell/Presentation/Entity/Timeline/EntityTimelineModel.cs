using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Presentation.Entity.Timeline.Providers;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Presentation.Entity.Timeline;

/// <summary>
/// Reactive presenter for the EntityTimeline aggregate endpoint. Subscribes to
/// the current Entity context, the user-controlled filter/pagination/sort state
/// and the inner-details selection; reloads from the server when any of them change.
/// </summary>
public partial record EntityTimelineModel
{
    /// <summary>
    /// One key scopes all four timeline preferences; changing it loses previously saved categories,
    /// page size and sort.
    /// </summary>
    private const string TimelinePreferenceLocationKey = "EntityEvents";
    private const uint DefaultPageSize = 25;
    private const bool DefaultSortDescending = true;

    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly IUiPreferenceService _uiPrefs;
    private readonly ImmutableList<ITimelineCategoryProvider> _providers;
    private ImmutableHashSet<string> _initialActiveCategoryKeys;
    private readonly uint _initialPageSize;
    private bool _initialSortDescending;

    public EntityTimelineModel(
        IGaltaroClient client,
        ICurrentEntityService entityContext,
        IEnumerable<ITimelineCategoryProvider> providers,
        IUiPreferenceService uiPrefs)
    {
        _client = client;
        _entityContext = entityContext;
        _uiPrefs = uiPrefs;
        _providers = providers.ToImmutableList();

        // Resolve restored state from preferences synchronously so the State
        // defaults can be seeded from it. If a preference is missing (first
        // launch), fall back to "all categories on" / page size 25 / sort descending.
        if (_uiPrefs.TryGetTimelineActiveCategoriesSync(TimelinePreferenceLocationKey, out var savedCategories))
        {
            _initialActiveCategoryKeys = savedCategories;
        }
        else
        {
            // With nothing saved, every provider's key starts active.
            _initialActiveCategoryKeys = _providers.Select(p => p.Key).ToImmutableHashSet();
        }

        // A saved page size of 0 is rejected and the default of 25 is used.
        _initialPageSize = _uiPrefs.TryGetRowsPerPageSync(TimelinePreferenceLocationKey, out var savedRows)
            && savedRows > 0
            ? savedRows
            : DefaultPageSize;

        _initialSortDescending = _uiPrefs.TryGetTimelineSortDescendingSync(TimelinePreferenceLocationKey, out var savedSort)
            ? savedSort
            : DefaultSortDescending;

        // Mirror current Entity changes back into this model and reset to page 1.
        _entityContext.CurrentEntity.ForEach(async (entity, ct) =>
        {
            // Switching entity returns to page 1 and clears both selections.
            await CurrentPage.SetAsync(1u, ct);
            await SelectedEvent.UpdateAsync(_ => null, ct);
            await SelectedMessage.UpdateAsync(_ => null, ct);
        });

        // Filter changes reset to page 1 and are persisted so the user's filter
        // set survives across screens and app restarts.
        ActiveCategoryKeys.ForEach(async (set, ct) =>
        {
            await CurrentPage.SetAsync(1u, ct);
            await SelectedEvent.UpdateAsync(_ => null, ct);
            await SelectedMessage.UpdateAsync(_ => null, ct);
            // A null set is stored as empty, so the user's choice of no categories is remembered.
            // The filter toggles are set from it again when the open event's pane takes the list
            // out of the tree and puts it back (their Loaded).
            _initialActiveCategoryKeys = set ?? ImmutableHashSet<string>.Empty;
            await _uiPrefs.SetTimelineActiveCategoriesAsync(
                TimelinePreferenceLocationKey,
                set ?? ImmutableHashSet<string>.Empty,
                ct);
        });

        SortDescending.ForEach(async (sortDesc, ct) =>
        {
            // A sort change returns to page 1 but keeps the current selection, unlike entity and
            // filter changes.
            await CurrentPage.SetAsync(1u, ct);
            // So is the sort (an older sort would re-sort the list and close the event just opened).
            _initialSortDescending = sortDesc;
            await _uiPrefs.SetTimelineSortDescendingAsync(TimelinePreferenceLocationKey, sortDesc, ct);
        });

        PageSize.ForEach(async (size, ct) =>
        {
            // A size of 0 is never persisted, which matches the constructor's rejection of a saved
            // 0.
            if (size == 0) return;
            await _uiPrefs.SetRowsPerPageAsync(TimelinePreferenceLocationKey, size, ct);
        });

        SearchText.ForEach(async (_, ct) =>
        {
            // Search is server-side; reset to page 1 so the user sees the
            // first matching page rather than being stranded past the new total
            // page count.
            await CurrentPage.SetAsync(1u, ct);
        });
    }

    public IImmutableList<ITimelineCategoryProvider> Providers => _providers;

    /// <summary>Pre-resolved category keys loaded from local storage.</summary>
    public IImmutableSet<string> InitialActiveCategoryKeys => _initialActiveCategoryKeys;

    /// <summary>Pre-resolved sort direction loaded from local storage.</summary>
    public bool InitialSortDescending => _initialSortDescending;

    public IState<bool> IsBusy => State<bool>.Value(this, () => false);

    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1);

    public IState<uint> PageSize => State<uint>.Value(this, () => _initialPageSize);

    public IState<ImmutableHashSet<string>> ActiveCategoryKeys =>
        State<ImmutableHashSet<string>>.Value(this, () => _initialActiveCategoryKeys);

    public IState<bool> SortDescending => State<bool>.Value(this, () => _initialSortDescending);

    public IState<string> SearchText => State<string>.Value(this, () => string.Empty);

    private IState<int> RefreshTick => State<int>.Value(this, () => 0);

    private IState<uint> TotalCountState => State<uint>.Value(this, () => 0u);

    public IFeed<uint> TotalCount => TotalCountState;

    /// <summary>
    /// This is also true when no request was made, for example with no entity or no categories
    /// selected.
    /// </summary>
    public IFeed<bool> IsEmpty => TotalCountState.Select(c => c == 0);

    public IState<EventInformationDto?> SelectedEvent => State<EventInformationDto?>.Value(this, () => null);

    public IState<EntityTimelineItemDto?> SelectedMessage => State<EntityTimelineItemDto?>.Value(this, () => null);

    /// <summary>
    /// A change to any of the entity, page, page size, categories, sort, refresh tick or search
    /// text runs a new query.
    /// </summary>
    public IFeed<ImmutableList<EntityTimelineItemDto>> TimelineItems =>
        Feed.Combine(
                Feed.Combine(_entityContext.CurrentEntity, CurrentPage, PageSize),
                Feed.Combine(ActiveCategoryKeys, SortDescending, RefreshTick, SearchText))
            .SelectAsync(async (t, ct) =>
            {
                // The RefreshTick value is discarded; it is combined in only so that incrementing
                // it re-runs this query with otherwise unchanged inputs.
                var ((currentEntity, page, pageSize), (set, sortDesc, _, search)) = t;
                var entityId = currentEntity?.Id ?? 0;

                // No entity (id 0) or a page size of 0 yields an empty list and a total of 0
                // without calling the server.
                if (entityId == 0 || pageSize == 0)
                {
                    await TotalCountState.SetAsync(0u, ct);
                    return (ImmutableList<EntityTimelineItemDto>)ImmutableList<EntityTimelineItemDto>.Empty;
                }

                // Only the literal keys "events", "orders" and "messages" reach the request, so a
                // provider whose key differs from these has no effect on the query.
                var includeEvents = set?.Contains("events") == true;
                var includeOrders = set?.Contains("orders") == true;
                var includeMessages = set?.Contains("messages") == true;

                // With every category off, the list is empty and the server is not called.
                if (!includeEvents && !includeOrders && !includeMessages)
                {
                    await TotalCountState.SetAsync(0u, ct);
                    return (ImmutableList<EntityTimelineItemDto>)ImmutableList<EntityTimelineItemDto>.Empty;
                }

                // Page 0 is treated as page 1, so the server always receives a page of at least 1.
                if (page == 0) page = 1;

                await IsBusy.SetAsync(true, ct);
                try
                {
                    // Whitespace-only search is sent as null; other text is trimmed, so "  abc "
                    // is sent as "abc".
                    var trimmedSearch = string.IsNullOrWhiteSpace(search) ? null : search.Trim();
                    var result = await _client.GaltaroTenant.Entity.GetTimelineForEntityAsync(
                        entityId,
                        (int)page,
                        (int)pageSize,
                        includeEvents,
                        includeOrders,
                        includeMessages,
                        sortDesc,
                        trimmedSearch);

                    await TotalCountState.SetAsync((uint)result.TotalCount, ct);
                    return result.Items;
                }
                finally
                {
                    // Runs on success, on failure and on cancellation, so IsBusy never stays true
                    // after a request ends.
                    await IsBusy.SetAsync(false, CancellationToken.None);
                }
            });

    public async ValueTask SelectEventAsync(EventInformationDto eventDto, CancellationToken ct = default)
        => await SelectedEvent.UpdateAsync(_ => eventDto, ct);

    public async ValueTask SelectMessageAsync(EntityTimelineItemDto messageDto, CancellationToken ct = default)
        => await SelectedMessage.UpdateAsync(_ => messageDto, ct);

    public async ValueTask ClearSelectionAsync(CancellationToken ct = default)
    {
        await SelectedEvent.UpdateAsync(_ => null, ct);
        await SelectedMessage.UpdateAsync(_ => null, ct);
    }

    /// <summary>
    /// Fetch a single event by id without disturbing the list — used by the
    /// detail layer when a navigation request asks for a specific event.
    /// </summary>
    public async ValueTask<EventInformationDto?> LoadEventForDetailAsync(int eventId)
        => await _client.GaltaroTenant.Event.GetEventInformationAsync(eventId);

    public async ValueTask SetCategoryActiveAsync(string key, bool active, CancellationToken ct = default)
    {
        await ActiveCategoryKeys.UpdateAsync(set =>
        {
            // A null set counts as empty; adding a key that is present or removing one that is
            // absent leaves the set unchanged.
            set ??= ImmutableHashSet<string>.Empty;
            return active ? set.Add(key) : set.Remove(key);
        }, ct);
    }

    public async ValueTask SetActiveCategoriesAsync(IEnumerable<string> keys, CancellationToken ct = default)
    {
        // Null keys clear every category; duplicate keys collapse into one entry.
        var newSet = keys?.ToImmutableHashSet() ?? ImmutableHashSet<string>.Empty;
        await ActiveCategoryKeys.UpdateAsync(_ => newSet, ct);
    }

    /// <summary>Triggers a reload of timeline data without changing entity, filters, page, or sort.</summary>
    public async ValueTask RefreshAsync(CancellationToken ct = default)
        => await RefreshTick.UpdateAsync(t => t + 1, ct);
}
