/*
 * Hosts a scheduler with an event-editor pane and a map pane that can pop out into its own window,
 * and wires them to an appointment store and a host view model. The constructor resolves services
 * from the service locator, opens on the current week and passes that range to the store. OnLoaded
 * unhooks and then re-hooks every control handler, restores saved settings before registering
 * property-changed callbacks, and attaches the store. It then awaits the company, user-name,
 * calendar and current-entity loads in that order. The model's appointments, resources and
 * selected ids are pushed back into the scheduler on the UI dispatcher, and the store's tile
 * catalog and adornment templates become toolbar options.
 */
using CommunityToolkit.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Foundation;
using Tile = Galtaro.Components.Scheduler.Models.SchedulerTileOption;
using Galtaro.Components.Scheduler;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Controls;
using Galtaro.Components.Scheduler.Models;
using Uno.UI.Dispatching;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using WinUI.TableView;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// The native scheduler's master-detail host view.
/// </summary>
public sealed partial class NativeSchedulerControl : UserControl
{
    /// <summary>
    /// Required services use the null-forgiving operator, while the nullable services below are
    /// optional; every shown use of _store and _currentEntityService is guarded by ?. or a null
    /// check.
    /// </summary>
    private readonly IGaltaroClient _client;
    private readonly EventEditorViewModel _editorVm;
    private readonly IAppointmentStore? _store;
    private readonly ISchedulerMapService? _mapService;
    private readonly ICacheService? _cacheService;
    private readonly ICurrentEntityService? _currentEntityService;
    private readonly IPermissionService? _permissionService;
    /// <summary>
    /// Starts empty rather than null, so CompanyCheckBox_Click can filter it before any companies
    /// have been loaded.
    /// </summary>
    private IReadOnlyList<SelectableCompany> _companyList = Array.Empty<SelectableCompany>();

    private readonly Windows.Storage.ApplicationDataContainer _settings =
        Windows.Storage.ApplicationData.Current.LocalSettings;

    private readonly SchedulerHostViewModel _vm;

    /// <summary>
    /// Yields null when either the view model or its model is missing; SubscribeSchedulerFeeds
    /// returns early in that case.
    /// </summary>
    private SchedulerHostModel? Model => _vm?.Model;

    /// <summary>
    /// Each pair keeps a property together with the token that RegisterPropertyChangedCallback
    /// returned, which UnregisterPropertyChangedCallback needs to remove that callback.
    /// </summary>
    private readonly List<(DependencyProperty Property, long Token)> _settingTokens = [];
    private const string K = "SchedulerNative.";
    private bool _companiesPopulated;
    /// <summary>
    /// Tokens for the callbacks that OnLoaded registers on the scheduler.
    /// </summary>
    private long _selectedDateToken, _appointmentsToken, _currentViewToken, _visibleDaysToken, _selectedDatesToken;
    private int? _loadedEventId;                 // event whose editor content is loaded
    private int? _restoredCalendarId;            // calendar to re-select when combo items arrive
    private int? _currentCalendarId;             // last calendar selected in the picker — feeds the New Event roles
    private bool _calendarsPopulated;
    private bool _schedulerFeedsSubscribed;
    private bool _applyingStoreSelection;           // store→control: suppress the VM→store round trip

    private const int SourceCurrentUser = 1;
    private const int SourceActiveEntity = 2;
    private const int SourceSelectedResource = 3;

    // Whose calendars to load. Defaults to the current user; a picked resource or
    // the active entity override it.
    private CalendarDto? _currentCalendar;
    private List<NewEventRole> _newEventRoles = [];
    private CurrentEntityDto? _currentEntity;
    private string? _currentUserName;
    private int? _selectedResourceEntityId;
    private string? _selectedResourceName;
    // Adornment templates offered as toolbar buttons.
    private List<AdornmentTemplateDto> _adornmentTemplates = [];
    /// <summary>
    /// Prefixed to a template id to form the button Id, so template 7 becomes "adorn:7" and cannot
    /// collide with built-in ids such as "map".
    /// </summary>
    private const string AdornPrefix = "adorn:";
    private List<TileCatalogEntryDto> _tileCatalog = [];
    private Window? _mapWindow;                  // non-null while map is popped out
    private bool _tearingDown;                   // suppresses re-dock during Unloaded
    private Flyout? _appointmentContextFlyout;   // shared appointment context menu

    public NativeSchedulerControl()
    {
        InitializeComponent();
        _client = ServiceLocator.ServiceProvider.GetService<IGaltaroClient>()!;
        _editorVm = ServiceLocator.ServiceProvider.GetService<EventEditorViewModel>()!;
        EventEditor.DataContext = _editorVm;
        _store = ServiceLocator.ServiceProvider.GetService<IAppointmentStore>();
        _mapService = ServiceLocator.ServiceProvider.GetService<ISchedulerMapService>();
        _cacheService = ServiceLocator.ServiceProvider.GetService<ICacheService>();
        _currentEntityService = ServiceLocator.ServiceProvider.GetService<ICurrentEntityService>();
        _permissionService = ServiceLocator.ServiceProvider.GetService<IPermissionService>();

        NativeScheduler.CurrentView = SchedulerView.Week;
        // SetWindowAsync is not awaited because a constructor cannot await, so the store loads
        // this week's range in the background.
        NativeScheduler.SelectedDate = DateTimeOffset.Now;
        var (start, end) = CurrentWindow();
        _store?.SetWindowAsync(start, end);

        _vm = ServiceLocator.ServiceProvider.GetService<SchedulerHostViewModel>()!;
        // EventEditor was given its own DataContext above, so it keeps the editor view model
        // instead of inheriting this one.
        DataContext = _vm;

        // The "map" Id is the one OnToolbarButtonClicked matches.
        NativeScheduler.ToolbarButtons.Add(new SchedulerToolbarButton
        {
            Id = "map",
            Glyph = "\uE707",
            Tooltip = "Map these appointments",
        });
        // These two handlers are hooked once in the constructor, unlike the Loaded handlers, which
        // are re-hooked on every load.
        NativeScheduler.ToolbarButtonClicked += OnToolbarButtonClicked;
        NativeScheduler.AdornmentToggleRequested += OnAdornmentToggleRequested;

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnToolbarButtonClicked(object? sender, SchedulerToolbarButton button)
    {
        if (button.Id == "map") // built-in map toggle
        {
            // While the map is popped out the button brings its window to the front; when it is
            // docked, the button toggles the pane.
            if (_mapWindow is not null)
                _mapWindow.Activate();
            else
                MapMasterDetail.SetPaneOpen(!MapMasterDetail.IsPaneOpen);
        }
    }

    // Adornment buttons live in ToolbarAdornments, not the primary ToolbarButtons row.
    private async Task LoadAdornmentButtonsAsync()
    {
        // Templates are fetched only while the cache is empty, so a store with no templates is
        // queried again on each load.
        if (_store is null || _adornmentTemplates.Count > 0) return;
        var templates = await _store.ListAdornmentTemplatesAsync();
        _adornmentTemplates = templates.ToList();
        // New buttons start enabled only if an appointment is already selected.
        RebuildAdornmentButtons(HasSelection());
    }

    // Whether any appointment is currently selected.
    private bool HasSelection() => (NativeScheduler.SelectedAppointments?.Count ?? 0) > 0;

    private void RebuildAdornmentButtons(bool enabled)
    {
        // Clearing first lets this run again with a new enabled state without duplicating buttons.
        NativeScheduler.ToolbarAdornments.Clear();
        foreach (var t in _adornmentTemplates)
        {
            NativeScheduler.ToolbarAdornments.Add(new SchedulerToolbarButton
            {
                Id = AdornPrefix + t.Id,
                Image = t.ImageData,
                Label = string.IsNullOrWhiteSpace(t.Name) ? t.Text : t.Name,
                Tooltip = string.IsNullOrWhiteSpace(t.Name) ? t.Text : t.Name,
                IsEnabled = enabled,
            });
        }
    }

    private async Task LoadTilesAsync(int calendarId)
    {
        if (_store is null) return;
        var catalog = await _store.ListTileCatalogAsync(calendarId);
        _tileCatalog = catalog.ToList();
        // Self-heal: prune persisted tile keys the fresh catalog no longer offers.
        var offered = _tileCatalog.Select(t => t.Key).ToHashSet();
        // The stale keys are copied to a list before toggling, so the loop does not enumerate
        // EnabledTiles while it changes. For example, catalog {a, b} and enabled {a, c} switches c
        // off.
        foreach (var k in _store.EnabledTiles.Where(k => !offered.Contains(k)).ToList())
            await _store.ToggleTileAsync(k, false);
        RefreshTileToggles();
    }

    private void RefreshTileToggles()
    {
        if (_tileCatalog.Count == 0 || _store is null) return;     // no calendar yet → leave flyout default
        var enabled = _store.EnabledTiles;
        // Each option is shown as on when the store's enabled set holds its key.
        NativeScheduler.SetTileOptions(_tileCatalog
            .Select(t => new Tile { Key = t.Key, Label = t.Name, IsOn = enabled.Contains(t.Key) })
            .ToList());
    }

    private void OnTileOptionToggled(object? sender, Tile option)
    {
        // Fire-and-forget: the toggle task is discarded and not awaited.
        _ = _store?.ToggleTileAsync(option.Key, option.IsOn);
    }

    private void OnMapCloseRequested(object? sender, EventArgs e)
    {
        // Closing the window raises its Closed event, which docks the map back.
        if (_mapWindow is not null) { _mapWindow.Close(); return; }
        MapMasterDetail.SetPaneOpen(false);
    }

    private void OnMapPopOutRequested(object? sender, EventArgs e)
    {
        if (_mapWindow is not null) { _mapWindow.Activate(); return; }
        try
        {
            // The map is taken out of the border before it becomes window content, because a XAML
            // element can have only one parent.
            SchedulerMap.NotifyReparenting();
            MapHostBorder.Child = null;
            MapMasterDetail.SetPaneOpen(false);
            _mapWindow = new Window { Title = "Scheduler Map" };
            // Whatever closes the window, including OnMapCloseRequested, this handler returns the
            // map to the pane.
            _mapWindow.Closed += (_, _) => DockMapBack();
            _mapWindow.Content = SchedulerMap;
            SchedulerMap.ShowPopOut = false;
            _mapWindow.Activate();
        }
        catch (Exception)
        {
            // Passing true also closes the window that may already have been created, and re-hosts
            // the map in the border.
            DockMapBack(true); // restore state; close the empty window
        }
    }

    private void DockMapBack(bool closeWindow = false)
    {
        if (_tearingDown) return;     // Unloaded path handles it; no window to close
        var win = _mapWindow;
        // The field is cleared first, so when win.Close() raises Closed this method re-enters with
        // win null, and the Child check below stops the map from being added twice.
        _mapWindow = null;
        try
        {
            // Content is detached before the window closes so the map is free to be re-parented
            // into the border.
            if (win is not null) { win.Content = null; if (closeWindow) win.Close(); }
            SchedulerMap.NotifyReparenting();
            if (MapHostBorder.Child is null) MapHostBorder.Child = SchedulerMap;
            SchedulerMap.ShowPopOut = true;
        }
        catch (Exception)
        {
            // best effort
        }
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The async body runs without being awaited by the Loaded event, so the control renders
        // while data loads.
        SafeUi.FireAndForget(async () =>
        {
            MasterDetail.ShowDetail(true);

            MapMasterDetail.ShowDetail(true);
            MapMasterDetail.SetPaneOpen(false);
            // Unsubscribe first, else resubscribing stacks duplicate handlers.
            SchedulerMap.CloseRequested -= OnMapCloseRequested;
            SchedulerMap.CloseRequested += OnMapCloseRequested;
            SchedulerMap.ShowPopOut = true;
            SchedulerMap.PopOutRequested -= OnMapPopOutRequested;
            SchedulerMap.PopOutRequested += OnMapPopOutRequested;
            // Cleared here because DockMapBack returns early while it is true; docking would stay
            // blocked after a reload otherwise.
            _tearingDown = false;
            InnerMasterDetail.ShowDetail(true);
            InnerMasterDetail.SetPaneOpen(false);

            NativeScheduler.AppointmentEditRequested -= OnAppointmentEditRequested;
            NativeScheduler.AppointmentEditRequested += OnAppointmentEditRequested;
            NativeScheduler.AppointmentContextRequested -= OnAppointmentContextRequested;
            NativeScheduler.AppointmentContextRequested += OnAppointmentContextRequested;
            NativeScheduler.SelectionChanged -= OnSchedulerSelectionChanged;
            NativeScheduler.SelectionChanged += OnSchedulerSelectionChanged;
            EventEditor.CloseRequested -= OnEditorCloseRequested;
            EventEditor.CloseRequested += OnEditorCloseRequested;
            EventEditor.Saved -= OnEditorSaved;
            EventEditor.Saved += OnEditorSaved;
            InnerMasterDetail.PaneDismissRequested -= OnEditorDismissRequested;
            InnerMasterDetail.PaneDismissRequested += OnEditorDismissRequested;
            NativeScheduler.AppointmentCreateRequested -= OnCreateRequested;
            NativeScheduler.AppointmentCreateRequested += OnCreateRequested;
            NativeScheduler.EmptySlotSelected -= OnEmptySlotSelected;
            NativeScheduler.EmptySlotSelected += OnEmptySlotSelected;
            if (_currentEntityService != null)
            {
                _currentEntityService.CurrentEntityChanged -= OnCurrentEntityChanged;
                _currentEntityService.CurrentEntityChanged += OnCurrentEntityChanged;
            }
            NativeScheduler.AppointmentMoveRequested -= OnMoveRequested;
            NativeScheduler.AppointmentMoveRequested += OnMoveRequested;
            NativeScheduler.AppointmentResizeRequested -= OnResizeRequested;
            NativeScheduler.AppointmentResizeRequested += OnResizeRequested;
            NativeScheduler.AppointmentsMoveRequested -= OnMoveManyRequested;
            NativeScheduler.AppointmentsMoveRequested += OnMoveManyRequested;
            NativeScheduler.AppointmentsResizeRequested -= OnResizeManyRequested;
            NativeScheduler.AppointmentsResizeRequested += OnResizeManyRequested;
            NativeScheduler.AppointmentsDeleteRequested -= OnDeleteRequested;
            NativeScheduler.AppointmentsDeleteRequested += OnDeleteRequested;
            NativeScheduler.ExternalAppointmentDropped -= OnExternalDropped;
            NativeScheduler.ExternalAppointmentDropped += OnExternalDropped;
            RestoreSettings();
            RegisterSettingPersistence();
            // Hooked after RestoreSettings so the initial restore-from-settings
            // doesn't bounce back to disk.
            _selectedDateToken = NativeScheduler.RegisterPropertyChangedCallback(SchedulerControl.SelectedDateProperty, OnSelectedDateChanged);
            _appointmentsToken = NativeScheduler.RegisterPropertyChangedCallback(SchedulerControl.AppointmentsProperty, OnAppointmentsChanged);
            _currentViewToken = NativeScheduler.RegisterPropertyChangedCallback(SchedulerControl.CurrentViewProperty, OnViewParamsChanged);
            _visibleDaysToken = NativeScheduler.RegisterPropertyChangedCallback(SchedulerControl.VisibleDaysProperty, OnViewParamsChanged);
            // Multi-date selection shares the selected-date handler.
            _selectedDatesToken = NativeScheduler.RegisterPropertyChangedCallback(SchedulerControl.SelectedDatesProperty, OnSelectedDateChanged);
            // Callbacks fire only on later changes, so the visible range is computed once
            // explicitly.
            UpdateVisibleRange();
            _store?.Attach();
            // Not awaited, so adornment templates load alongside the awaited steps below.
            LoadAdornmentButtonsAsync();
            NativeScheduler.TileOptionToggled -= OnTileOptionToggled;
            NativeScheduler.TileOptionToggled += OnTileOptionToggled;
            SubscribeSchedulerFeeds();
            // Each of these awaited loads finishes before the next starts; the inline comments
            // give why the last three follow this order.
            await PopulateCompanyListAsync();
            await LoadCurrentUserNameAsync();   // server answer wins over the host cache
            await PopulateCalendarsAsync();     // populates calendars AND toolbar resources
            await SyncCurrentEntityAsync();     // re-applies the active aim over defaults
        }, null);
    }

    private void CompanyCheckBox_Click(object sender, RoutedEventArgs e)
    {
        // Sends the ids of all checked companies, an empty sequence if none, without awaiting the
        // store.
        _store?.SetSelectedCompaniesAsync(_companyList.Where(c => c.IsSelected).Select(c => c.Id));
    }

    // ...then the active entity. <=1500ms; degrades to null (current user stays lead).
    private async Task<CurrentEntityDto?> TryGetCurrentEntityAsync()
    {
        // Without the service, the current user stays the lead.
        if (_currentEntityService is null) return null;
        try
        {
            var read = AwaitCurrentEntityAsync(_currentEntityService);
            // If the read finishes within 1500 ms its result is returned; otherwise null is
            // returned and the read continues unobserved. A fault rethrown by await read is caught
            // below and also gives null.
            return await Task.WhenAny(read, Task.Delay(1500)) == read ? await read : null;
        }
        catch { return null; }
    }

    // Model feeds → control. Idempotent.
    private void SubscribeSchedulerFeeds()
    {
        // The pattern binds the model to m and also rejects a null model.
        if (_schedulerFeedsSubscribed || Model is not { } m) return;
        // The flag is set before subscribing, so later loads never add a second set of feed
        // callbacks.
        _schedulerFeedsSubscribed = true;
        // Callbacks may arrive off the UI thread, so each one only enqueues work and returns at
        // once; the second parameter is ignored.
        m.Appointments.ForEach((list, _) =>
            {
                // Thread-affinity guard for SchedulerControl.Appointments writes.
                DispatcherQueue.TryEnqueue(() => NativeScheduler.Appointments = list);
                return ValueTask.CompletedTask;
            });
        m.SchedulerResources.ForEach((list, _) =>
            {
                DispatcherQueue.TryEnqueue(() => NativeScheduler.SchedulerResources = list);
                return ValueTask.CompletedTask;
            });
        // Store → control: the map (and any other consumer) toggles SelectedAppointmentIds;
        // push that back so the checkbox UI and its context actions stay in sync.
        m.SelectedAppointmentIds.ForEach((ids, _) =>
            {
                // The store's selection is applied on the UI thread, like the two feeds above.
                DispatcherQueue.TryEnqueue(() => ApplyStoreSelectionToScheduler(ids));
                return ValueTask.CompletedTask;
            });
    }
}
