using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;

namespace Galtaro.Components.Primitives;

/// <summary>
/// Field control for <see cref="System.DateOnly"/> and <see cref="TimeOnly"/> (#184).
///
/// Displayed as a read-only outlined field — calendar icon, formatted text —
/// that opens a flyout on click. Inside the flyout: a single-date calendar
/// beside a typeable + selectable time field. This is a single-value
/// primitive; the value model is separable date + time, both independently
/// nullable.
///
/// Two-way bindable via the <see cref="Date"/> and <see cref="Time"/> dependency
/// properties (DateOnly? / TimeOnly?). <see cref="ShowTime"/> hides the time
/// row and the field text falls back to the date alone. <see cref="MinuteStep"/>
/// sets the time list increment uniformly.
///
/// Flyout is commit-on-save only: in-flyout edits stay local until the user
/// clicks Save (#4, #5). Escape behaves exactly like Cancel — the chosen value
/// reverts to the value at the moment the flyout opened. Click-outside is
/// refused while the edits differ from the committed value.
/// Clear resets both halves to null but does not dismiss; Save then is the
/// only path to publish the cleared state.
/// </summary>
public sealed partial class DateTimePicker : UserControl
{
    /// <summary>
    /// Optional header content rendered above the field.
    /// </summary>
    public object? Header
    {
        get => GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    /// <summary>
    /// Registered with an object type, so any content may be set; the visibility callback decides
    /// when the header row actually takes space.
    /// </summary>
    public static readonly DependencyProperty HeaderProperty =
        DependencyProperty.Register(
            nameof(Header),
            typeof(object),
            typeof(DateTimePicker),
            new PropertyMetadata(default(object?), OnHeaderChanged));

    private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Null and an empty string both collapse the header row, so no gap of four pixels is left
        // above the field when a host binds an empty label.
        if (d is not DateTimePicker ctrl) return;
        ctrl.PART_Header.Visibility =
            e.NewValue is null or string { Length: 0 }
                ? Visibility.Collapsed
                : Visibility.Visible;
    }

    /// <summary>
    /// Selected date, or <c>null</c> when date is cleared. UI is treated as
    /// MM/DD/YYYY in US conventions (#11). <see cref="System.DateOnly"/>
    /// has no time and no offset by construction (#44).
    /// </summary>
    public DateOnly? Date
    {
        get => (DateOnly?)GetValue(DateProperty);
        set => SetValue(DateProperty, value);
    }

    /// <summary>
    /// An external set lands in OnValuePropChanged, which overwrites the edit buffer; a host write
    /// while the flyout is open replaces the user's unsaved edits.
    /// </summary>
    public static readonly DependencyProperty DateProperty =
        DependencyProperty.Register(
            nameof(Date),
            typeof(DateOnly?),
            typeof(DateTimePicker),
            new PropertyMetadata(default(DateOnly?), OnValuePropChanged));

    /// <summary>
    /// Selected time-of-day, or <c>null</c> when time is cleared.
    /// <see cref="System.TimeOnly"/> resolution is one tick (≈100 ns) so
    /// any typed minute is preserved verbatim regardless of
    /// <see cref="MinuteStep"/> (#3).
    /// </summary>
    public TimeOnly? Time
    {
        get => (TimeOnly?)GetValue(TimeProperty);
        set => SetValue(TimeProperty, value);
    }

    public static readonly DependencyProperty TimeProperty =
        DependencyProperty.Register(
            nameof(Time),
            typeof(TimeOnly?),
            typeof(DateTimePicker),
            new PropertyMetadata(default(TimeOnly?), OnValuePropChanged));

    /// <summary>
    /// When true (default), the flyout shows both date and time columns
    /// and the field text shows both. When false, only the date side
    /// is shown and <see cref="Time"/> is left at <c>null</c> unless
    /// the host sets it explicitly (#1, #2, #44).
    /// </summary>
    public bool ShowTime
    {
        get => (bool)GetValue(ShowTimeProperty);
        set => SetValue(ShowTimeProperty, value);
    }

    /// <summary>
    /// Default true, so the time column is shown unless the host opts out; the callback only
    /// toggles visibility and display text and never clears Time.
    /// </summary>
    public static readonly DependencyProperty ShowTimeProperty =
        DependencyProperty.Register(
            nameof(ShowTime),
            typeof(bool),
            typeof(DateTimePicker),
            new PropertyMetadata(true, OnShowTimeChanged));

    /// <summary>
    /// Minutes between selectable slots in the time list. The step bar
    /// offers 1, 5, 10, 15, 30 and 60. Default 15.
    /// </summary>
    public int MinuteStep
    {
        get => (int)GetValue(MinuteStepProperty);
        set => SetValue(MinuteStepProperty, value);
    }

    /// <summary>
    /// The value is not limited to the step bar's choices; any positive value builds a list, and
    /// zero or a negative value is treated as 1 when slots are built.
    /// </summary>
    public static readonly DependencyProperty MinuteStepProperty =
        DependencyProperty.Register(
            nameof(MinuteStep),
            typeof(int),
            typeof(DateTimePicker),
            new PropertyMetadata(15, OnMinuteStepChanged));

    /// <summary>
    /// Raised when the committed <see cref="Date"/> / <see cref="Time"/> change.
    /// </summary>
    public event EventHandler? ValueChanged;

    private static void OnValuePropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DateTimePicker ctrl) return;
        // Save sets both Date and Time while _publishing is true, so this callback stays silent
        // and Save raises ValueChanged once itself instead of once per property.
        if (ctrl._publishing) return;
        // Both halves are reloaded even when only one property changed, so the buffer always
        // mirrors the committed pair after an outside write.
        ctrl._editDate = ctrl.Date;
        ctrl._editTime = ctrl.Time;
        ctrl.UpdateDisplay();
        ctrl.SyncPickersFromEdit();
        ctrl.UpdateSaveEnabled();
        // Raised once for each outside property set, so a host that assigns both Date and Time
        // gets two events.
        ctrl.ValueChanged?.Invoke(ctrl, EventArgs.Empty);
    }

    private static void OnShowTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DateTimePicker ctrl) return;
        var visibility = ctrl.ShowTime ? Visibility.Visible : Visibility.Collapsed;
        ctrl.PART_TimePanel.Visibility = visibility;
        ctrl.PART_Divider.Visibility = visibility;
        ctrl.UpdateDisplay();
    }

    private static void OnMinuteStepChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DateTimePicker ctrl) return;
        // The slot list is rebuilt before the toggles and selection are synced, since the selected
        // item is looked up by text in the new list.
        ctrl.RebuildTimeSlots();
        ctrl.SyncStepSelection();
        // A time that is not a slot of the new step simply finds no item, and the list shows no
        // selection while the text box keeps the time.
        ctrl.SyncPickersFromEdit();
    }
}
