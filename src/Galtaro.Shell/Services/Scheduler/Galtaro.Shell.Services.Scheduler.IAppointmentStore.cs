/*
 * Declares the scheduler's appointment store: feeds of calendars, companies, resources and
 * appointments, writable selection and range states, and commands that change the calendar,
 * company, loaded window and resource selection. Appointments holds every loaded row, and
 * FilteredAppointments narrows it by the selected resources. The two snapshot methods give one-off
 * reads of the same data for code that cannot bind to a feed. Upsert, Remove, ApplyMoveLocal and
 * ApplyTimeLocal return void, so they finish within the call, unlike the commands that return
 * Task.
 */
namespace Galtaro.Shell.Services.Scheduler
{
    public  partial interface IAppointmentStore
    {
        /// <summary>
        /// Get-only here; the calendar is changed through SetCalendarAsync.
        /// </summary>
        public  int CalendarId { get; }
    
        public  global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.CalendarEventRoleDto> DefaultEventRoles { get; }
    
        public  global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto> DefaultEventTypes { get; }
    
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Scheduler.CalendarDto>> Calendars { get; }
    
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Scheduler.CompanyDto>> Companies { get; }
    
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>> Resources { get; }
    
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>> SelectedResources { get; }
    
        /// <summary>
        /// Ids of the selected resources as an immutable hash set, which suits quick membership
        /// checks. It is a feed, so selection changes go through SetResourceSelectedAsync or
        /// SetAllResourcesSelectedAsync.
        /// </summary>
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableHashSet<int>> SelectedResourceIds { get; }
    
        /// <summary>Currently selected company ids.</summary>
        public  global::Uno.Extensions.Reactive.IState<global::System.Collections.Immutable.ImmutableHashSet<int>> SelectedCompanyIds { get; }
    
        /// <summary>Every loaded in-memory appointment, pre-filter.</summary>
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>> Appointments { get; }
    
        /// <summary>In-memory appointments narrowed by the selected Resources. IFeed so the UI binds directly.</summary>
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>> FilteredAppointments { get; }
    
        /// <summary>Point-in-time snapshot of the filtered set.</summary>
        public  global::System.Threading.Tasks.Task<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>> GetFilteredSnapshotAsync();
    
        /// <summary>Point-in-time snapshot of every resource with its selection state.</summary>
        public  global::System.Threading.Tasks.Task<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>> GetResourcesSnapshotAsync();
    
        /// <summary>
        /// A writable state holding a From/To tuple; SetVisibleRangeAsync takes the same pair as
        /// two arguments.
        /// </summary>
        public  global::Uno.Extensions.Reactive.IState<(global::System.DateTime From, global::System.DateTime To)> VisibleRange { get; }
    
        /// <summary>
        /// A writable set of selected event ids. Because it is a set, an id passed twice to
        /// SetSelectedAppointmentsAsync counts once.
        /// </summary>
        public  global::Uno.Extensions.Reactive.IState<global::System.Collections.Immutable.ImmutableHashSet<int>> SelectedAppointmentIds { get; }
    
        public  global::System.Threading.Tasks.Task SetSelectedAppointmentsAsync(global::System.Collections.Generic.IEnumerable<int> eventIds);
    
        public  global::Uno.Extensions.Reactive.IFeed<bool> IsBusy { get; }
    
        /// <summary>
        /// A plain bool property rather than an IState or IFeed, unlike IsBusy, so nothing binds to
        /// it reactively through this interface.
        /// </summary>
        public  bool SuspendRefresh { get; set; }
    
        public  void Attach();
    
        public  void Detach();
    
        public  global::System.Threading.Tasks.Task SetCalendarAsync(int calendarId);
    
        /// <summary>
        /// The id is nullable, so null is a valid argument; SetSelectedCompaniesAsync covers
        /// several companies in one call.
        /// </summary>
        public  global::System.Threading.Tasks.Task SetCompanyAsync(global::System.Nullable<int> companyId);
    
        /// <summary>Advances the loaded window to [from, to).</summary>
        public  global::System.Threading.Tasks.Task SetWindowAsync(global::System.DateTime from, global::System.DateTime to);
    
        public  global::System.Threading.Tasks.Task SetVisibleRangeAsync(global::System.DateTime from, global::System.DateTime to);
    
        /// <summary>
        /// Takes the same from/to pair as SetWindowAsync and SetVisibleRangeAsync, so a caller has
        /// to pick the right one of the three.
        /// </summary>
        public  global::System.Threading.Tasks.Task EnsureRangeAsync(global::System.DateTime from, global::System.DateTime to);
    
        public  global::System.Threading.Tasks.Task RefreshAsync();
    
        public  global::System.Threading.Tasks.Task SetResourceSelectedAsync(int resourceId, bool selected);
    
        public  global::System.Threading.Tasks.Task DeltaRefreshAsync();
    
        public  global::System.Threading.Tasks.Task SetAllResourcesSelectedAsync(bool selected);
    
        public  global::System.Threading.Tasks.Task SetSelectedCompaniesAsync(global::System.Collections.Generic.IEnumerable<int> companyIds);
    
        /// <summary>
        /// Returns void, so the change is done when the call returns; RefreshEventAsync is the
        /// awaitable way to update one event.
        /// </summary>
        public  void Upsert(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto dto);
    
        public  global::System.Threading.Tasks.Task RefreshEventAsync(int eventId);
    
        public  void Remove(int eventId);
    
        /// <summary>Updates the cache row's start/end and moved-to-column so the block re-renders it in its new position immediately after a drag.</summary>
        public  void ApplyMoveLocal(int eventId, global::System.DateTime start, global::System.DateTime end, object fromResourceId, object toResourceId);
    
        /// <summary>Updates the cache row's start/end only, so the block re-renders it in its resized place immediately after a top/bottom resize.</summary>
        public  void ApplyTimeLocal(int eventId, global::System.DateTime start, global::System.DateTime end);
    
        public  global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto Find(int eventId);
    
        /// <summary>
        /// calendarId defaults to null, so the catalog can be listed without naming a calendar.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.TileCatalogEntryDto>> ListTileCatalogAsync(global::System.Nullable<int> calendarId = null);
    
        public  global::System.Threading.Tasks.Task<global::System.Collections.Generic.IReadOnlyList<string>> GetCalendarTileAssignmentsAsync(int calendarId);
    
        /// <summary>
        /// Returns a list of keys, so a caller can keep what the store hands back rather than its
        /// own input.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::System.Collections.Generic.IReadOnlyList<string>> SetCalendarTileAssignmentsAsync(int calendarId, global::System.Collections.Generic.IReadOnlyList<string> tileKeys);
    
        /// <summary>
        /// A read-only collection; single keys are switched through ToggleTileAsync.
        /// </summary>
        public  global::System.Collections.Generic.IReadOnlyCollection<string> EnabledTiles { get; }
    
        public  global::System.Threading.Tasks.Task ToggleTileAsync(string key, bool on);
    
        public  global::System.Threading.Tasks.Task<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.AdornmentTemplateDto>> ListAdornmentTemplatesAsync();
    
        /// <summary>
        /// Takes one template id with a list of event ids, so one call covers several appointments.
        /// </summary>
        public  global::System.Threading.Tasks.Task ToggleAdornmentAsync(int templateId, global::System.Collections.Generic.IReadOnlyList<int> eventIds);
    }
}
