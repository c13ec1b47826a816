using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Input;

namespace Galtaro.Components.Primitives;

public sealed partial class DateTimePicker
{
    /// <summary>
    /// Below this window width the flyout stacks the time column under
    /// the calendar instead of beside it.
    /// </summary>
    private const double StackBelowWidth = 620;

    public DateTimePicker()
    {
        InitializeComponent();
        // Slots are built before the first sync so the time list holds items when the selection is
        // applied.
        RebuildTimeSlots();
        SyncStepSelection();
        SyncPickersFromEdit();
        UpdateDisplay();
        ((UIElement)PART_FlyoutScroll).AddHandler(
            UIElement.KeyDownEvent,
            new KeyEventHandler(OnFlyoutKeyDown),
            handledEventsToo: true);
    }

    /// <summary>
    /// Re-entrancy guard: while true the calendar / time-list selection-changed
    /// handlers early-out so a programmatic <see cref="SyncPickersFromEdit"/>
    /// can't bounce back into user-edit paths and corrupt the edit buffer.
    /// </summary>
    private bool _syncingToPickers;

    /// <summary>
    /// Picker's edit buffer for <see cref="Date"/>. Selections update
    /// this buffer only; it is committed to <see cref="Date"/> when the
    /// user clicks Save. Cancel / Escape leave the committed value
    /// untouched (#4, #5).
    /// </summary>
    private DateOnly? _editDate;

    /// <summary>
    /// Picker's edit buffer for <see cref="Time"/>. Same commit
    /// semantics as <see cref="_editDate"/>.
    /// </summary>
    private TimeOnly? _editTime;

    /// <summary>
    /// Set to true while the flyout is closing as part of a deliberate
    /// commit (Save) or cancel (Cancel / Escape), so the Closing
    /// handler lets the close through without re-running its "block
    /// on pending changes" guard.
    /// </summary>
    private bool _closingDeliberately;

    /// <summary>
    /// True while Save writes the edit buffer to <see cref="Date"/> /
    /// <see cref="Time"/>, so the property-changed callback doesn't
    /// treat the commit as an external value change.
    /// </summary>
    private bool _publishing;

    /// <summary>
    /// Selection last applied to the calendar; diffed against the
    /// navigator's current selection to find the day the user just tapped.
    /// </summary>
    private IReadOnlyList<DateTime> _lastCalendarSelection = Array.Empty<DateTime>();

    /// <summary>
    /// Pushes the edit buffer into the calendar, the time text and the
    /// time list without running the user-edit handlers.
    /// </summary>
    private void SyncPickersFromEdit()
    {
        // Setting the calendar, text and list raises their change events; without this flag those
        // handlers would write back into the buffer mid-sync.
        _syncingToPickers = true;
        try
        {
            if (_editDate is { } d)
            {
                var dateTime = d.ToDateTime(TimeOnly.MinValue);
                PART_Calendar.SetSelection(new[] { dateTime });
                // Kept equal to the calendar selection so the next user tap shows up as the single
                // added day.
                _lastCalendarSelection = new[] { dateTime };
            }
            else
            {
                PART_Calendar.ClearSelection();
                _lastCalendarSelection = Array.Empty<DateTime>();
            }
            PART_TimeText.Text = FormatTime(_editTime);
            // The list holds formatted strings, so the selection is matched by text; a time
            // between slots, such as 9:07 with step 15, selects nothing.
            PART_TimeList.SelectedItem = _editTime is not null
                ? FormatTime(_editTime.Value)
                : null;
        }
        finally
        {
            // Reset in finally so an exception in the calendar cannot leave every user handler
            // permanently muted.
            _syncingToPickers = false;
        }
    }

    // ------------------------------------------------------------------
    // Pickers → edit buffer
    // ------------------------------------------------------------------

    /// <summary>
    /// Save is enabled only when the edit buffer differs from the
    /// committed value (comparison against <see cref="Date"/>
    /// and <see cref="Time"/>). Routes #4 / #5 — Save publishes, cancel
    /// reverts.
    /// </summary>
    private void UpdateSaveEnabled()
    {
        // Nullable comparison: null equals null, so a buffer and committed value that are both
        // cleared count as clean.
        PART_SaveButton.IsEnabled =
            (_editDate != Date) || (_editTime != Time);
    }

    /// <summary>
    /// The navigator is used for a single date: the newly added day wins
    /// and any extra selection is collapsed back to that one day.
    /// </summary>
    private void OnCalendarSelectionChanged(object sender, EventArgs e)
    {
        if (_syncingToPickers) return;
        var selection = PART_Calendar.GetSelection();
        // With a prior pick of the 3rd and a new tap on the 9th, the navigator may report both;
        // Except leaves the 9th, which becomes the single date.
        var added = selection.Except(_lastCalendarSelection).ToList();
        DateTime? picked = added.Count > 0
            ? added[0]
            : selection.Count > 0 ? selection[0] : (DateTime?)null;

        if (picked is not { } day)
        {
            // An empty selection clears only the date; the time in the buffer is left as it was.
            _lastCalendarSelection = Array.Empty<DateTime>();
            _editDate = null;
            UpdateSaveEnabled();
            return;
        }

        // Only a multi-day selection is pushed back to one day; the flag stops that programmatic
        // set from re-entering this handler.
        if (selection.Count != 1)
        {
            _syncingToPickers = true;
            try
            {
                PART_Calendar.SetSelection(new[] { day });
            }
            finally
            {
                _syncingToPickers = false;
            }
        }

        _lastCalendarSelection = new[] { day };
        // The calendar works in DateTime; only the date part is kept, so any time component is
        // dropped.
        _editDate = DateOnly.FromDateTime(day);
        UpdateSaveEnabled();
    }

    /// <summary>
    /// Every Flyout.Opened syncs the edit buffer to the committed values
    /// and refreshes the calendar / time controls. Side-effect-free
    /// guarantee from #4: opening does not cause a save.
    /// </summary>
    private void OnFlyoutOpened(object? sender, object e)
    {
        // Reset here because a Closing that was cancelled, or a prior Save, may have left it true,
        // which would let a later click outside close a dirty flyout.
        _closingDeliberately = false;
        // Opening always throws away leftover edits from a refused or abandoned session and
        // restarts from the committed pair.
        _editDate = Date;
        _editTime = Time;
        SyncPickersFromEdit();
        UpdateSaveEnabled();
        // Layout is chosen on every open because the window may have been resized since the last
        // one.
        ApplyResponsiveLayout();
        ScrollTimeIntoView();
    }

    /// <summary>
    /// Closing while the edit buffer is dirty cancels close — Save or
    /// Cancel must be an explicit action. Flyout.Closing is the
    /// official interception point for flyout-close events.
    /// </summary>
    private void OnFlyoutClosing(FlyoutBase sender, FlyoutBaseClosingEventArgs args)
    {
        // Save, Cancel and Escape set this first, so they close even when the buffer differs;
        // Cancel leaves the edits behind, and they are discarded on the next open.
        if (_closingDeliberately) return;
        // Any other close, such as a click outside, is refused only while there are unsaved edits;
        // a clean flyout closes normally.
        if (_editDate != Date || _editTime != Time)
        {
            args.Cancel = true;
        }
    }
    // ------------------------------------------------------------------
    // Layout helpers
    // ------------------------------------------------------------------
    /// <summary>
    /// Brings the selected time into view when the picker is open.
    /// </summary>
    private void ScrollTimeIntoView()
    {
        if (PART_TimeList.SelectedItem is not null)
        {
            PART_TimeList.ScrollIntoView(PART_TimeList.SelectedItem);
        }
    }

    // ------------------------------------------------------------------
    // Time tokens
    // ------------------------------------------------------------------

    private void OnStepToggleClick(object sender, RoutedEventArgs e)
    {
        if (sender is not ToggleButton { Tag: string tag } ||
            !int.TryParse(tag, out var val))
        {
            return;
        }
        // Setting MinuteStep rebuilds the slots and syncs toggles through its callback; the extra
        // sync covers a click on the step already in use, where no change fires and WinUI would
        // have unchecked the toggle.
        MinuteStep = val;
        SyncStepSelection();
        ScrollTimeIntoView();
    }

    private void OnStepBarSizeChanged(object sender, SizeChangedEventArgs e)
    {
        MatchTimeColumnToStepBar();
    }

    private void MatchTimeColumnToStepBar()
    {
        var barWidth = StepBarWidth();
        // The half-pixel tolerance keeps rounding in ActualWidth from setting Width again on each
        // size pass and looping layout.
        if (Math.Abs(PART_TimePanel.Width - barWidth) > 0.5)
        {
            PART_TimePanel.Width = barWidth;
        }
    }

    private double StepBarWidth()
    {
        // Before the first layout ActualWidth is 0, so a fixed estimate of the bar's width is
        // used.
        return PART_StepBar.ActualWidth > 0
            ? PART_StepBar.ActualWidth
            : 204;
    }

    private void SyncStepSelection()
    {
        foreach (var toggle in PART_StepBar.Children.OfType<ToggleButton>())
        {
            toggle.IsChecked = toggle.Tag is string tag &&
                int.TryParse(tag, out var val) &&
                val == MinuteStep;
        }
    }

    /// <summary>
    /// SelectionChanged on the time list — guarded against feedback-loop
    /// re-entry from typed-time staging and against syncing.
    /// Writes only into the edit buffer; commit happens on Save.
    /// </summary>
    private void OnTimeListSelectionChanged(
        object sender, SelectionChangedEventArgs e)
    {
        if (_syncingToPickers) return;
        // The items are strings, so the choice is parsed back into a time; a null selection from a
        // rebuild or clear does nothing.
        if (PART_TimeList.SelectedItem is not string trimmed) return;
        if (!TypeableTimeBox.TryParseTime(trimmed, out var t)) return;
        _editTime = t;
        PART_TimeText.Text = FormatTime(t);
        UpdateSaveEnabled();
    }

    private void OnTimeTextKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter) return;
        CommitTypedTime();
        // Handled so Enter commits the time without reaching other key handlers around the box.
        e.Handled = true;
    }

    private void OnTimeTextLostFocus(object sender, RoutedEventArgs e)
    {
        CommitTypedTime();
    }
    /// <summary>
    /// Try to parse the typed text and update the edit buffer; sync the
    /// time list to the parsed value when it lines up with a slot
    /// boundary. Empty text stages null (clears time portion only,
    /// per #2). Doesn't commit — Save handles that.
    /// </summary>
    private void CommitTypedTime()
    {
        // Changing the text during a sync can move focus and raise LostFocus; the guard stops that
        // from re-parsing.
        if (_syncingToPickers) return;
        var raw = (PART_TimeText.Text ?? string.Empty).Trim();
        if (raw.Length == 0)
        {
            _editTime = null;
            // This runs outside the sync guard, so the list handler fires, but it returns early on
            // a null selection.
            PART_TimeList.SelectedItem = null;
            UpdateSaveEnabled();
            return;
        }
        if (TypeableTimeBox.TryParseTime(raw, out var t))
        {
            _editTime = t;
            _syncingToPickers = true;
            try
            {
                PART_TimeText.Text = FormatTime(t);
                // The text is rewritten in canonical form and the list follows; an off-slot time
                // clears the list selection while the typed minute stays in the buffer.
                PART_TimeList.SelectedItem = SlotFor(t);
            }
            finally
            {
                _syncingToPickers = false;
            }
            UpdateSaveEnabled();
            return;
        }
        // Unparsable text — revert to the last known edit-buffer value.
        PART_TimeText.Text = FormatTime(_editTime);
    }

    // ------------------------------------------------------------------
    // Footer (Clear / Save)
    // ------------------------------------------------------------------

    private void OnClearClick(object sender, RoutedEventArgs e)
    {
        // Only the buffer is cleared; Date and Time stay committed, and the flyout now refuses a
        // click-outside close until Save or Cancel.
        _editDate = null;
        _editTime = null;
        SyncPickersFromEdit();
        UpdateSaveEnabled();
    }

    private void OnSaveClick(object sender, RoutedEventArgs e)
    {
        // Last-chance parse in case Save was clicked while focus is still
        // inside the time TextBox (which commits on LostFocus before
        // Click fires, but be defensive about IsTabStop / popup focus
        // shenanigans).
        CommitTypedTime();
        // With no change, Save only closes and raises no event.
        if (_editDate != Date || _editTime != Time)
        {
            // Commit edit buffer to public props and raise the host's salient event.
            _publishing = true;
            try
            {
                Date = _editDate;
                Time = _editTime;
            }
            finally
            {
                _publishing = false;
            }
            // The property callback was muted by _publishing, so the display text and Save state
            // are refreshed here.
            UpdateDisplay();
            UpdateSaveEnabled();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        // Set before Hide because Closing fires inside Hide and reads this flag.
        _closingDeliberately = true;
        PART_Flyout.Hide();
    }

    private void OnCancelClick(object sender, RoutedEventArgs e)
    {
        CancelAndClose();
    }

    private void OnFlyoutKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Escape) return;
        e.Handled = true;
        CancelAndClose();
    }

    private void CancelAndClose()
    {
        // The buffer is not reverted here; OnFlyoutOpened reloads it from the committed pair on
        // the next open.
        _closingDeliberately = true;
        PART_Flyout.Hide();
    }

    /// <summary>
    /// The date format depends on the control's width, so the text is rebuilt on every resize.
    /// </summary>
    private void OnSizeChanged(object sender, SizeChangedEventArgs e) => UpdateDisplay();

    // ------------------------------------------------------------------
    // Display text and time slots
    // ------------------------------------------------------------------

    private void UpdateDisplay()
    {
        if (Date is null && Time is null)
        {
            PART_DisplayText.Text = "—";
            return;
        }
        var datePart = Date is { } d
            ? FormatDateForWidth(d, ActualWidth)
            : "(no date)";
        // With ShowTime false, a committed Time is kept but hidden, so the field shows only the
        // date.
        var timePart = ShowTime && Time is { } t
            ? FormatTime(t)
            : string.Empty;
        PART_DisplayText.Text = string.IsNullOrEmpty(timePart)
            ? datePart
            : datePart + "  " + timePart;
    }

    private static string FormatDateForWidth(DateOnly d, double widthPx)
    {
        // Widths step down from a long format to a short one: 320 px and up shows the weekday, 220
        // px and up the month name, and below that a numeric date.
        if (widthPx >= 320)
        {
            return d.ToString("ddd MMM d, yyyy", CultureInfo.CurrentCulture);
        }
        if (widthPx >= 220)
        {
            return d.ToString("MMM d, yyyy", CultureInfo.CurrentCulture);
        }
        return d.ToString("M/d/yyyy", CultureInfo.CurrentCulture);
    }

    private static string FormatTime(TimeOnly? t)
    {
        if (t is null) return string.Empty;
        // This must match the BuildTimeSlots format exactly, since the list selection is found by
        // string equality.
        return t.Value.ToString("h:mm tt", CultureInfo.CurrentCulture);
    }

    private void RebuildTimeSlots()
    {
        PART_TimeList.ItemsSource = BuildTimeSlots(MinuteStep);
    }

    /// <summary>
    /// The list entry matching <paramref name="t"/>, or <c>null</c> when
    /// the time falls between slots of the current step.
    /// </summary>
    private string? SlotFor(TimeOnly t)
    {
        var step = Math.Max(1, MinuteStep);
        // Only the minute is checked; seconds set from outside still map to a slot whose text
        // matches, because the format leaves seconds out.
        if (t.Minute % step != 0) return null;
        return FormatTime(t);
    }

    private static List<string> BuildTimeSlots(int minuteStep)
    {
        var step = Math.Max(1, minuteStep);
        // With a step of 15 this is 1440 / 15 = 96 slots. A step that does not divide 60, such as
        // 7, ends each hour early and starts again at :00.
        var slots = new List<string>(1440 / step);
        for (var hour = 0; hour < 24; hour++)
        {
            for (var minute = 0; minute < 60; minute += step)
            {
                slots.Add(new TimeOnly(hour, minute).ToString("h:mm tt", CultureInfo.CurrentCulture));
            }
        }
        return slots;
    }

    private void ApplyResponsiveLayout()
    {
        // Without a XamlRoot, such as before the control is in a tree, the width is taken as
        // unlimited and the side-by-side layout is used.
        var windowWidth = XamlRoot?.Size.Width ?? double.MaxValue;
        var windowHeight = XamlRoot?.Size.Height ?? double.MaxValue;
        var canStack = ShowTime && windowWidth < StackBelowWidth;

        // When stacked, the panel is at least 320 px tall and leaves 120 px of window around it,
        // and it scrolls when the content is taller.
        PART_FlyoutScroll.MaxHeight = canStack
            ? Math.Max(320, windowHeight - 120)
            : double.PositiveInfinity;
        PART_FlyoutScroll.VerticalScrollMode = canStack ? ScrollMode.Auto : ScrollMode.Disabled;
        PART_FlyoutScroll.VerticalScrollBarVisibility = canStack ? ScrollBarVisibility.Auto : ScrollBarVisibility.Disabled;
        PART_FlyoutGrid.RowSpacing = canStack ? 8.0 : 12.0;

        if (canStack)
        {
            Grid.SetRow(PART_Calendar, 0);
            Grid.SetColumn(PART_Calendar, 0);
            Grid.SetColumnSpan(PART_Calendar, 3);

            Grid.SetRow(PART_Divider, 1);
            Grid.SetColumn(PART_Divider, 0);
            Grid.SetColumnSpan(PART_Divider, 3);
            // NaN resets Width to auto so the divider can stretch across as a horizontal line; the
            // side-by-side branch undoes this.
            PART_Divider.Width = double.NaN;
            PART_Divider.Height = 1.0;
            PART_Divider.HorizontalAlignment = HorizontalAlignment.Stretch;
            PART_Divider.VerticalAlignment = VerticalAlignment.Center;

            Grid.SetRow(PART_TimePanel, 2);
            Grid.SetColumn(PART_TimePanel, 0);
            Grid.SetColumnSpan(PART_TimePanel, 3);
            PART_TimePanel.Width = StepBarWidth();
            PART_TimePanel.HorizontalAlignment = HorizontalAlignment.Center;
            // The list is shortened when stacked so calendar and list fit more often before
            // scrolling is needed.
            PART_TimeList.Height = 150.0;
        }
        else
        {
            Grid.SetRow(PART_Calendar, 0);
            Grid.SetColumn(PART_Calendar, 0);
            Grid.SetColumnSpan(PART_Calendar, 1);

            Grid.SetRow(PART_Divider, 0);
            Grid.SetColumn(PART_Divider, 1);
            Grid.SetColumnSpan(PART_Divider, 1);
            PART_Divider.Width = 1.0;
            PART_Divider.Height = double.NaN;
            PART_Divider.HorizontalAlignment = HorizontalAlignment.Center;
            PART_Divider.VerticalAlignment = VerticalAlignment.Stretch;

            Grid.SetRow(PART_TimePanel, 0);
            Grid.SetColumn(PART_TimePanel, 2);
            Grid.SetColumnSpan(PART_TimePanel, 1);
            PART_TimePanel.Width = StepBarWidth();
            PART_TimePanel.HorizontalAlignment = HorizontalAlignment.Left;
            PART_TimeList.Height = 220.0;
        }
    }
}
