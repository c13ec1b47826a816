/*
 * Edits one recurring record in a control whose DataContext is a RecurringEditorViewModel.
 * LoadRecurring writes a RecurringDto into the schedule, order, payment, event and history
 * controls while _suppressDirty holds back the change handlers, then queues a reset of the model's
 * dirty flag. After that, each schedule control's handler marks the model dirty, forwards the new
 * value to the view model and refreshes the schedule summary. Each expander's Expanding handler
 * snapshots its group from the model's current DTO; the Schedule and Order Cancel handlers copy
 * that snapshot back into the DTO and the controls before collapsing, while Save goes through
 * SaveAndCollapseAsync.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl : UserControl
{
    /// <summary>
    /// True only while this code writes control values itself, so the change handlers that check it
    /// neither mark the model dirty nor push values back; every place that sets it clears it in a
    /// finally block, so an exception cannot leave it stuck at true.
    /// </summary>
    bool _suppressDirty;
    int _nextTempId = -1;

    public event EventHandler? CloseRequested;

    /// <summary>
    /// Raised after a save completes successfully.
    /// </summary>
    public event EventHandler? Saved;

    public RecurringEditorControl()
    {
        InitializeComponent();

        // The error banner is refreshed on Loaded rather than in the constructor, because
        // DataContext is normally not yet set during construction.
        Loaded += OnLoaded;
    }

    async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // If DataContext is not the view model at load time, the banner is not refreshed by this
        // handler at all.
        var vm = DataContext as RecurringEditorViewModel;
        if (vm is null) return;

        await UpdateErrorBanner(vm);
    }

    // ──────────────────────────── public hooks ────────────────────────────

    public void LoadRecurring(RecurringDto? dto)
    {
        _suppressDirty = true;
        try
        {
            // A null record resets the controls to blank defaults with a frequency of 1 and hidden
            // history; this early return still runs the finally block, but it skips the dirty-flag
            // reset queued at the end of the method.
            if (dto is null)
            {
                StartField.Date = null;
                EndField.Date = null;
                FrequencyBox.Value = 1;
                FrequencyTypeCombo.SelectedItem = null;
                NoteBox.Text = string.Empty;
                NextDateText.Text = string.Empty;
                OrderPanel.IsExpanded = false;
                PaymentPanel.IsExpanded = false;
                EventPanel.IsExpanded = false;
                HistoryPanel.Visibility = Visibility.Collapsed;
                return;
            }

            // ToOffset turns the DateOnly into midnight of that day at offset zero, which is the
            // form the date picker takes.
            StartField.Date = ToOffset(dto.StartDate);
            EndField.Date = dto.EndDate is { } end ? ToOffset(end) : null;
            // A stored frequency below 1, such as 0 or -3, is shown as 1; the DTO itself keeps its
            // value.
            FrequencyBox.Value = dto.Frequency < 1 ? 1 : dto.Frequency;
            // The frequency type can only be selected if the combo's items are already loaded;
            // otherwise the selection is cleared.
            SelectFrequencyType(dto.FrequencyTypeId);
            NoteBox.Text = dto.Note ?? string.Empty;
            // The format "d" gives the current culture's short date, and a null next date shows a
            // dash.
            NextDateText.Text = dto.NextDate is { } nd ? $"Next run: {nd:d}" : "Next run: —";

            RenderConfig(dto);
            RenderHistory(dto);
        }
        finally
        {
            _suppressDirty = false;
        }

        // Reset the dirty flag on the UI thread once loading has finished.
        DispatcherQueue.TryEnqueue(async () =>
        {
            // DataContext is checked when the queued callback runs, not when it was queued, so if
            // it is no longer the view model by then the flag is left as it was.
            if (DataContext is RecurringEditorViewModel vm)
                await vm.Model.IsDirty.SetAsync(false);
        });
    }

    void RenderConfig(RecurringDto dto)
    {
        // Any null config group is replaced by an empty one on the passed DTO itself, so the
        // rendering below and the later expander snapshots never see a null group.
        dto.OrderConfig ??= new RecurringOrderConfigDto();
        dto.PaymentConfig ??= new RecurringPaymentConfigDto();
        dto.EventConfig ??= new RecurringEventConfigDto();

        SelectComboById(OrderTypeCombo, dto.OrderConfig.OrderTypeId);
        SelectComboById(InventoryLocationCombo, dto.OrderConfig.InventoryLocationId);

        RebuildItemTree(dto.OrderConfig);
        OrderEntitiesList.ItemsSource = dto.OrderConfig.Entities;
        // The roles load is not awaited, so it can finish after LoadRecurring has returned and
        // _suppressDirty is already false again.
        _ = LoadOrderRolesAsync(dto.OrderConfig.OrderTypeId);

        // Payment
        PayInvoiceCheck.IsChecked = dto.PaymentConfig.PayExistingInvoice is not null;
        RenderPayInvoice(dto.PaymentConfig.PayExistingInvoice);

        // Like the roles load, this runs on after the method returns; it needs the record's entity
        // id to fetch the accounts and the saved account id to pick one.
        _ = LoadPaymentAccountsAndSelectAsync(
            dto.EntityId,
            dto.PaymentConfig.CustomerPaymentAccountId);

        // Events
        SelectComboById(EventTypeCombo, dto.EventConfig.EventTypeId);
        // The picker works in TimeSpan, so the stored time of day is converted.
        EventStartTimePicker.Time = dto.EventConfig.StartTime.ToTimeSpan();
        EventDurationBox.Value = dto.EventConfig.DurationMinutes;
        EventRolesList.ItemsSource = dto.EventConfig.Roles;

        // Collapse Schedule / Order / Payment / Events.
        SchedulePanel.IsExpanded = false;
        // Collapsing every panel means opening one again raises its Expanding handler, which takes
        // a fresh snapshot for Cancel.
        OrderPanel.IsExpanded = false;
        PaymentPanel.IsExpanded = false;
        EventPanel.IsExpanded = false;
        // The items header shows only while the Order panel is closed; OrderExpander_Expanding
        // hides it again.
        OrderItemsHeader.Visibility = Visibility.Visible;

        UpdateScheduleSummary(dto);
        UpdateOrderSummary(dto);
        UpdatePaymentSummary(dto);
        UpdateEventSummary(dto);
    }

    void RenderHistory(RecurringDto dto)
    {
        // History is read without a null check, so a loaded DTO is expected to carry a list,
        // possibly empty.
        if (dto.History.Count > 0)
        {
            HistoryList.ItemsSource = dto.History;
            HistoryPanel.Visibility = Visibility.Visible;
        }
        else
        {
            HistoryList.ItemsSource = null;
            HistoryPanel.Visibility = Visibility.Collapsed;
        }
    }

    void SelectFrequencyType(int id)
    {
        // If ItemsSource is unset, is another type, or holds no item with this Id, the selection
        // falls through to null.
        if (FrequencyTypeCombo.ItemsSource is IEnumerable<FrequencyTypeDto> types)
        {
            foreach (var t in types)
            {
                if (t.Id == id)
                {
                    FrequencyTypeCombo.SelectedItem = t;
                    return;
                }
            }
        }
        FrequencyTypeCombo.SelectedItem = null;
    }

    static DateTimeOffset ToOffset(DateOnly d)
        => new(d.ToDateTime(TimeOnly.MinValue), TimeSpan.Zero);

    // ──────────────────────────── header controls ────────────────────────────

    const double ScheduleWideThreshold = 720;
    /// <summary>
    /// Null until the first usable size arrives, so that first SizeChanged always applies a layout.
    /// </summary>
    bool? _scheduleWide;

    /// <summary>
    /// Lays out the Schedule fields for the panel's current width: two columns
    /// when wide, a single stacked column when narrow — so neither the start/end
    /// nor the frequency pickers can ever be squeezed. Layout changes can fire
    /// many passes, so the grid is only rebuilt when the wide/narrow state flips.
    /// </summary>
    private void ScheduleFields_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // A zero width, as seen while the panel is collapsed, is ignored so it cannot flip the
        // layout to narrow.
        if (e.NewSize.Width <= 0)
            return;

        // A width of 720 counts as wide; 719.5 is narrow.
        var wide = e.NewSize.Width >= ScheduleWideThreshold;
        if (_scheduleWide == wide)
            return;

        _scheduleWide = wide;
        ApplyScheduleLayout(wide);
    }

    private void ApplyScheduleLayout(bool wide)
    {
        // Only the definitions are rebuilt; each field keeps its attached row and column until
        // PlaceScheduleField sets them again below.
        ScheduleFields.ColumnDefinitions.Clear();
        ScheduleFields.RowDefinitions.Clear();

        if (wide)
        {
            // The two star columns share the leftover width between the date pickers, while the
            // two Auto columns fit the frequency box and type combo.
            ScheduleFields.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ScheduleFields.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ScheduleFields.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ScheduleFields.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            ScheduleFields.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            PlaceScheduleField(StartField, 0, 0);
            PlaceScheduleField(EndField, 0, 1);
            PlaceScheduleField(FrequencyBox, 0, 2);
            PlaceScheduleField(FrequencyTypeCombo, 0, 3);
        }
        else
        {
            ScheduleFields.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // One Auto row for each of the four fields, all in the single star column.
            for (var i = 0; i < 4; i++)
                ScheduleFields.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            PlaceScheduleField(StartField, 0, 0);
            PlaceScheduleField(EndField, 1, 0);
            PlaceScheduleField(FrequencyBox, 2, 0);
            PlaceScheduleField(FrequencyTypeCombo, 3, 0);
        }
    }

    private static void PlaceScheduleField(FrameworkElement field, int row, int col)
    {
        Grid.SetRow(field, row);
        Grid.SetColumn(field, col);
    }

    void StartField_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // DateOnly.FromDateTime on d.DateTime keeps the picker's calendar date and ignores its
        // offset, which matches the zero-offset dates ToOffset writes; a cleared picker sends
        // null.
        if (_suppressDirty) return;
        if (DataContext is RecurringEditorViewModel vm)
        {
            // Neither task is awaited, so the dirty flag and the view model update finish in no
            // guaranteed order relative to the summary refresh below.
            _ = vm.Model.IsDirty.SetAsync(true);
            _ = vm.UpdateStartDate(
                StartField.Date is { } d
                    ? DateOnly.FromDateTime(d.DateTime)
                    : null);
        }
        UpdateScheduleSummaryFromControls();
    }

    void EndField_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        if (_suppressDirty) return;
        if (DataContext is RecurringEditorViewModel vm)
        {
            _ = vm.Model.IsDirty.SetAsync(true);
            _ = vm.UpdateEndDate(
                EndField.Date is { } d
                    ? DateOnly.FromDateTime(d.DateTime)
                    : null);
        }
        UpdateScheduleSummaryFromControls();
    }

    void FrequencyBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        if (_suppressDirty) return;
        if (DataContext is RecurringEditorViewModel vm)
        {
            _ = vm.Model.IsDirty.SetAsync(true);
            // An empty NumberBox reports NaN; the view model then keeps its last frequency, though
            // the model is still marked dirty, and a value like 2.9 is truncated to 2 by the cast.
            if (!double.IsNaN(FrequencyBox.Value))
                _ = vm.UpdateFrequency((int)FrequencyBox.Value);
        }
        UpdateScheduleSummaryFromControls();
    }

    void FrequencyTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty) return;
        if (DataContext is RecurringEditorViewModel vm)
        {
            _ = vm.Model.IsDirty.SetAsync(true);
            // Clearing the combo sends a null id rather than leaving the old type in place.
            _ = vm.UpdateFrequencyType(FrequencyTypeCombo.SelectedItem is FrequencyTypeDto t ? t.Id : (int?)null);
        }
        UpdateScheduleSummaryFromControls();
    }

    void NoteBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_suppressDirty) return;
        if (DataContext is RecurringEditorViewModel vm)
        {
            _ = vm.Model.IsDirty.SetAsync(true);
            _ = vm.UpdateNote(NoteBox.Text);
        }
        // The note belongs to the Schedule group, so it refreshes the schedule summary too.
        UpdateScheduleSummaryFromControls();
    }

    // ──────────────────────────── editor-level toolbar ────────────────────────────

    void Close_Click(object sender, RoutedEventArgs e)
        => CloseRequested?.Invoke(this, EventArgs.Empty);

    // ──────────────── expansion snapshots (cancel restores per panel) ───────────

    /// <summary>Schedule snapshot — date, recurrence and note only, collected
    /// right when the Schedule panel is about to open so Cancel can revert just
    /// that mutable group.</summary>
    sealed record ScheduleSnapshot(
        DateOnly StartDate,
        DateOnly? EndDate,
        int Frequency,
        int FrequencyTypeId,
        string? FrequencyTypeName,
        string? Note);

    /// <summary>
    /// One snapshot per panel, each replaced on every expand and left in place after Cancel or
    /// Save.
    /// </summary>
    ScheduleSnapshot? _scheduleSnapshot;
    RecurringOrderConfigDto? _orderSnapshot;
    RecurringPaymentConfigDto? _paymentSnapshot;
    RecurringEventConfigDto? _eventSnapshot;

    async void ScheduleExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        // The snapshot is assigned only after the model read completes, so a Cancel clicked before
        // then sees the previous snapshot or null.
        _scheduleSnapshot = await SnapshotScheduleAsync();
    }

    async void OrderExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        // The panel opens straight into the items tree.
        OrderItemsHeader.Visibility = Visibility.Collapsed;

        var dto = await CurrentRecurringAsync();
        // The snapshot goes through CloneOrderConfig rather than keeping a reference to
        // dto.OrderConfig, which the panel's edits go on changing.
        _orderSnapshot = RecurringEditorModel.CloneOrderConfig(dto?.OrderConfig);
    }

    async void PaymentExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        var dto = await CurrentRecurringAsync();
        _paymentSnapshot = RecurringEditorModel.ClonePaymentConfig(dto?.PaymentConfig);
    }

    async void EventExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        var dto = await CurrentRecurringAsync();
        _eventSnapshot = RecurringEditorModel.CloneEventConfig(dto?.EventConfig);
    }

    async Task<RecurringDto?> CurrentRecurringAsync()
    {
        if (DataContext is not RecurringEditorViewModel vm) return null;
        // A record counts as current only while the view model has a SelectedRecurring, even
        // though the DTO returned comes from the model.
        var ct = vm.SelectedRecurring;
        if (ct is null) return null;
        var model = await vm.Model.GetModel();
        return model?.Recurring;
    }

    async Task<ScheduleSnapshot?> SnapshotScheduleAsync()
    {
        var dto = await CurrentRecurringAsync();
        if (dto is null) return null;
        // Only the scalar schedule fields are copied; the order, payment and event groups have
        // snapshots of their own.
        return new ScheduleSnapshot(
            dto.StartDate,
            dto.EndDate,
            dto.Frequency,
            dto.FrequencyTypeId,
            dto.FrequencyTypeName,
            dto.Note);
    }

    // ──────────────── per-panel Save / Cancel ───────────

    // Save: persist the changes, then collapse the panel.
    async void SaveSchedule_Click(object sender, EventArgs e) => await SaveAndCollapseAsync(SchedulePanel);
    async void SaveOrder_Click(object sender, EventArgs e) => await SaveAndCollapseAsync(OrderPanel);
    async void SavePayment_Click(object sender, EventArgs e) => await SaveAndCollapseAsync(PaymentPanel);
    async void SaveEvent_Click(object sender, EventArgs e) => await SaveAndCollapseAsync(EventPanel);

    // Cancel: revert just this panel's snapshot, then collapse.
    async void CancelSchedule_Click(object sender, EventArgs e)
    {
        var dto = await CurrentRecurringAsync();
        // Without a current record or a snapshot nothing is reverted, but the panel still
        // collapses.
        if (dto is not null && _scheduleSnapshot is { } s)
        {
            // The values are written straight into the DTO the model holds, and the dirty flag is
            // not changed here.
            dto.StartDate = s.StartDate;
            dto.EndDate = s.EndDate;
            dto.Frequency = s.Frequency;
            dto.FrequencyTypeId = s.FrequencyTypeId;
            dto.FrequencyTypeName = s.FrequencyTypeName;
            dto.Note = s.Note;

            // Suppressed so that writing the restored values into the controls does not send them
            // back to the view model or mark the model dirty.
            _suppressDirty = true;
            try
            {
                StartField.Date = ToOffset(dto.StartDate);
                EndField.Date = dto.EndDate is { } sEnd ? ToOffset(sEnd) : null;
                FrequencyBox.Value = dto.Frequency < 1 ? 1 : dto.Frequency;
                SelectFrequencyType(dto.FrequencyTypeId);
                NoteBox.Text = dto.Note ?? string.Empty;
            }
            finally
            {
                _suppressDirty = false;
            }

            UpdateScheduleSummary(dto);
        }

        SchedulePanel.IsExpanded = false;
    }

    async void CancelOrder_Click(object sender, EventArgs e)
    {
        var dto = await CurrentRecurringAsync();
        if (dto is not null && _orderSnapshot is not null)
        {
            // The DTO gets a clone of the snapshot, not the snapshot object itself, so edits made
            // after a second expand start from a new snapshot.
            dto.OrderConfig = RecurringEditorModel.CloneOrderConfig(_orderSnapshot);

            _suppressDirty = true;
            try
            {
                if (dto.OrderConfig is { } oc)
                {
                    SelectComboById(OrderTypeCombo, oc.OrderTypeId);
                    SelectComboById(InventoryLocationCombo, oc.InventoryLocationId);

                    // Rebuild the item tree from the restored configuration.
                    RebuildItemTree(oc);

                    // Force the roles list back to this recurring's saved roles.
                    OrderEntitiesList.ItemsSource = null;
                    // Assigning the same list again would not rebind the list, so clearing
                    // ItemsSource first makes it redraw from the restored entities.
                    OrderEntitiesList.ItemsSource = oc.Entities;
                }
            }
            finally
            {
                _suppressDirty = false;
            }

            UpdateOrderSummary(dto);
        }

        // The panel collapses whether or not anything was restored.
        OrderPanel.IsExpanded = false;
    }
}
