/*
 * Keeps a store and the scheduler control in step and persists the user's scheduler settings.
 * Selection flows both ways: store selections are pushed into the picker, and picker selections
 * are sent to the store, with _applyingStoreSelection stopping the picker's echo from going back.
 * The calendar list is loaded into a combo, and choosing a calendar persists its id, switches the
 * store and reloads tiles. The selected dates and the view decide the load window and the visible
 * range sent to the store. RestoreSettings fills _restoredCalendarId, which PopulateCalendarsAsync
 * reads, and OnUnloaded undoes the callback and event registrations.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Scheduler;

public sealed partial class NativeSchedulerControl : UserControl
{
    // ---- store <-> picker -------------------------------------------------------------

    private void ApplyStoreSelectionToScheduler(ImmutableHashSet<int> ids)
    {
        // Builds the set of int ids now selected in the picker, dropping appointments whose Id is
        // not an int; a null SelectedAppointments gives the empty set.
        var current = NativeScheduler.SelectedAppointments?.Where(a => a.Id is int).Select(a => (int)a.Id!).ToImmutableHashSet()
                      ?? ImmutableHashSet<int>.Empty;
        if (current.SetEquals(ids)) return; // guard: setting the picker re-raises SelectionChanged.

        // OnSchedulerSelectionChanged reads this flag and skips writing to the store, so the
        // assignments below do not echo back; the finally clears it even when an assignment
        // throws.
        _applyingStoreSelection = true;
        try
        {
            // Only a single selection or a cleared selection is pushed into the scheduler.
            if (ids.Count == 1)
            {
                var id = ids.First();
                // If the id is not among the loaded Appointments, or Appointments is null,
                // FirstOrDefault yields null and the picker's selection is cleared. With two or
                // more ids neither branch runs, so the picker keeps its current selection.
                NativeScheduler.SelectedAppointment = NativeScheduler.Appointments?.FirstOrDefault(a => (a.Id is int n) && n == id);
            }
            else if (ids.Count == 0)
            {
                NativeScheduler.SelectedAppointment = null;
            }
        }
        finally { _applyingStoreSelection = false; }
    }

    // ---- calendar combo ---------------------------------------------------------------

    private async Task PopulateCalendarsAsync()
    {
        try
        {
            // Calendars come straight from the API client; a null result returns before the combo
            // is touched.
            var list = await _client.GaltaroTenant.Scheduler.ListCalendarsAsync();
            if (list is null) return;
            // ItemsSource is set before SelectedItem so the item being selected is already in the
            // combo's list.
            CalendarCombo.ItemsSource = list;
            // Reopen the calendar from the previous session when it still appears in the
            // list; otherwise the first calendar.
            var restored = _restoredCalendarId is { } id ? list.FirstOrDefault(c => c.Id == id) : null;
            // For example, a stored id of 7 that is no longer in the list falls through to the
            // combo's first item; an empty list selects nothing.
            if (restored is not null)
                CalendarCombo.SelectedItem = restored;
            else if (CalendarCombo.Items.FirstOrDefault() is Galtaro.Data.Dto.Scheduler.CalendarDto first)
                CalendarCombo.SelectedItem = first;
        }
        catch (Exception ex)
        {
            // This call does not go through the store, so the failure is shown to the user here.
            await ShowNoticeDialogAsync("Couldn't load calendars", ex.Message);
        }
    }

    private void CalendarCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The body runs fire-and-forget. The setting is saved and the current calendar fields are
        // set before the store switch, and tiles load only after SetCalendarAsync completes.
        Galtaro.Shell.Helpers.SafeUi.FireAndForget(async () =>
        {
            // A null store or a selected item that is not a calendar, such as null, ends the
            // handler without saving anything.
            if (_store is null || CalendarCombo.SelectedItem is not Galtaro.Data.Dto.Scheduler.CalendarDto cal) return;
            // When CalendarSettingKey is null there is no scope, and the choice is not persisted.
            if (CalendarSettingKey is { } settingKey) _settings.Values[settingKey] = cal.Id;
            _currentCalendarId = cal.Id;
            _currentCalendar = cal;
            await _store.SetCalendarAsync(cal.Id);
            await LoadTilesAsync(cal.Id);
            // The resource selection from the previous calendar is cleared before
            // BuildNewEventPanel, so the rebuilt panel starts without it.
            _selectedResourceEntityId = null;
            _selectedResourceName = null;
            BuildNewEventPanel();
        });
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Unregister our property-changed callbacks so the control stops writing into the
        // torn-down scheduler.
        NativeScheduler.UnregisterPropertyChangedCallback(Galtaro.Components.Scheduler.Controls.SchedulerControl.SelectedDateProperty, _selectedDateToken);
        // Each token was returned when its callback was registered and is needed here to remove
        // that exact callback.
        NativeScheduler.UnregisterPropertyChangedCallback(Galtaro.Components.Scheduler.Controls.SchedulerControl.AppointmentsProperty, _appointmentsToken);
        NativeScheduler.UnregisterPropertyChangedCallback(Galtaro.Components.Scheduler.Controls.SchedulerControl.CurrentViewProperty, _currentViewToken);
        NativeScheduler.UnregisterPropertyChangedCallback(Galtaro.Components.Scheduler.Controls.SchedulerControl.VisibleDaysProperty, _visibleDaysToken);
        NativeScheduler.UnregisterPropertyChangedCallback(Galtaro.Components.Scheduler.Controls.SchedulerControl.SelectedDatesProperty, _selectedDatesToken);
        // The ten settings callbacks are tracked in _settingTokens and are removed by their own
        // helper.
        UnregisterSettingPersistence();

        NativeScheduler.AppointmentEditRequested -= OnAppointmentEditRequested;
        NativeScheduler.AppointmentContextRequested -= OnAppointmentContextRequested;
        NativeScheduler.SelectionChanged -= OnSchedulerSelectionChanged;
        NativeScheduler.TileOptionToggled -= OnTileOptionToggled;
        NativeScheduler.AppointmentCreateRequested -= OnCreateRequested;
        NativeScheduler.EmptySlotSelected -= OnEmptySlotSelected;
        // The entity service may be null, so its handler is removed only when it exists.
        if (_currentEntityService is not null) _currentEntityService.CurrentEntityChanged -= OnCurrentEntityChanged;
        NativeScheduler.AppointmentMoveRequested -= OnMoveRequested;
        NativeScheduler.AppointmentResizeRequested -= OnResizeRequested;
        NativeScheduler.AppointmentsMoveRequested -= OnMoveManyRequested;
        NativeScheduler.AppointmentsResizeRequested -= OnResizeManyRequested;
        NativeScheduler.AppointmentsDeleteRequested -= OnDeleteRequested;
        NativeScheduler.ExternalAppointmentDropped -= OnExternalDropped;
        EventEditor.CloseRequested -= OnEditorCloseRequested;
        EventEditor.Saved -= OnEditorSaved;
        InnerMasterDetail.PaneDismissRequested -= OnEditorDismissRequested;
        SchedulerMap.CloseRequested -= OnMapCloseRequested;
        SchedulerMap.PopOutRequested -= OnMapPopOutRequested;

        // The flag is set after the handlers are removed and before the map window and store are
        // released.
        _tearingDown = true;
        // The window is taken out of the field before it is closed, and its Content is cleared
        // first.
        var map = _mapWindow; _mapWindow = null; if (map is not null) { map.Content = null; map.Close(); }
        _store?.Detach();
    }

    // ---- date window / visible range ----------------------------------------------------

    /// <summary>The range of appointments the store keeps loaded around the selected dates.</summary>
    private (DateTime From, DateTime To) CurrentWindow()
    {
        // MultiDateBounds returns first greater than last when no dates are selected, which sends
        // control to the month fallback below.
        var (first, last) = MultiDateBounds();
        // With the 10th to the 12th selected, the window runs from the 9th to the 14th.
        if (first <= last)
            return (first.AddDays(-1), last.AddDays(2));

        var day = NativeScheduler.SelectedDate.Date;
        // For a selected day of March 18, from is March 1 minus 14 days, which is February 15.
        var from = new DateTime(day.Year, day.Month, 1).AddDays(-14);
        // Continuing that example, February 15 plus one month is March 15, and plus 28 days is
        // April 12, so the window spans roughly two months around the selected month.
        var to = from.AddMonths(1).AddDays(28);
        return (from, to);
    }

    /// <summary>First and last selected date; MaxValue/MinValue when no dates are selected.</summary>
    private (DateTime First, DateTime Last) MultiDateBounds()
    {
        var dates = NativeScheduler.SelectedDates;
        // The bounds are inverted when nothing is selected so callers can test first <= last
        // instead of checking for null.
        if (dates is { Count: > 0 })
        {
            // Times are dropped so the bounds are whole days.
            var days = dates.Select(d => d.Date).ToList();
            return (days.Min(), days.Max());
        }
        return (DateTime.MaxValue, DateTime.MinValue);
    }

    private void OnSelectedDateChanged(DependencyObject sender, DependencyProperty dp)
    {
        // The load window changes only with the selected date, while the visible range below also
        // changes with the view parameters.
        var (from, to) = CurrentWindow();
        // The task is discarded, so a store failure here is not observed by this handler.
        _ = _store?.SetWindowAsync(from, to);
        UpdateVisibleRange();
    }

    private void OnViewParamsChanged(DependencyObject sender, DependencyProperty dp) => UpdateVisibleRange();

    private void UpdateVisibleRange()
    {
        var (from, to) = CurrentViewRange();
        _ = _store?.SetVisibleRangeAsync(from, to);
    }

    private (DateTime From, DateTime To) CurrentViewRange()
    {
        var view = NativeScheduler.CurrentView;
        // Day and Agenda views show exactly the selected dates when any are selected. Only
        // without a selection do they fall back to SelectedDate plus VisibleDays.
        if (view is Galtaro.Components.Scheduler.Models.SchedulerView.Day or Galtaro.Components.Scheduler.Models.SchedulerView.Agenda)
        {
            // Only the bounds are used, so selecting the 3rd and the 5th in Day view gives the 3rd
            // to the 6th, which includes the unselected 4th.
            var (first, last) = MultiDateBounds();
            if (first <= last)
                return (first, last.AddDays(1));
        }

        var day = NativeScheduler.SelectedDate.Date;
        switch (view)
        {
            case Galtaro.Components.Scheduler.Models.SchedulerView.Day:
                // Math.Max keeps the range at least one day long when VisibleDays is zero or
                // negative.
                return (day, day.AddDays(Math.Max(1, NativeScheduler.VisibleDays)));
            case Galtaro.Components.Scheduler.Models.SchedulerView.Week:
            case Galtaro.Components.Scheduler.Models.SchedulerView.Planner:
                var weekStart = StartOfWeek(day);
                // The Planner (resource rows) shows the same seven-day week.
                return (weekStart, weekStart.AddDays(7));
            case Galtaro.Components.Scheduler.Models.SchedulerView.Month:
                var monthStart = StartOfWeek(new DateTime(day.Year, day.Month, 1));
                // Six weeks, or 42 days, from the start of the week that holds the 1st covers
                // every date of any month.
                return (monthStart, monthStart.AddDays(42));
            case Galtaro.Components.Scheduler.Models.SchedulerView.Agenda:
                return (day, day.AddDays(Math.Max(1, NativeScheduler.VisibleDays)));
            default:
                return (day, day.AddDays(1));
        }
    }

    private DateTime StartOfWeek(DateTime d)
    {
        // Adding 7 keeps the value non-negative, because C#'s % keeps the sign of the dividend.
        // For a Sunday (0) with a Monday (1) first day, (7 + (0 - 1)) % 7 = 6, so the date moves
        // back six days to Monday.
        int diff = (7 + ((int)d.DayOfWeek - (int)NativeScheduler.FirstDayOfWeek)) % 7;
        return d.AddDays(-diff).Date;
    }

    /// <summary>
    /// Any change to the Appointments property checks whether the event loaded in the editor still
    /// falls in range.
    /// </summary>
    private void OnAppointmentsChanged(DependencyObject sender, DependencyProperty dp) => CloseEditorIfLoadedEventOutOfRange();

    // ---- settings persistence (per-user LocalSettings; scoped to the logged-in login) -

    /// <summary>The scoped settings key of the calendar the user last worked in; null when
    /// there is no scope.</summary>
    private string? CalendarSettingKey => Galtaro.Shell.Services.SettingScope.Key(_client, K, "CalendarId");

    /// <summary>
    /// Each value is applied only when its key exists and holds the expected type; a missing or
    /// mistyped value leaves the scheduler's current value in place.
    /// </summary>
    private void RestoreSettings()
    {
        // Purge the unscoped calendar key; the calendar id is read from the scoped key below.
        var p = _settings.Values;
        p.Remove(K + "CalendarId");
        // The view is stored as its enum name by SaveSettings, so a name that no longer parses is
        // ignored.
        if (p.TryGetValue(K + "View", out var v) && v is string viewName
            && Enum.TryParse<Galtaro.Components.Scheduler.Models.SchedulerView>(viewName, out var view))
            NativeScheduler.CurrentView = view;
        // The group mode is stored as an int, and the cast does not check that the value is a
        // defined member.
        if (p.TryGetValue(K + "Group", out v) && v is int group)
            NativeScheduler.GroupMode = (Galtaro.Components.Scheduler.Models.SchedulerGroupMode)group;
        if (p.TryGetValue(K + "HideIdle", out v) && v is bool hide)
            NativeScheduler.HideIdleResources = hide;
        if (p.TryGetValue(K + "ColW", out v) && v is double colW)
            NativeScheduler.ColumnMinWidth = colW;
        if (p.TryGetValue(K + "Corner", out v) && v is double corner)
            NativeScheduler.AppointmentCornerRadius = corner;
        if (p.TryGetValue(K + "ShowTiles", out v) && v is bool showTiles)
            NativeScheduler.ShowTiles = showTiles;
        if (p.TryGetValue(K + "FirstDay", out v) && v is int firstDay)
            NativeScheduler.FirstDayOfWeek = (DayOfWeek)firstDay;
        // Work hours are stored as whole minutes from midnight, so 480 restores 8:00.
        if (p.TryGetValue(K + "WorkStart", out v) && v is int workStart)
            NativeScheduler.WorkDayStart = System.TimeSpan.FromMinutes(workStart);
        if (p.TryGetValue(K + "WorkEnd", out v) && v is int workEnd)
            NativeScheduler.WorkDayEnd = System.TimeSpan.FromMinutes(workEnd);
        // The time increment is rebuilt only when all three keys are present with the right types;
        // if any one is missing, the current increment stays.
        if (p.TryGetValue(K + "TickMajor", out v) && v is int major
            && p.TryGetValue(K + "TickMinor", out var minorValue) && minorValue is int minor
            && p.TryGetValue(K + "TickPpm", out var ppmValue) && ppmValue is double ppm)
            NativeScheduler.TimeIncrement = new Galtaro.Components.Scheduler.Models.TimeIncrementConfig
            {
                MajorTick = System.TimeSpan.FromMinutes(major),
                MinorTick = System.TimeSpan.FromMinutes(minor),
                PixelsPerMinute = ppm,
            };
        // The restored id is consumed later by PopulateCalendarsAsync when the calendar list
        // arrives.
        if (CalendarSettingKey is { } calKey && p.TryGetValue(calKey, out v) && v is int calId)
            _restoredCalendarId = calId;
    }

    /// <summary>
    /// Calling this before RestoreSettings would make each restored assignment run SaveSettings,
    /// which could overwrite keys that have not been read yet with the scheduler's current values.
    /// </summary>
    private void RegisterSettingPersistence()
    {
        // Clearing first means a repeated call does not register each callback twice.
        UnregisterSettingPersistence();
        foreach (var dp in new[] { Galtaro.Components.Scheduler.Controls.SchedulerControl.CurrentViewProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.GroupModeProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.HideIdleResourcesProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.ColumnMinWidthProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.FirstDayOfWeekProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.WorkDayStartProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.WorkDayEndProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.TimeIncrementProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.AppointmentCornerRadiusProperty,
                                   Galtaro.Components.Scheduler.Controls.SchedulerControl.ShowTilesProperty })
        {
            // A change to any of these ten properties rewrites every setting, not just the one
            // that changed.
            var token = NativeScheduler.RegisterPropertyChangedCallback(dp, (_, _) => SaveSettings());
            // The property is kept with its token because unregistration needs both.
            _settingTokens.Add((dp, token));
        }
    }

    private void UnregisterSettingPersistence()
    {
        foreach (var (dp, token) in _settingTokens) NativeScheduler.UnregisterPropertyChangedCallback(dp, token);
        _settingTokens.Clear();
    }

    /// <summary>
    /// The keys and types written here mirror what RestoreSettings reads back.
    /// </summary>
    private void SaveSettings()
    {
        // Raw key: `CalendarCombo_SelectionChanged` writes the SCOPED calendar key on its own.
        var p = _settings.Values;
        p[K + "View"] = NativeScheduler.CurrentView.ToString();
        p[K + "Group"] = (int)NativeScheduler.GroupMode;
        p[K + "HideIdle"] = NativeScheduler.HideIdleResources;
        p[K + "ColW"] = NativeScheduler.ColumnMinWidth;
        p[K + "Corner"] = NativeScheduler.AppointmentCornerRadius;
        p[K + "ShowTiles"] = NativeScheduler.ShowTiles;
        p[K + "FirstDay"] = (int)NativeScheduler.FirstDayOfWeek;
        // TotalMinutes is truncated by the cast, so a start of 8:30:45 is stored as 510.
        p[K + "WorkStart"] = (int)NativeScheduler.WorkDayStart.TotalMinutes;
        p[K + "WorkEnd"] = (int)NativeScheduler.WorkDayEnd.TotalMinutes;
        // A null TimeIncrement falls back to Default, so all three tick keys are always written
        // and RestoreSettings can find them together.
        var tick = NativeScheduler.TimeIncrement ?? Galtaro.Components.Scheduler.Models.TimeIncrementConfig.Default;
        p[K + "TickMajor"] = (int)tick.MajorTick.TotalMinutes;
        p[K + "TickMinor"] = (int)tick.MinorTick.TotalMinutes;
        p[K + "TickPpm"] = tick.PixelsPerMinute;
    }

    // ---- Scheduler selection / move / resize / create ----------------------------------

    private void OnSchedulerSelectionChanged(object? sender, IReadOnlyList<Galtaro.Components.Scheduler.Models.AppointmentModel> selection)
    {
        Galtaro.Shell.Helpers.SafeUi.FireAndForget(async () =>
        {
            // While ApplyStoreSelectionToScheduler is pushing a selection, nothing is sent back to
            // the store. Otherwise only int ids are forwarded.
            if (!_applyingStoreSelection)
                _ = _store?.SetSelectedAppointmentsAsync(selection.Where(a => a.Id is int).Select(a => (int)a.Id!).ToArray());
            // The adornment buttons are rebuilt for every selection change, and the argument is
            // false when the selection is empty.
            RebuildAdornmentButtons(selection.Count > 0);

            // A single selection with exactly one resource id selects that resource.
            if (selection.Count == 1)
            {
                var ids = selection[0].ResourceIds;
                // A ResourceIds list holding exactly one int selects that resource. A list with
                // several entries, or a non-int entry, leaves the resource selection as it is.
                if (ids is { Count: 1 } && ids[0] is int rid) { SetSelectedResource(rid); }
            }

            if (selection.Count > 1)
            {
                // A multi-selection closes the open editor only when
                // EnsureCanLeaveCurrentEventAsync returns true; otherwise the pane stays open.
                if (InnerMasterDetail.IsPaneOpen && await EnsureCanLeaveCurrentEventAsync())
                    CloseEditorPane();
            }
            else if (selection.Count == 1 && InnerMasterDetail.IsPaneOpen
                     && selection[0].Id is int id && id > 0)
            {
                // With the pane open, selecting a single appointment with a positive id switches
                // the editor to that event; ids of zero or less are not loaded.
                await LoadEventIntoEditorAsync(id);
            }
        });
    }

    // ---- Resource picker --------------------------------------------------------------

    private void ResourceCheckBox_Click(object sender, RoutedEventArgs e)
    {
        // IsChecked may be null for an indeterminate box, and the comparison with true treats that
        // as unchecked.
        if (sender is CheckBox cb && cb.DataContext is SelectableResource r)
            _ = _store?.SetResourceSelectedAsync(r.Id, cb.IsChecked == true);
    }

    private void SelectAllCheckBox_Click(object sender, RoutedEventArgs e)
        => _ = _store?.SetAllResourcesSelectedAsync(SelectAllCheckBox.IsChecked == true);

    /// <summary>
    /// Async void is used for the event handler, and nothing happens when no store is set.
    /// </summary>
    private async void RefreshButton_Click(object sender, RoutedEventArgs e)
    {
        if (_store is not null)
        {
            await _store.RefreshAsync();
        }
    }

    // ---- Scheduler write callbacks ------------------------------------------------------

    private int CurrentCalendarId => _store?.CalendarId ?? 0;
    /// <summary>
    /// Null when the client or its tenant is missing, and OnCreateRequested then returns early.
    /// </summary>
    private Galtaro.Api.Client.Areas.Scheduler.SchedulerArea? Scheduler => _client?.GaltaroTenant?.Scheduler;

    /// <summary>Asks the store to refresh the changed appointments.</summary>
    private void QueueDeltaSync() => _store?.DeltaRefreshAsync();

    private void OnCreateRequested(object sender, Galtaro.Components.Scheduler.Contracts.AppointmentCreateArgs e)
    {
        // Creation needs a store, an API area and a positive calendar id.
        if (_store is null || Scheduler is not { } sched || CurrentCalendarId <= 0) return;
        var types = _store.DefaultEventTypes;
        // With several default types, a flyout offers one item per type, and each item captures
        // its own typeId for QuickCreateAsync.
        if (types.Count > 1)
        {
            var flyout = new MenuFlyout();
            foreach (var t in types)
            {
                int typeId = t.Id;
                var item = new MenuFlyoutItem { Text = t.Name };
                item.Click += (_, _) => _ = QuickCreateAsync(sched, e, typeId);
                flyout.Items.Add(item);
            }
            ShowFlyoutAt(flyout, e.Position);
            return;
        }
        // With exactly one type its id is used; with none, 0 is passed.
        _ = QuickCreateAsync(sched, e, types.Count == 1 ? types[0].Id : 0);
    }

    // ---- Appointment context menu -------------------------------------------------------

    private void OnAppointmentContextRequested(object? sender, Galtaro.Components.Scheduler.Contracts.AppointmentContextRequestedArgs e)
    {
        // Only appointments whose Tag holds the appointment DTO get a menu.
        if (e.Appointment.Tag is not Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto dto) return;
        var appt = e.Appointment;

        var panel = new StackPanel { MinWidth = 240 };
        // Open is offered only for appointments with a positive id.
        if (dto.Id > 0)
            panel.Children.Add(MenuActionRow("Open", () => OpenAppointment(dto), true, false, null));

        // One row per distinct participant entity.
        var seen = new HashSet<int>();
        var participants = new List<UIElement>();
        foreach (var role in dto.Roles)
        {
            // seen.Add returns false for a repeat, so an entity that holds several roles gets one
            // row; entity ids of zero or less are skipped.
            if (role.EntityId > 0 && seen.Add(role.EntityId))
                participants.Add(ParticipantRow(role));
        }
        // The separator is added only when at least one participant row exists.
        if (participants.Count > 0)
        {
            panel.Children.Add(MenuSeparator());
            foreach (var row in participants)
                panel.Children.Add(row);
        }

        panel.Children.Add(MenuSeparator());
        panel.Children.Add(ReportsRow());
        panel.Children.Add(MenuSeparator());
        panel.Children.Add(MenuSectionHeader("Status"));
        // Each check builds an update DTO with only its own flag set, passing the new value v.
        panel.Children.Add(StatusCheck(appt, "Complete", appt.IsComplete, v => new Galtaro.Data.Dto.Events.EventStatusUpdateDto { IsComplete = v }));
        panel.Children.Add(StatusCheck(appt, "Confirmed", appt.IsConfirmed, v => new Galtaro.Data.Dto.Events.EventStatusUpdateDto { IsConfirmed = v }));
        panel.Children.Add(StatusCheck(appt, "Cancelled", appt.IsCancelled, v => new Galtaro.Data.Dto.Events.EventStatusUpdateDto { IsCancelled = v }));
        panel.Children.Add(StatusCheck(appt, "Tentative", appt.IsTentative, v => new Galtaro.Data.Dto.Events.EventStatusUpdateDto { IsTentative = v }));
        panel.Children.Add(MenuSeparator());
        panel.Children.Add(MenuSectionHeader("Actions"));
        // Copy is disabled for locked appointments.
        panel.Children.Add(MenuActionRow("Copy", () => CopyAppointment(appt), !appt.IsLocked, false, null));
        panel.Children.Add(MoveRow(appt));
        panel.Children.Add(MenuActionRow("Delete", () => DeleteAppointment(appt), true, true, null));

        // The flyout is kept in a field so the go-to-entity handler below can hide it.
        _appointmentContextFlyout = new Flyout
        {
            Content = new ScrollViewer
            {
                Content = panel,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                MaxHeight = 520,
            },
        };

        if (_currentEntityService is not null)
        {
            // A go-to-entity request made while the menu is open hides the menu.
            void OnGoToEntityRequested(object? s, int entityId) => _appointmentContextFlyout?.Hide();
            _currentEntityService.GoToEntityRequested += OnGoToEntityRequested;
            // The handler is removed when the flyout closes, so handlers from earlier menus do not
            // build up on the service.
            _appointmentContextFlyout.Closed += (_, _) => _currentEntityService.GoToEntityRequested -= OnGoToEntityRequested;
        }

        ShowFlyoutAt(_appointmentContextFlyout, e.Position);
    }
}
