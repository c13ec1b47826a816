/*
 * Caches scheduler appointments for one calendar and date window and exposes them as reactive
 * feeds for the calendar view. Appointments are fetched only for date slices not already covered
 * and are kept in a concurrent dictionary keyed by event id. Every change bumps a counter state so
 * that Appointments and FilteredAppointments re-emit. Resource selection, company scope, event
 * filter and visible range combine into the filtered view, and tiles and adornments are fetched
 * afterwards in unawaited passes that mutate the cached DTOs in place. Hub notifications, delta
 * pulls and local optimistic edits all write into the same dictionary. Per-calendar tile layout
 * and deselected resources live in local app settings, and ResetSessionAsync clears all of it.
 */
using Uno.Extensions.Reactive;
using Windows.Storage;
using Galtaro.Api.Client.Areas.Scheduler;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galtaro.Shell.Presentation.Scheduler;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Session;


namespace Galtaro.Shell.Services.Scheduler;

/// <summary>
/// Apart from the concurrent appointment dictionary, the mutable fields are plain fields with no
/// locking. Unawaited enrichment tasks read and write them alongside the public methods.
/// </summary>
public sealed class AppointmentStore : IAppointmentStore, ISessionScoped
{
    private readonly IGaltaroClient _client;
    private readonly IHubService _hubService;

    public AppointmentStore(IGaltaroClient client, IHubService hubService)
    {
        _client = client;
        _hubService = hubService;
        // Runs on every construction, so unscoped keys written earlier are removed before any
        // scoped key is read.
        PurgeLegacySettings();
    }

    // calendar tile layout is per-user UI state, stored locally rather than in the backend. keyed
    // "AppointmentStore::Tiles::<id>"; value is a comma-joined list of the tile keys shown for that calendar.
    private const string TileSetting = "Tiles";

    // per-user per-calendar de-selected resources (keyed "AppointmentStore::ResOff::<id>" → comma-joined ids),
    // stored locally because resource selection is a per-user view preference.
    private const string ResourceSetting = "ResOff";

    // old versions wrote un-scoped keys ("AppointmentStore.Tiles.<calendarId>" / "AppointmentStore.ResOff.<calendarId>");
    // these are dropped when the store is constructed.
    private const string LegacyTilePrefix = "AppointmentStore.Tiles.";
    private const string LegacyResourcePrefix = "AppointmentStore.ResOff.";

    /// <summary>
    /// Reference count of Attach calls. Only the change from 0 to 1 subscribes to the hub, and only
    /// the change from 1 to 0 unsubscribes.
    /// </summary>
    private int _attachCount;
    private readonly List<CalendarDto> _calendars = new();
    private readonly List<CompanyDto> _companies = new();
    /// <summary>
    /// Date intervals already fetched, kept sorted and non-overlapping by AddCovered. MissingSlices
    /// reads it to avoid refetching, and DeltaRefreshAsync sends it to the backend.
    /// </summary>
    private readonly List<(DateTime From, DateTime To)> _covered = new();
    /// <summary>
    /// Keyed by event id. The DTOs stored here are mutated in place by tile, adornment and
    /// optimistic move updates, so readers of a snapshot see those changes too.
    /// </summary>
    private readonly ConcurrentDictionary<int, SchedulerAppointmentDto> _appointments = new();
    private IReadOnlyList<CalendarEventRoleDto> _defaultEventRoles = Array.Empty<CalendarEventRoleDto>();
    private IReadOnlyList<CalendarLookupOptionDto> _defaultEventTypes = Array.Empty<CalendarLookupOptionDto>();

    private int _calendarId;
    private int? _companyId;
    /// <summary>
    /// _winFrom/_winTo is the fetched window and _visFrom/_visTo the visible slice of it. Both stay
    /// at default until set, and the code treats To &lt;= From as "not set".
    /// </summary>
    private DateTime _winFrom;
    private DateTime _winTo;
    private DateTime _visFrom;
    private DateTime _visTo;
    private string[] _enabledTileKeys = Array.Empty<string>();
    // per-calendar tile layout, lazy-loaded on first access; SetCalendarAsync copies the active set in
    private readonly Dictionary<int, HashSet<string>> _tilesByCalendar = new();
    /// <summary>
    /// MinValue means the first delta pull asks for every change. After that it holds the server
    /// time returned by the last successful pull.
    /// </summary>
    private DateTime _lastPull = DateTime.MinValue;
    // bumped per tile enrichment run; only the latest run clears out-of-view tiles
    private int _tileGeneration;

    // first attach subscribes to hub event changes and makes sure the hub is connected
    public void Attach()
    {
        _attachCount++;
        // Example: two views attach, so the count is 2. The first Detach only brings it back to 1
        // and the subscription stays.
        if (_attachCount > 1)
        {
            return;
        }

        if (_hubService is not null)
        {
            // Removing before adding keeps the handler from being registered twice if it is still
            // attached.
            _hubService.EventChanged -= OnHubEventChanged;
            _hubService.EventChanged += OnHubEventChanged;
            // The returned task is not awaited, so a connection failure does not surface from
            // Attach.
            _hubService.EnsureConnectedAsync();
        }
    }

    public void Detach()
    {
        // Keeps the count from going negative when Detach is called more often than Attach.
        if (_attachCount == 0)
        {
            return;
        }

        _attachCount--;
        if (_attachCount > 0)
        {
            return;
        }

        if (_hubService is not null)
        {
            _hubService.EventChanged -= OnHubEventChanged;
        }
    }

    // session boundary: the old tenant's event rows and selections must not show under the new tenant
    // while the new calendars load
    public async ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        if (_hubService is not null)
        {
            _hubService.EventChanged -= OnHubEventChanged;
        }
        // Forced to zero so the next Attach subscribes again, even if views never detached before
        // the reset.
        _attachCount = 0;
        _calendars.Clear();
        _companies.Clear();
        _covered.Clear();
        _appointments.Clear();
        _tilesByCalendar.Clear();
        _calendarId = 0;
        _companyId = null;
        _defaultEventRoles = Array.Empty<CalendarEventRoleDto>();
        _defaultEventTypes = Array.Empty<CalendarLookupOptionDto>();
        _enabledTileKeys = Array.Empty<string>();
        _winFrom = _winTo = _visFrom = _visTo = default;
        _lastPull = DateTime.MinValue;
        SuspendRefresh = false;
        // States are cleared after the caches are. The final bump makes Appointments re-emit from
        // the now-empty dictionary.
        await State.UpdateAsync(ResourceItems, _ => ImmutableList<SelectableResource>.Empty, ct);
        await State.UpdateAsync(SelectedCompanyIds, _ => ImmutableHashSet<int>.Empty, ct);
        await State.UpdateAsync(SelectedAppointmentIds, _ => ImmutableHashSet<int>.Empty, ct);
        await State.UpdateAsync(SelectedEventFilter, _ => new EventFilterDto(), ct);
        // Restores the MinValue..MaxValue range, which lets FilteredAppointments pass every date
        // until a view reports its range again.
        await State.UpdateAsync(VisibleRange, _ => (DateTime.MinValue, DateTime.MaxValue), ct);
        await SetBusyAsync(false);
        await BumpAppointmentsAsync();
    }

    public int CalendarId => _calendarId;

    // defaults pulled from the active calendar when appointments are added (empty until the calendar detail loads)
    public IReadOnlyList<CalendarEventRoleDto> DefaultEventRoles => _defaultEventRoles;
    public IReadOnlyList<CalendarLookupOptionDto> DefaultEventTypes => _defaultEventTypes;

    // local bulk ops pause the change pull so polled results can't land between state updates
    public bool SuspendRefresh { get; set; }

    /// <summary>
    /// Null when the client or tenant is missing. Every backend-facing method checks this and
    /// returns early rather than throwing.
    /// </summary>
    private SchedulerArea? Scheduler => _client?.GaltaroTenant?.Scheduler;

    private IState<uint> CalendarsRefresh => State<uint>.Value(this, () => 0u);

    public IFeed<ImmutableList<CalendarDto>> Calendars => CalendarsRefresh.SelectAsync(async (_, ct) =>
        {
            // Fetches only while the cache is empty. After one successful load, later evaluations
            // return the cached list until ResetSessionAsync clears it. A null result leaves the
            // cache empty, so the next evaluation tries again.
            if (_calendars.Count == 0 && Scheduler is { } sched)
            {
                var all = await sched.ListCalendarsAsync();
                if (all is not null)
                {
                    _calendars.Clear();
                    _calendars.AddRange(all);
                }
            }
            return _calendars.ToImmutableList();
        });

    private IState<uint> CompaniesRefresh => State<uint>.Value(this, () => 0u);

    public IFeed<ImmutableList<CompanyDto>> Companies => CompaniesRefresh.SelectAsync(async (_, ct) =>
        {
            // Same load-once rule as Calendars: the list is fetched while empty and cached
            // afterwards.
            if (_companies.Count == 0 && Scheduler is { } sched)
            {
                var all = await sched.ListCompaniesAsync();
                if (all is not null)
                {
                    _companies.Clear();
                    _companies.AddRange(all);
                }
            }
            return _companies.ToImmutableList();
        });

    // companies the resource list narrows to. each resource carries its company tags (hard limits); a resource
    // with no tags (unlimited) always shows
    public IState<ImmutableHashSet<int>> SelectedCompanyIds => State<ImmutableHashSet<int>>.Value(this, () => ImmutableHashSet<int>.Empty);

    // empty company set = no narrowing; a resource with no tags is unlimited
    private static bool InCompanyScope(SelectableResource r, ImmutableHashSet<int> companies) =>
        companies.Count == 0 || r.Resource.CompanyIds.Length == 0 || r.Resource.CompanyIds.Any(companies.Contains);

    private IState<ImmutableList<SelectableResource>> ResourceItems => State<ImmutableList<SelectableResource>>.Value(this, () => ImmutableList<SelectableResource>.Empty);

    public IFeed<ImmutableList<SelectableResource>> Resources => Feed.Combine(ResourceItems, SelectedCompanyIds)
        .Select(t => t.Item1.Where(r => InCompanyScope(r, t.Item2)).ToImmutableList());

    /// <summary>
    /// A selected resource that falls out of company scope drops out of this set without its
    /// IsSelected flag changing. Its appointments then disappear from FilteredAppointments and
    /// return when the scope widens.
    /// </summary>
    public IFeed<ImmutableHashSet<int>> SelectedResourceIds => Feed.Combine(ResourceItems, SelectedCompanyIds)
        .Select(t => t.Item1.Where(r => r.IsSelected && InCompanyScope(r, t.Item2)).Select(r => r.Id).ToImmutableHashSet());

    public IState<EventFilterDto> SelectedEventFilter => State<EventFilterDto>.Value(this, () => new EventFilterDto());

    // selected resources within the company scope
    public IFeed<ImmutableList<SelectableResource>> SelectedResources => Feed.Combine(Resources, SelectedResourceIds)
        .Select(t => t.Item1.Where(r => t.Item2.Contains(r.Id)).ToImmutableList());

    private IState<uint> AppointmentsRefresh => State<uint>.Value(this, () => 0u);

    /// <summary>
    /// Takes a fresh snapshot of the dictionary values each time the counter changes. Because DTOs
    /// are mutated in place, the bump is the only signal that tiles, adornments or times changed.
    /// </summary>
    public IFeed<ImmutableList<SchedulerAppointmentDto>> Appointments =>
        AppointmentsRefresh.Select(_ => _appointments.Values.ToImmutableList());

    // visible range drives on-demand tile enrichment; unset until the view reports one
    public IState<(DateTime From, DateTime To)> VisibleRange =>
        State<(DateTime From, DateTime To)>.Value(this, () => (DateTime.MinValue, DateTime.MaxValue));

    public IFeed<ImmutableList<SchedulerAppointmentDto>> FilteredAppointments =>
        Feed.Combine(Appointments, SelectedResourceIds, SelectedEventFilter, VisibleRange)
            .Select(t =>
            {
                // An appointment must match the filter, have at least one selected resource and
                // overlap the range. One with no ResourceIds never shows. The overlap test is
                // strict: for a 9:00–10:00 range, an appointment from 8:00 to 9:00 fails EndTime >
                // From and is excluded.
                var (all, selected, filter, range) = t;
                return all.Where(a =>
                    CalendarFilterEvaluator.Matches(a, filter)
                    && a.ResourceIds.Any(selected.Contains)
                    && a.StartTime < range.To && a.EndTime > range.From)
                    .ToImmutableList();
            });

    public IState<ImmutableHashSet<int>> SelectedAppointmentIds =>
        State<ImmutableHashSet<int>>.Value(this, () => ImmutableHashSet<int>.Empty);

    public async Task SetSelectedAppointmentsAsync(IEnumerable<int> eventIds)
    {
        // Non-positive ids are dropped, and duplicates collapse in the set.
        var ids = eventIds.Where(id => id > 0).ToImmutableHashSet();
        await SelectedAppointmentIds.UpdateAsync(_ => ids);
    }

    // calendar tile set: visible tile keys; changes reload tile data in place
    public IReadOnlyCollection<string> EnabledTiles => _enabledTileKeys;

    public async Task ToggleTileAsync(string key, bool on)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            return;
        }

        // GetCalendarTiles returns the cached HashSet itself, so this edit changes the cache
        // directly. With _calendarId 0, BuildSettingKey yields null, so nothing is persisted, but
        // the in-memory set under key 0 still changes.
        var tiles = GetCalendarTiles(_calendarId);
        if (on)
        {
            tiles.Add(key);
        }
        else
        {
            tiles.Remove(key);
        }

        SaveCalendarTiles(_calendarId, tiles);
        _enabledTileKeys = tiles.ToArray();
        // Forced so that tiles for every visible appointment are refetched with the new key set,
        // not just the ones with no tiles yet.
        await EnrichTilesAsync(force: true);
    }

    // per-calendar layout, lazy-loaded per calendar. switching calendars copies the active calendar's value
    // into _enabledTileKeys
    private HashSet<string> GetCalendarTiles(int calendarId)
    {
        // Settings are read once per calendar id. Later calls return the same instance until
        // ResetSessionAsync clears the dictionary.
        if (!_tilesByCalendar.TryGetValue(calendarId, out var tiles))
        {
            tiles = LoadCalendarTiles(calendarId);
            _tilesByCalendar[calendarId] = tiles;
        }

        return tiles;
    }

    private HashSet<string> LoadCalendarTiles(int calendarId)
    {
        if (BuildSettingKey(TileSetting, calendarId) is string key
            && ApplicationData.Current.LocalSettings.Values.TryGetValue(key, out var raw)
            && raw is string s && s.Length > 0)
        {
            // Empty entries are dropped, so "a,,b" yields {a, b}.
            return s.Split(',', StringSplitOptions.RemoveEmptyEntries).ToHashSet();
        }
        return new HashSet<string>();
    }

    private void SaveCalendarTiles(int calendarId, IEnumerable<string> keys)
    {
        if (BuildSettingKey(TileSetting, calendarId) is string key)
        {
            ApplicationData.Current.LocalSettings.Values[key] = string.Join(',', keys);
        }
    }

    // setting keys are scoped via SettingScope; null when no calendar is set
    private string BuildSettingKey(string setting, int calendarId) =>
        calendarId > 0 ? SettingScope.Key(_client, "AppointmentStore::", $"{setting}::{calendarId}") : null;

    // drops keys written by older versions without a scope
    private static void PurgeLegacySettings()
    {
        try
        {
            var values = ApplicationData.Current.LocalSettings.Values;
            // ToList copies the matching keys first, so removals do not change the key collection
            // while it is being enumerated.
            foreach (var key in values.Keys.Where(k =>
                k.StartsWith(LegacyTilePrefix, StringComparison.Ordinal)
                || k.StartsWith(LegacyResourcePrefix, StringComparison.Ordinal)).ToList())
            {
                values.Remove(key);
            }
        }
        catch
        {
            // ignore: purge is best-effort
        }
    }

    private IState<bool> IsBusyState => State<bool>.Value(this, () => false);

    public IFeed<bool> IsBusy => IsBusyState;

    public async Task SetCalendarAsync(int calendarId)
    {
        _calendarId = calendarId;
        // The tile set is switched first, so enrichment started later in this method already uses
        // the new calendar's layout.
        _enabledTileKeys = GetCalendarTiles(calendarId).ToArray();
        await LoadCalendarDetailAsync(calendarId);
        // The range is fetched only if SetWindowAsync has already set a window. Otherwise the
        // first window call does the fetch.
        if (_winTo > _winFrom)
        {
            await EnsureRangeAsync(_winFrom, _winTo);
        }

        // Started without awaiting, so SetCalendarAsync completes before tiles arrive.
        _ = EnrichTilesAsync(force: true);
    }

    public Task SetCompanyAsync(int? companyId)
    {
        _companyId = companyId;
        return Task.CompletedTask;
    }

    public async Task SetWindowAsync(DateTime from, DateTime to)
    {
        _winFrom = from;
        _winTo = to;
        // Only the slices not yet covered reach the backend, so repeating the same window costs no
        // request.
        await EnsureRangeAsync(from, to);
    }

    // visible slice of the cached window; tile work is sized to this, not the window
    public async Task SetVisibleRangeAsync(DateTime from, DateTime to)
    {
        // The fields are set before the state update because FilteredVisibleAsync reads these
        // fields, not the VisibleRange state.
        _visFrom = from;
        _visTo = to;
        await VisibleRange.UpdateAsync(_ => (from, to));
        _ = EnrichTilesAsync();
    }

    // visible, filtered snapshot for the calendar view
    public async Task<IReadOnlyList<SchedulerAppointmentDto>> GetFilteredSnapshotAsync() =>
        await FilteredVisibleAsync();

    public async Task<IReadOnlyList<Galtaro.Shell.Presentation.Scheduler.SelectableResource>> GetResourcesSnapshotAsync() =>
        await Resources ?? System.Collections.Immutable.ImmutableList<Galtaro.Shell.Presentation.Scheduler.SelectableResource>.Empty;

    private async Task<List<SchedulerAppointmentDto>> FilteredVisibleAsync()
    {
        // Also true after ResetSessionAsync, when both fields are default.
        if (_visTo <= _visFrom)
        {
            return new List<SchedulerAppointmentDto>(); // calendar view hidden: resource/tile work pointless
        }

        var visible = await ResourceItems;
        var companies = await SelectedCompanyIds;
        var filter = await SelectedEventFilter;
        // Repeats the SelectedResourceIds rule (selected and in company scope), computed here from
        // the awaited state values.
        var selected = visible.Where(r => r.IsSelected && InCompanyScope(r, companies)).Select(r => r.Id).ToHashSet();

        return _appointments.Values
            .Where(a => CalendarFilterEvaluator.Matches(a, filter)
                && a.ResourceIds.Any(selected.Contains)
                && a.StartTime < _visTo && a.EndTime > _visFrom)
            .ToList();
    }

    // overlapping visible, filtered events only; cache holds the whole window
    private async Task EnrichTilesAsync(bool force = false)
    {
        if (Scheduler is not { } sched)
        {
            return;
        }

        try
        {
            // With no tiles enabled there is nothing to fetch. Tiles already on appointments are
            // stripped, and the feed is bumped only if any were removed.
            if (_enabledTileKeys.Length == 0)
            {
                var cleared = false;
                foreach (var a in _appointments.Values)
                {
                    if (a.Tiles.Count > 0)
                    {
                        a.Tiles = new List<AppointmentTileData>();
                        cleared = true;
                    }
                }
                if (cleared)
                {
                    await BumpAppointmentsAsync();
                }
                return;
            }

            // Captured before any await. If another run starts while this one waits, this run's
            // idea of what is visible is outdated, so it must not clear tiles. Example: run 4 is
            // waiting when run 5 starts. When run 4 finishes, 4 != 5, so it only writes its own
            // targets and leaves clearing to run 5.
            var generation = Interlocked.Increment(ref _tileGeneration);
            var visible = await FilteredVisibleAsync();
            var visibleIds = visible.Select(a => a.Id).ToHashSet();

            // forced when layout changes (toggle/calendar switch): re-fetch visible even if cached
            var targets = force
                ? visible
                : visible.Where(a => a.Tiles.Count == 0).ToList();

            var enriched = new Dictionary<int, List<AppointmentTileData>>();
            if (targets.Count > 0)
            {
                var fetched = await sched.GetTilesAsync(
                    targets.Select(a => a.Id).ToArray(), _enabledTileKeys);
                // Grouped by EventId. Rows for ids outside the targets are ignored, because only
                // target ids are written below.
                enriched = (fetched ?? new List<AppointmentTileData>())
                    .GroupBy(t => t.EventId)
                    .ToDictionary(g => g.Key, g => g.ToList());
            }

            // single pass over cache (also clears tiles scrolling out of view)
            var changed = false;
            var targetIds = targets.Select(a => a.Id).ToHashSet();
            foreach (var a in _appointments.Values)
            {
                if (targetIds.Contains(a.Id))
                {
                    // A target missing from the response gets an empty list, which still counts as
                    // a change.
                    a.Tiles = enriched.TryGetValue(a.Id, out var list) ? list : new List<AppointmentTileData>();
                    changed = true;
                }
                else if (generation == Volatile.Read(ref _tileGeneration) && !visibleIds.Contains(a.Id) && a.Tiles.Count > 0)
                {
                    a.Tiles = new List<AppointmentTileData>();
                    changed = true;
                }
            }
            if (changed)
            {
                await BumpAppointmentsAsync();
            }
        }
        catch (Exception)
        {
            // tile enrichment is best-effort fire-and-forget
        }
    }

    public async Task EnsureRangeAsync(DateTime from, DateTime to)
    {
        if (Scheduler is not { } sched)
        {
            return;
        }

        // Example: covered [Jan 1, Jan 10) and a request for Jan 5–Jan 20 gives one missing slice
        // (Jan 10, Jan 20).
        var missing = MissingSlices(from, to);
        if (missing.Count == 0)
        {
            return;
        }

        await SetBusyAsync(true);
        try
        {
            foreach (var (sf, st) in missing)
            {
                var fetched = await sched.GetAppointmentsAsync(sf, st);
                if (fetched is not null)
                {
                    foreach (var appointment in fetched)
                    {
                        // A refetched id replaces the cached DTO without carrying its adornments
                        // over. EnrichAdornmentsAsync below fills them again for the fetched
                        // slices.
                        _appointments[appointment.Id] = appointment;
                    }
                }
            }

            // The whole request is marked covered only after every slice has loaded. If a fetch
            // throws, the finally block still clears busy, the exception propagates, nothing is
            // marked covered, and the next call retries the same slices.
            AddCovered(from, to);
            await BumpAppointmentsAsync();
        }
        finally
        {
            await SetBusyAsync(false);
        }

        // Adornments are requested only for the newly fetched slices, not the whole requested
        // range.
        _ = EnrichAdornmentsAsync(missing);
        _ = EnrichTilesAsync();
    }

    // refreshes the current window from the backend, replacing local occurrences that still exist
    public async Task RefreshAsync()
    {
        if (Scheduler is not { } sched || _winTo <= _winFrom)
        {
            return;
        }

        await SetBusyAsync(true);
        try
        {
            var fetched = (await sched.GetAppointmentsAsync(_winFrom, _winTo))?.ToList() ?? new List<SchedulerAppointmentDto>();
            var freshIds = fetched.Select(a => a.Id).ToHashSet();
            // Drops cached appointments that overlap the window but are absent from the fresh
            // result. Appointments outside the window are left alone.
            foreach (var stale in _appointments.Values
                         .Where(a => a.StartTime < _winTo && a.EndTime > _winFrom && !freshIds.Contains(a.Id))
                         .Select(a => a.Id).ToList())
            {
                _appointments.TryRemove(stale, out _);
            }

            foreach (var appointment in fetched)
            {
                // adornments ride on their own endpoint; keep enriched ones until re-fetched
                if (_appointments.TryGetValue(appointment.Id, out var existing) && existing.Adornments.Count > 0)
                {
                    appointment.Adornments = existing.Adornments;
                }

                _appointments[appointment.Id] = appointment;
            }
            await BumpAppointmentsAsync();
        }
        finally
        {
            await SetBusyAsync(false);
        }

        // re-fetch adornments for the whole window (one call), then tiles for visible only
        _ = EnrichAdornmentsAsync(new[] { (_winFrom, _winTo) });
        _ = EnrichTilesAsync(force: true);
    }

    private async Task EnrichAdornmentsAsync(IReadOnlyList<(DateTime From, DateTime To)> slices)
    {
        if (Scheduler is not { } sched || slices.Count == 0)
        {
            return;
        }

        try
        {
            // Rows from all slices are grouped per event. An appointment with no returned rows
            // keeps its existing adornments, because only events present in byEvent are written.
            var byEvent = new Dictionary<int, List<AppointmentAdornmentDto>>();
            foreach (var (sf, st) in slices)
            {
                var fetched = await sched.GetAdornmentsAsync(sf, st);
                if (fetched is null)
                {
                    continue;
                }
                foreach (var row in fetched)
                {
                    if (!byEvent.TryGetValue(row.EventId, out var list))
                    {
                        byEvent[row.EventId] = list = new List<AppointmentAdornmentDto>();
                    }
                    list.Add(row);
                }
            }

            var changed = false;
            foreach (var (eventId, list) in byEvent)
            {
                if (_appointments.TryGetValue(eventId, out var cached))
                {
                    cached.Adornments = list;
                    changed = true;
                }
            }
            if (changed)
            {
                await BumpAppointmentsAsync();
            }
        }
        catch (Exception)
        {
            // adornment enrichment is best-effort fire-and-forget
        }
    }

    // pulls changes since the last pull for the covered ranges
    public async Task DeltaRefreshAsync()
    {
        if (SuspendRefresh || Scheduler is not { } sched)
        {
            return;
        }

        // The covered ranges limit which changes the server returns. An empty list means nothing
        // has been loaded, so there is nothing to update.
        var covered = _covered.Select(c => new DateRangeDto { From = c.From, To = c.To }).ToList();
        if (covered.Count == 0)
        {
            return;
        }

        try
        {
            var changes = await sched.GetAppointmentChangesAsync(_lastPull, covered);
            if (changes is null)
            {
                return;
            }

            var changed = false;
            // Deletions are applied before upserts, so an id listed in both ends up present.
            foreach (var id in changes.DeletedIds)
            {
                if (_appointments.TryRemove(id, out _))
                {
                    changed = true;
                }
            }
            foreach (var dto in changes.Upserts)
            {
                // Keeps enriched adornments when the upsert carries none.
                if (dto.Adornments.Count == 0 && _appointments.TryGetValue(dto.Id, out var existing) && existing.Adornments.Count > 0)
                {
                    dto.Adornments = existing.Adornments;
                }
                _appointments[dto.Id] = dto;
                changed = true;
            }

            // Advanced only after a non-null response. A thrown exception leaves _lastPull
            // unchanged, so the next pull asks from the same point again.
            _lastPull = changes.ServerTime;
            if (changed)
            {
                await BumpAppointmentsAsync();
                _ = EnrichTilesAsync();
            }
        }
        catch (Exception)
        {
            // best-effort background pull
        }
    }

    private async Task LoadCalendarDetailAsync(int calendarId)
    {
        if (Scheduler is not { } sched)
        {
            return;
        }

        await SetBusyAsync(true);
        try
        {
            var detail = await sched.GetCalendarDetailAsync(calendarId);
            // A null detail leaves both default lists empty.
            _defaultEventRoles = detail?.DefaultEventRoles ?? Array.Empty<CalendarEventRoleDto>();
            _defaultEventTypes = detail?.DefaultEventTypes ?? Array.Empty<CalendarLookupOptionDto>();

            // Resources default to selected unless their id was stored as deselected for this
            // calendar.
            var off = LoadDeselectedResources(calendarId);
            var items = (detail?.Resources ?? new List<ResourceDto>())
                .Select(r => new SelectableResource { Resource = r, IsSelected = !off.Contains(r.Id) })
                .ToImmutableList();
            await ResourceItems.UpdateAsync(_ => items);
            // The calendar's stored filter replaces whatever filter was active, or an empty filter
            // when the detail has none.
            await SelectedEventFilter.UpdateAsync(_ => detail?.Filter ?? new EventFilterDto());
        }
        finally
        {
            await SetBusyAsync(false);
        }
    }

    // toggles the resource checkbox: instant, client-side only (cached appointments of that resource disappear from view)
    public async Task SetResourceSelectedAsync(int resourceId, bool selected)
    {
        // The with-expression creates a new record for the matching id. Every other item is kept
        // as it is.
        await ResourceItems.UpdateAsync(items => items
            .Select(r => r.Id == resourceId ? r with { IsSelected = selected } : r)
            .ToImmutableList());

        // selection changed → persist de-selected ids for this calendar so it's sticky
        await SaveResourceSelectionAsync();
        _ = EnrichTilesAsync();
    }

    // bulk: replaces the company selection (empty = all)
    public async Task SetSelectedCompaniesAsync(IEnumerable<int> companyIds)
    {
        // Enumerated into a set here, so duplicate ids collapse. An empty set means no narrowing.
        await SelectedCompanyIds.UpdateAsync(_ => companyIds.ToImmutableHashSet());
        _ = EnrichTilesAsync();
    }

    public async Task SetAllResourcesSelectedAsync(bool selected)
    {
        await ResourceItems.UpdateAsync(items => items
            .Select(r => r with { IsSelected = selected })
            .ToImmutableList());
        await SaveResourceSelectionAsync();
        _ = EnrichTilesAsync();
    }

    // persists the calendar's deselected resource ids; restored when the calendar is reopened
    private async Task SaveResourceSelectionAsync()
    {
        if (BuildSettingKey(ResourceSetting, _calendarId) is not { } key)
        {
            return;
        }
        // Deselected ids are stored rather than selected ones, so resources added to the calendar
        // later come back as selected.
        var deselected = (await ResourceItems).Where(r => !r.IsSelected).Select(r => r.Id);
        ApplicationData.Current.LocalSettings.Values[key] = string.Join(',', deselected);
    }

    private HashSet<int> LoadDeselectedResources(int calendarId)
    {
        if (BuildSettingKey(ResourceSetting, calendarId) is string key
            && ApplicationData.Current.LocalSettings.Values.TryGetValue(key, out var raw)
            && raw is string s && s.Length > 0)
        {
            // Example: stored "4,9" gives {4, 9}.
            return s.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToHashSet();
        }
        return new HashSet<int>();
    }

    // local mutations (used by SignalR and by this app)

    public void Upsert(SchedulerAppointmentDto dto)
    {
        // The incoming DTO keeps the cached adornments when it carries none, so hub and local
        // updates do not wipe enriched adornments.
        if (dto.Adornments.Count == 0 && _appointments.TryGetValue(dto.Id, out var cached) && cached.Adornments.Count > 0)
        {
            dto.Adornments = cached.Adornments;
        }

        _appointments[dto.Id] = dto;
        // The bump is not awaited, so these mutators stay synchronous for hub and UI callers.
        _ = BumpAppointmentsAsync();
    }

    public void Remove(int eventId)
    {
        if (_appointments.TryRemove(eventId, out _))
        {
            _ = BumpAppointmentsAsync();
        }
    }


    // optimistic local move (drag/resize)
    public void ApplyMoveLocal(int eventId, DateTime start, DateTime end, object fromResourceId, object toResourceId)
    {
        if (!_appointments.TryGetValue(eventId, out var dto))
        {
            return;
        }

        dto.StartTime = start;
        dto.EndTime = end;
        // Resource ids arrive as object, and only an int pair that differs re-parents the
        // appointment. Example: ResourceIds [2,5] moved from 2 to 5 becomes [5,5], and Distinct
        // turns it into [5].
        if (fromResourceId is int f && toResourceId is int t && f != t)
        {
            dto.ResourceIds = dto.ResourceIds.Select(r => r == f ? t : r).Distinct().ToArray();
        }

        _ = BumpAppointmentsAsync();
    }

    // optimistic time-only update (no resource re-parenting)
    public void ApplyTimeLocal(int eventId, DateTime start, DateTime end)
    {
        if (!_appointments.TryGetValue(eventId, out var dto))
        {
            return;
        }

        dto.StartTime = start;
        dto.EndTime = end;
        _ = BumpAppointmentsAsync();
    }

    /// <summary>
    /// Returns null when the id is not cached.
    /// </summary>
    public SchedulerAppointmentDto Find(int eventId) => _appointments.GetValueOrDefault(eventId);

    // backend-supported tiles for the calendar
    public async Task<IReadOnlyList<TileCatalogEntryDto>> ListTileCatalogAsync(int? calendarId = null)
    {
        if (Scheduler is not { } s)
        {
            return Array.Empty<TileCatalogEntryDto>();
        }
        // A null backend result becomes an empty list, as in the other catalog and assignment
        // calls below.
        return await s.GetTileCatalogAsync(calendarId) ?? [];
    }

    // calendar's current tile set
    public async Task<IReadOnlyList<string>> GetCalendarTileAssignmentsAsync(int calendarId)
    {
        if (Scheduler is not { } s)
        {
            return Array.Empty<string>();
        }
        return await s.GetCalendarTileAssignmentsAsync(calendarId) ?? [];
    }

    // replace the calendar's tile set
    public async Task<IReadOnlyList<string>> SetCalendarTileAssignmentsAsync(int calendarId, IReadOnlyList<string> tileKeys)
    {
        if (Scheduler is not { } s)
        {
            return Array.Empty<string>();
        }
        // A null key list is sent as an empty array.
        return await s.SetCalendarTileAssignmentsAsync(calendarId, tileKeys?.ToArray() ?? Array.Empty<string>()) ?? [];
    }

    // adornment templates available for toggling
    public async Task<IReadOnlyList<AdornmentTemplateDto>> ListAdornmentTemplatesAsync()
    {
        if (Scheduler is not { } s)
        {
            return Array.Empty<AdornmentTemplateDto>();
        }
        return await s.GetAdornmentTemplatesAsync() ?? [];
    }

    // toggle a template on the selected events; the returned rows replace the cached adornments
    public async Task ToggleAdornmentAsync(int templateId, IReadOnlyList<int> eventIds)
    {
        // Ids are filtered to positive values and deduplicated. No request is made when none
        // remain.
        var ids = eventIds.Where(id => id > 0).Distinct().ToArray();
        if (Scheduler is not { } s || ids.Length == 0)
        {
            return;
        }

        var rows = await s.ToggleAdornmentAsync(templateId, ids) ?? new List<AppointmentAdornmentDto>();
        var byEvent = rows.GroupBy(a => a.EventId).ToDictionary(g => g.Key, g => g.ToList());
        var changed = false;
        foreach (var id in ids)
        {
            if (_appointments.TryGetValue(id, out var cached))
            {
                // The response is taken as the full adornment set of each requested event, so an
                // event with no returned rows ends up with none.
                cached.Adornments = byEvent.TryGetValue(id, out var list) ? list : new List<AppointmentAdornmentDto>();
                changed = true;
            }
        }

        if (changed)
        {
            await BumpAppointmentsAsync();
        }
    }

    // hub handler stays synchronous; the work runs fire-and-forget
    private void OnHubEventChanged(object sender, EventChangedPayload payload)
    {
        // The task is discarded, so exceptions thrown by Remove or Upsert inside it are not
        // observed here.
        _ = HandleHubEventAsync(payload);
    }

    private async Task HandleHubEventAsync(EventChangedPayload payload)
    {
        if (payload.IsDeleted)
        {
            Remove(payload.EventId);
            return;
        }

        await RefreshEventAsync(payload.EventId);
    }

    // requeries a single event from the backend to pick up changes from this and other clients
    public async Task RefreshEventAsync(int eventId)
    {
        if (Scheduler is not { } s)
        {
            return;
        }

        try
        {
            var dto = await s.GetAppointmentAsync(eventId);
            // An event still inside the fetched window is upserted. One that moved outside it, or
            // that the backend no longer returns, is removed. While no window is set, both bounds
            // are default, the test fails, and the event is removed.
            if (dto is not null && dto.StartTime < _winTo && dto.EndTime > _winFrom)
            {
                Upsert(dto);
                // Tiles are refetched only when the event touches the visible slice. The run is
                // forced, so it refetches tiles for every visible appointment.
                if (dto.StartTime < _visTo && dto.EndTime > _visFrom)
                {
                    _ = EnrichTilesAsync(force: true);
                }
            }
            else
            {
                Remove(eventId);
            }
        }
        catch (Exception)
        {
            // best-effort follow-up requery
        }
    }

    private List<(DateTime From, DateTime To)> MissingSlices(DateTime from, DateTime to)
    {
        var missing = new List<(DateTime From, DateTime To)>();
        var cursor = from;
        // Walks the covered intervals that overlap the request in start order, recording the gap
        // before each one and the tail at the end. Example: covered [1,3) and [5,8) with a request
        // for 2–10: [1,3) moves the cursor to 3, [5,8) adds (3,5) and moves it to 8, and the tail
        // adds (8,10).
        foreach (var iv in _covered.Where(iv => iv.To > from && iv.From < to).OrderBy(iv => iv.From))
        {
            if (iv.From > cursor)
            {
                missing.Add((cursor, iv.From));
            }

            if (iv.To > cursor)
            {
                cursor = iv.To;
            }

            if (cursor >= to)
            {
                break;
            }
        }

        if (cursor < to)
        {
            missing.Add((cursor, to));
        }

        return missing;
    }

    private void AddCovered(DateTime from, DateTime to)
    {
        _covered.Add((from, to));
        var merged = new List<(DateTime From, DateTime To)>();
        foreach (var iv in _covered.OrderBy(i => i.From))
        {
            // Touching intervals merge too, because of <=. Example: [(1,3),(3,5),(7,9)] becomes
            // [(1,5),(7,9)].
            if (merged.Count > 0 && iv.From <= merged[^1].To)
            {
                merged[^1] = (merged[^1].From, iv.To > merged[^1].To ? iv.To : merged[^1].To);
            }
            else
            {
                merged.Add(iv);
            }
        }

        _covered.Clear();
        _covered.AddRange(merged);
    }

    /// <summary>
    /// Any new counter value makes Appointments take a new dictionary snapshot.
    /// </summary>
    private ValueTask BumpAppointmentsAsync() =>
        AppointmentsRefresh.UpdateAsync(x => x + 1);

    private ValueTask SetBusyAsync(bool busy) => IsBusyState.UpdateAsync(_ => busy);
}
