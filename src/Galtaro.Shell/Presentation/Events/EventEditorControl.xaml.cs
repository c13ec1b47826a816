/*
 * Code-behind for an event editor that fills its pickers and date/time fields from an
 * EventEditorViewModel and passes edits, save, cancel, delete and lock toggles back to it.
 * OnLoaded fills the lookup lists once a view model is present, and LoadEvent writes one event's
 * values into the controls. Both set _suppressDirty while they work, so selection changes made by
 * code are not taken as user edits; otherwise the change handlers mark the model dirty. Custom
 * fields arrive asynchronously and are dropped if another event has been loaded in the meantime.
 * TrySaveAsync lets a host wait for the user's Save or Cancel on either action bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Windows.System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
namespace Galtaro.Shell.Presentation.Events;

public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    // =======================================================================
    // HideFooter
    // =======================================================================
    public bool HideFooter
    {
        get => _hideFooter;
        set
        {
            // The field is stored first because UpdateBottomBars and UpdateCloseButton both read
            // _hideFooter rather than the incoming value.
            _hideFooter = value;

            // Let the footer action bar manage its own visibility from this flag.
            UpdateBottomBars();

            // The header close button follows the same flag.
            UpdateCloseButton();
        }
    }

    private void UpdateCloseButton()
    {
        // The button is collapsed when the footer is hidden and visible otherwise; nothing happens
        // while the named element is still null.
        if (null != CloseEditorButton)
            CloseEditorButton.Visibility = _hideFooter ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>
    /// CloseRequested is raised only by the header close button; Saved is raised by OnSaveRequested
    /// after a save operation completes successfully.
    /// </summary>
    public event EventHandler? CloseRequested;
    public event EventHandler? Saved;

    /// <summary>
    /// Returns false at once without a view model; otherwise the task stays pending until either
    /// action bar raises SaveRequested or CancelRequested, and the first of these decides the
    /// result.
    /// </summary>
    public async Task<bool> TrySaveAsync()
    {
        var vm = DataContext as EventEditorViewModel;
        if (null == vm)
            return false;

        var tcs = new TaskCompletionSource<bool>();

        // Local async void handler: it waits for the view model's SaveOperation, and a faulted or
        // cancelled operation either throws into the catch or fails the success check, so both
        // give false.
        async void OnSaveOnce(object? sender, EventArgs e)
        {
            try
            {
                // Wait for the Save command to actually finish
                await vm.SaveOperation;

                var stillFailed = !vm.SaveOperation.IsCompletedSuccessfully;
                // True needs a non-null sender and a successfully completed operation;
                // TrySetResult ignores every call after the first.
                tcs.TrySetResult((null != sender) && !stillFailed);
            }
            catch
            {
                tcs.TrySetResult(false);
            }
        }

        void OnCancelOnce(object? sender, EventArgs e)
        {
            tcs.TrySetResult(false);
        }

        // Both bars are wired because either the wide or the narrow one may be the one the user
        // sees.
        ActionBarWide.SaveRequested += OnSaveOnce;
        ActionBarNarrow.SaveRequested += OnSaveOnce;
        ActionBarWide.CancelRequested += OnCancelOnce;
        ActionBarNarrow.CancelRequested += OnCancelOnce;

        // The handlers are attached before MarkDirty runs, so a Save or Cancel raised in response
        // to it is not missed.
        vm.MarkDirty.Execute(null);
        var result = await tcs.Task;

        // Detaching after the result stops repeated TrySaveAsync calls from stacking handlers onto
        // the bars.
        ActionBarWide.SaveRequested -= OnSaveOnce;
        ActionBarNarrow.SaveRequested -= OnSaveOnce;
        ActionBarWide.CancelRequested -= OnCancelOnce;
        ActionBarNarrow.CancelRequested -= OnCancelOnce;

        return result;
    }
    public EventEditorControl() 
    {
        InitializeComponent();
        // Lookup lists are filled on Loaded rather than here, since they need the DataContext view
        // model.
        Loaded += OnLoaded;
    }

    const double NarrowWidthThreshold = 520;

    /// <summary>
    /// While true, the form change handlers skip marking the model dirty; OnLoaded and LoadEvent
    /// set it and clear it again in a finally block.
    /// </summary>
    bool _suppressDirty;
    bool _isNarrow;
    bool _isLocked;

    // Track footer layout mode.
    bool _isFooterStacked;

    // Width at which we switch from wide (two-column) → narrow (stacked)
    const double FooterStackThreshold = 640;

    private bool _hideFooter;
    private bool _sectionsTwoCol = true;
    private const double SectionsTwoColMinWidth = 660;
    /// <summary>
    /// Id of the event currently shown, 0 when the editor is cleared; LoadCustomFieldsAsync
    /// compares against it to discard late responses.
    /// </summary>
    private int _loadedEventId;
    private List<EventAdornmentEditDto> _eventAdornments = new();
    private IReadOnlyList<AdornmentTemplateDto> _adornmentTemplates = Array.Empty<AdornmentTemplateDto>();
    /// <summary>
    /// Grouped source for EventTypeList; SyncTypeSelection walks its Source to find the option
    /// matching a type id.
    /// </summary>
    private readonly CollectionViewSource _eventTypeCvs = new() { IsSourceGrouped = true };
    private bool _orderBladeActive;
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        var vm = DataContext as EventEditorViewModel;
        if (null != vm)
        {
            var template = await vm.LoadAdornmentTemplates();
            _adornmentTemplates = template;
            // ToList gives the control its own list of the model's adornments, and a null value
            // becomes an empty list.
            _eventAdornments = vm.Model.Adornments.Value?.ToList() ?? new();

            // The grouped type list and the status and priority lists the Sync*Selection helpers read;
            // the loaded event's values are matched again once the lists are in.
            var groups = await vm.Model.EventTypeGroups;
            var statuses = await vm.Model.EventStatuses;
            // Priorities are requested through LoadPrioritiesAsync before the Priorities value is
            // awaited.
            await vm.Model.LoadPrioritiesAsync();
            var priorities = await vm.Model.Priorities;
            // Filling the lists selects their first item, which the change handlers would take for an edit.
            _suppressDirty = true;
            try
            {
                _eventTypeCvs.Source = groups;
                EventTypeList.ItemsSource = _eventTypeCvs.View;
                EventStatusCombo.ItemsSource = statuses;
                PriorityCombo.ItemsSource = priorities;
                var loaded = await vm.Model.Event;
                // A null loaded event passes null ids, which the Sync helpers treat as no
                // selection.
                SyncTypeSelection(loaded?.EventType?.Id);
                SyncStatusSelection(loaded?.EventStatus?.Id);
                SyncPrioritySelection(loaded?.Priority?.Id);
            }
            finally { _suppressDirty = false; }
        }
    }

    #region Command Handlers

    #region Lazy Loading
    private async Task LoadCustomFieldsAsync(int eventId)
    {        
        // The service provider comes from the navigation region of this control, falling back to
        // the global ServiceLocator when the region has none.
        var client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetService<IGaltaroClient>();

        // With no client, or an id of 0 or less for an unsaved event, the panel gets no links, a
        // save callback that does nothing and no delete callback.
        if (null == client || eventId <= 0)
        {
            EventCustomFields.Initialize(Array.Empty<CustomFieldLinkDto>(), _ => Task.CompletedTask, null);
            return;
        }

        var links = await client.GaltaroTenant.Event.GetCustomFieldsAsync(eventId);
        // Guards against out-of-order replies: if LoadEvent(5) is followed by LoadEvent(7) before
        // event 5's fields return, _loadedEventId is 7 by then, and the fields for 5 are dropped.
        if (eventId != _loadedEventId)
            return;

        EventCustomFields.Initialize(
            links,
            onSave: dto => client.GaltaroTenant.Event.SaveCustomFieldAsync(dto),
            onDelete: id => client.GaltaroTenant.Event.DeleteCustomFieldAsync(id));
    }

    #endregion Lazy Loading
    #endregion Command Handlers

    #region ADORNMENTS / ENGAGE ORDER BLADE
    #region Event Adornments Model

    /// <summary>
    /// Populates the editor from the supplied event and refreshes the adornments panel.
    /// </summary>
    public void LoadEvent(EventInformationDto? ev)
    {
        _suppressDirty = true;
        try
        {
            // ------------------------------------------------------------------
            // Null guard — new event / cleared editor.
            // Don't try to resolve any lookups; just blank the fields and return.
            // ------------------------------------------------------------------
            if (null == ev)
            {
                // The null branch also empties custom fields, unlocks the controls and sets the
                // report target and _loadedEventId to 0, so nothing from the previous event
                // remains.
                EventTypeLabel.Text = "(none)";
                EventTypeList.SelectedItem = null;
                EventStatusCombo.SelectedItem = null;
                PriorityCombo.SelectedItem = null;
                StartField.Date = null;
                StartField.Time = null;
                EndField.Date = null;
                EndField.Time = null;

                EventCustomFields.Initialize(Array.Empty<CustomFieldLinkDto>(), _ => Task.CompletedTask, null);

                ApplyLockedState(false);
                ReportBar.TargetEntityId = 0;
                _loadedEventId = 0;
                _eventAdornments = new List<EventAdornmentEditDto>();
                RenderAdornments();
                UpdateBottomBars();
                return;
            }

            // Custom fields and orders are fired without awaiting; their results land later, and
            // LoadCustomFieldsAsync checks _loadedEventId before applying.
            _ = LoadCustomFieldsAsync(ev.EventId);
            _ = LoadOrdersAsync(ev.EventId);
            ResetToEventBlade();

            SyncTypeSelection(ev.EventType?.Id);
            SyncStatusSelection(ev.EventStatus?.Id);
            SyncPrioritySelection(ev.Priority?.Id);
            StartField.Date = ev.StartDate;
            StartField.Time = ev.StartTime;
            EndField.Date = ev.EndDate;
            EndField.Time = ev.EndTime;

            ApplyLockedState(ev.IsLocked);
            // The report target is the first linked entity with a non-null Entity whose Id is
            // above 0; for entities with ids 0 and 12, it is 12, and it is 0 when none qualify.
            ReportBar.TargetEntityId = ev.EventEntities?.FirstOrDefault(x => ((x.Entity is not null) && (x.Entity.Id > 0)))?.Entity.Id ?? 0;
            _loadedEventId = ev.EventId;

            _eventAdornments = ev.Adornments?.ToList() ?? new List<EventAdornmentEditDto>();
            RenderAdornments();
        }
        finally
        {
            // Clearing the flag in finally means a throw during loading cannot leave the change
            // handlers silenced for good.
            _suppressDirty = false;
        }
        // Controls can raise change events after the load has finished, which would
        // mark the editor dirty. Explicitly clear the flag here so the action bar
        // doesn't light up on an unmodified selection. Deferred via DispatcherQueue
        // so it runs after all pending control-change events drain.
        DispatcherQueue.TryEnqueue(async () =>
        {
            if (DataContext is EventEditorViewModel vm)
                await vm.Model.IsDirty.SetAsync(false, ct: CancellationToken.None);
        });
    }

    #endregion Event Adornments Model
    #endregion ADORNMENTS / ENGAGE ORDER BLADE

    #region Event Handlers

    /// <summary>
    /// Stores the flag and enables or disables every editing control together, then has both action
    /// bars follow it.
    /// </summary>
    private void ApplyLockedState(bool isLocked)
    {
        _isLocked = isLocked;
        bool editable = !isLocked;

        EventTypeButton.IsEnabled = editable;
        EventStatusCombo.IsEnabled = editable;
        PriorityCombo.IsEnabled = editable;
        StartField.IsEnabled = editable;
        EndField.IsEnabled = editable;
        NotesBox.IsEnabled = editable;
        MemoBox.IsEnabled = editable;
        AddParticipantButton.IsEnabled = editable;
        ParticipantsList.IsEnabled = editable;
        AddAdornmentButton.IsEnabled = editable;
        // The adornments panel stops taking pointer input instead of being disabled.
        AdornmentsPanel.IsHitTestVisible = editable;

        AddOrderButton.IsEnabled = editable;

        // EditName_Click and ExitNameEditMode decide from LockIcon's visibility, not from
        // _isLocked.
        EditNameButton.Visibility = isLocked ? Visibility.Collapsed : Visibility.Visible;

        // Save/Cancel/Delete on both bars follow the lock state.
        ActionBarWide.ShowSaveCancel = editable;
        ActionBarWide.IsDeleteEnabled = editable;
        ActionBarNarrow.ShowSaveCancel = editable;
        ActionBarNarrow.IsDeleteEnabled = editable;

        UpdateBottomBars();
    }

    private void SyncTypeSelection(int? id)
    {
        // Null and 0 both mean no type is set.
        if (!id.HasValue || id.Value == 0)
        {
            EventTypeLabel.Text = "(none)";
            EventTypeList.SelectedItem = null;
            return;
        }
        // The first option in any group whose type id matches is selected, and the label shows its
        // display name.
        if (_eventTypeCvs.Source is IEnumerable<EventEditorModel.EventTypeGroup> groups)
        {
            foreach (var g in groups)
                foreach (var opt in g)
                    if (opt.Type.Id == id.Value)
                    {
                        EventTypeLabel.Text = opt.DisplayName;
                        EventTypeList.SelectedItem = opt;   // highlights the matching leaf
                        return;
                    }
        }
        // An id with no matching option, including any id before OnLoaded has set the source,
        // shows as "(type #12)" for id 12 and clears the selection.
        EventTypeLabel.Text = $"(type #{id})";
        EventTypeList.SelectedItem = null;
    }

    /// <summary>
    /// An id not found among the combo's items leaves the current selection as it is; before
    /// OnLoaded assigns ItemsSource, the combo has no items to match.
    /// </summary>
    private void SyncStatusSelection(int? id)
    {
        if (!id.HasValue || id.Value == 0)
        {
            EventStatusCombo.SelectedItem = null;
            return;
        }
        foreach (var item in EventStatusCombo.Items)
        {
            if (item is Galtaro.Data.Dto.IHasIntId h && h.Id == id.Value)
            {
                EventStatusCombo.SelectedItem = item;
                return;
            }
        }
    }

    private void SyncPrioritySelection(int? id)
    {
        if (!id.HasValue || id.Value == 0)
        {
            PriorityCombo.SelectedItem = null;
            return;
        }
        // Same matching as SyncStatusSelection: items are compared through IHasIntId, and an
        // unmatched id changes nothing.
        foreach (var item in PriorityCombo.Items)
        {
            if (item is Galtaro.Data.Dto.IHasIntId h && h.Id == id.Value)
            {
                PriorityCombo.SelectedItem = item;
                return;
            }
        }
    }

    #region Combo/Memo Changes

    /// <summary>
    /// Text edits count as changes only outside a programmatic load.
    /// </summary>
    private void OnFormChanged(object sender, TextChangedEventArgs e)
    {
        if (!_suppressDirty)
            MarkDirtyOnVm();
    }

    private void OnCheckChanged(object sender, RoutedEventArgs e)
    {
        if (!_suppressDirty)
            MarkDirtyOnVm();
    }

    private void EventTypeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty)
            return;
        if (sender is not ListView lv || lv.SelectedItem is null)
            return;
        // Selecting a group header clears the selection; that clear raises SelectionChanged again
        // with a null item, which returns at the null check.
        if (lv.SelectedItem is EventEditorModel.EventTypeGroup grp)
        {
            // Don't leave a group selected.
            lv.SelectedItem = null;
            return;
        }
        var opt = lv.SelectedItem as EventEditorModel.EventTypeOption;
        // This path uses the view model's MarkDirty command, whereas the other handlers call the
        // model through MarkDirtyOnVm.
        EventTypeLabel.Text = opt?.DisplayName ?? "(none)";
        (DataContext as EventEditorViewModel)?.MarkDirty.Execute(null);
    }


    private void StartField_ValueChanged(object sender, EventArgs e) => OnStartFieldChanged(sender, e);

    /// <summary>
    /// Writes the new end values straight into the loaded event object; EndDateSet is set only when
    /// a date is present, and an empty date or time field leaves the stored value unchanged.
    /// </summary>
    private async void EndField_ValueChanged(object sender, EventArgs e)
    {
        if (_suppressDirty || DataContext is not EventEditorViewModel vm) return;
        if (await vm.Model.Event is { } ev)
        {
            if (EndField.Date is { } d) { ev.EndDate = d; ev.EndDateSet = true; }
            if (EndField.Time is { } t) ev.EndTime = t;
        }
        MarkDirtyOnVm();
    }

    /// <summary>
    /// Fire-and-forget: callers do not wait for the model's MarkDirty to finish.
    /// </summary>
    private async void MarkDirtyOnVm()
    {
        var vm = DataContext as EventEditorViewModel;
        if (null != vm)
            await vm.Model.MarkDirty(CancellationToken.None);
    }

    #endregion Combo/Memo Changes
    #region Name Edit Mode (display → editor)
    private void EditName_Click(object sender, RoutedEventArgs e)
    {
        // Name editing is refused while the lock icon is visible.
        if (LockIcon.Visibility == Visibility.Visible)
            return;
        NameDisplay.Visibility = Visibility.Collapsed;
        NameEditor.Visibility = Visibility.Visible;
        EditNameButton.Visibility = Visibility.Collapsed;
        // Focusing and then selecting all makes typing replace the whole name.
        NameEditor.Focus(FocusState.Programmatic);
        NameEditor.SelectAll();
    }

    private void NameEditor_LostFocus(object sender, RoutedEventArgs e)
    {
        ExitNameEditMode();
    }

    private void NameEditor_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        var key = e.Key;
        bool submit = key == VirtualKey.Enter;

        // Enter and Escape both leave edit mode the same way; marking the key handled keeps it
        // from reaching parent elements.
        if (submit || key == VirtualKey.Escape)
        {
            ExitNameEditMode();
            e.Handled = true;
        }
    }

    private void ExitNameEditMode()
    {
        NameDisplay.Visibility = Visibility.Visible;
        NameEditor.Visibility = Visibility.Collapsed;
        // The edit button comes back only when the lock icon is hidden.
        EditNameButton.Visibility = LockIcon.Visibility == Visibility.Visible
                                        ? Visibility.Collapsed
                                        : Visibility.Visible;
    }

    #endregion Name Edit Mode (display → editor)

    #region Save / Cancel / Unlock / MouseOver (wide bar)


    private async void OnSaveRequested(object sender, EventArgs e)
    {
        var vm = DataContext as EventEditorViewModel;
        if (null != vm)
        {
            // The command is awaited first, so SaveOperation read next belongs to this save.
            await vm.SaveCommand.ExecuteAsync(null);
            var operation = vm.SaveOperation;

            // A null or unsuccessful operation leaves the model dirty and raises no Saved.
            if ((null != operation) && (operation.IsCompletedSuccessfully))
            {
                await vm.Model.IsDirty.SetAsync(false, ct: CancellationToken.None);
                Saved?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Header X — ask the host to close the editor blade. Purely a view event.</summary>
    private void CloseEditor_Click(object sender, RoutedEventArgs e)
    {
        CloseRequested?.Invoke(this, EventArgs.Empty);
    }

    private async void OnCancelRequested(object sender, EventArgs e)
    {
        var vm = DataContext as EventEditorViewModel;
        if (null != vm)
        {
            // The load command is awaited so that LoadEvent reads the event as reloaded rather
            // than as edited.
            await vm.LoadCommand.ExecuteAsync(null);
            // Start, End, type, status and priority are filled by LoadEvent, not bound: the event as loaded goes back into them.
            LoadEvent(await vm.Model.Event);
        }
    }

    /// <summary>
    /// The lock change goes to the view model; the controls are re-gated only when ApplyLockedState
    /// runs, as it does in LoadEvent.
    /// </summary>
    private async void Unlock_Click(object sender, RoutedEventArgs e)
    {
        var vm = DataContext as EventEditorViewModel;
        if (null != vm)
            await vm.ToggleLockAsync();
    }

    /// <summary>
    /// The delete goes straight to the model.
    /// </summary>
    private async void OnDeleteRequested(object sender, EventArgs e)
    {
        var vm = DataContext as EventEditorViewModel;
        if (null != vm)
            await vm.Model.DeleteAsync();
    }

    #endregion Save / Cancel / Unlock / MouseOver (wide bar)
    #endregion Event Handlers
}
