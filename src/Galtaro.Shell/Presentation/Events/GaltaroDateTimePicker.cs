#nullable enable
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Events;

/// <summary>
/// A date and, under it, a time of day picked under one header (the event's start and end).
/// <see cref="ValueChanged"/> fires when the user changes either part; setting Date/Time from code
/// does not raise it.
/// </summary>
public sealed partial class GaltaroDateTimePicker : UserControl
{
    private readonly TextBlock _header = new() { Margin = new Thickness(0, 0, 0, 4) };
    private readonly CalendarDatePicker _datePicker = new() { HorizontalAlignment = HorizontalAlignment.Stretch };
    private readonly TimePicker _timePicker = new FitTimePicker { HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(0, 8, 0, 0), MinuteIncrement = 5 };
    private bool _settingFromCode;

    public GaltaroDateTimePicker()
    {
        Content = new StackPanel { Children = { _header, _datePicker, _timePicker } };

        _datePicker.DateChanged += (_, _) => RaiseChanged();
        _timePicker.SelectedTimeChanged += (_, _) => RaiseChanged();
        IsEnabledChanged += (_, _) => _datePicker.IsEnabled = _timePicker.IsEnabled = IsEnabled;
    }

    /// <summary>Raised when the user changes the date or the time.</summary>
    public event EventHandler? ValueChanged;

    public object? Header
    {
        get => _header.Text;
        set => _header.Text = value?.ToString() ?? string.Empty;
    }

    public DateOnly? Date
    {
        get => _datePicker.Date is { } d ? DateOnly.FromDateTime(d.Date) : null;
        set => SetFromCode(() => _datePicker.Date = value is { } d ? new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue)) : null);
    }

    public TimeOnly? Time
    {
        get => _timePicker.SelectedTime is { } t ? TimeOnly.FromTimeSpan(t) : null;
        set => SetFromCode(() => _timePicker.SelectedTime = value?.ToTimeSpan());
    }

    private void SetFromCode(Action set)
    {
        _settingFromCode = true;
        try { set(); }
        finally { _settingFromCode = false; }
    }

    private void RaiseChanged()
    {
        if (!_settingFromCode) ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A TimePicker whose button takes the width it is given: the template keeps the theme's 242 px
    /// minimum on it, wider than the editor's half row, and that cut off the minutes and AM/PM.</summary>
    private sealed partial class FitTimePicker : TimePicker
    {
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("FlyoutButton") is Button button) button.MinWidth = 0;
        }
    }
}
