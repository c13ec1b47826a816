#nullable enable
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Events;

/// <summary>
/// A date and a time of day picked side by side under one header (the event's start and end).
/// <see cref="ValueChanged"/> fires when the user changes either part; setting Date/Time from code
/// does not raise it.
/// </summary>
public sealed partial class GaltaroDateTimePicker : UserControl
{
    private readonly TextBlock _header = new() { Margin = new Thickness(0, 0, 0, 4) };
    private readonly CalendarDatePicker _datePicker = new() { HorizontalAlignment = HorizontalAlignment.Stretch };
    private readonly TimePicker _timePicker = new() { HorizontalAlignment = HorizontalAlignment.Stretch, MinuteIncrement = 5 };
    private bool _settingFromCode;

    public GaltaroDateTimePicker()
    {
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        Grid.SetColumn(_timePicker, 1);
        row.Children.Add(_datePicker);
        row.Children.Add(_timePicker);
        Content = new StackPanel { Children = { _header, row } };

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
}
