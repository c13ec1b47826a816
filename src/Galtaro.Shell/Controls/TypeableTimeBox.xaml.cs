using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Controls;

/// <summary>
/// Combines a free-text time entry with quarter-hour suggestions formatted in the
/// current culture. Picking a suggestion or losing focus with valid text updates
/// <see cref="Time"/>.
/// </summary>
public sealed partial class TypeableTimeBox : UserControl
{
    public static readonly DependencyProperty TimeProperty =
        DependencyProperty.Register(nameof(Time), typeof(TimeOnly?), typeof(TypeableTimeBox),
            new PropertyMetadata(null, OnTimeChanged));

    public TypeableTimeBox()
    {
        this.InitializeComponent();
        // The full list is set at construction so the suggestions show before anything is typed.
        PART_Box.ItemsSource = BuildQuarterHourSuggestions();
    }

    public TimeOnly? Time
    {
        get => (TimeOnly?)GetValue(TimeProperty);
        set => SetValue(TimeProperty, value);
    }

    /// <summary>
    /// Fires when the user has produced a definitive new value (commit). Two-way `Time`
    /// binding still works in parallel.
    /// </summary>
    public event EventHandler<TimeOnly?>? TimeCommitted;

    private static void OnTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TypeableTimeBox box)
        {
            try
            {
                // The flag makes OnTextChanged ignore this programmatic write. The finally clears
                // it even if setting Text throws.
                box._suppressTextChanged = true;
                box.PART_Box.Text = FormatTime(box.Time);
            }
            finally { box._suppressTextChanged = false; }
        }
    }

    private bool _suppressTextChanged;

    private void OnTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        if (_suppressTextChanged) return;
        // Only keystrokes refilter the list. Text set by code or by choosing a suggestion keeps
        // the current suggestions.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput) return;

        // Trimming here matches how OnLostFocus trims, so filtering and commit see the same text.
        var typed = sender.Text?.Trim() ?? string.Empty;
        if (typed.Length == 0)
        {
            sender.ItemsSource = BuildQuarterHourSuggestions();
            return;
        }
        // Filter quarter-hour suggestions by what the user has typed so far.
        sender.ItemsSource = BuildQuarterHourSuggestions()
            .Where(s => s.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
            .ToList();
    }

    private void OnSuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is string s && TryParseTime(s, out var t))
        {
            Commit(t);
        }
    }

    private void OnLostFocus(object sender, RoutedEventArgs e)
    {
        var typed = PART_Box.Text?.Trim() ?? string.Empty;
        if (string.IsNullOrEmpty(typed))
        {
            // Empty text clears Time to null and counts as a commit.
            Commit(null);
            return;
        }
        if (TryParseTime(typed, out var t))
        {
            Commit(t);
        }
        else
        {
            // Revert box to last good value so the field doesn't stay in "garbage" state.
            _suppressTextChanged = true;
            try { PART_Box.Text = FormatTime(Time); }
            finally { _suppressTextChanged = false; }
        }
    }

    private void Commit(TimeOnly? value)
    {
        // A repeat commit of the current value raises no event. The box is still rewritten below
        // so that equivalent typed text such as "0930" shows in canonical form.
        if (Time != value)
        {
            Time = value;
            // Raised after Time is set, so handlers already read the new value.
            TimeCommitted?.Invoke(this, value);
        }
        else
        {
            _suppressTextChanged = true;
            try { PART_Box.Text = FormatTime(Time); }
            finally { _suppressTextChanged = false; }
        }
    }

    private static string FormatTime(TimeOnly? t)
        => t is null ? string.Empty : t.Value.ToString(DisplayFormat(), CultureInfo.CurrentCulture);

    private static string DisplayFormat()
    {
        var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
        return string.IsNullOrEmpty(dtf.AMDesignator) || string.IsNullOrEmpty(dtf.PMDesignator) ? "H:mm" : "h:mm tt";
    }

    private static List<string> BuildQuarterHourSuggestions()
    {
        // 24 hours times 4 quarters gives 96 entries, from 12:00 AM through 11:45 PM.
        var list = new List<string>(96);
        for (int h = 0; h < 24; h++)
            for (int m = 0; m < 60; m += 15)
                list.Add(FormatTime(new TimeOnly(h, m)));
        return list;
    }

    // Exact formats tried first with the invariant culture; the current culture's
    // general parse is the fallback.
    private static readonly string[] ParseFormatsInvariant = new[]
    {
        "h:mm tt", "h:mmtt", "h tt", "htt",
        "H:mm",    "HH:mm",  "h:mm", "h",
        "h tt",    "htt",
    };

    /// <summary>
    /// Lenient TimeOnly parse: fixed invariant formats first, then the current culture,
    /// then trailing A/P variants and four-digit 24h numbers ("0930" → 09:30).
    /// </summary>
    public static bool TryParseTime(string input, out TimeOnly result)
    {
        result = default;
        if (string.IsNullOrWhiteSpace(input)) return false;

        var trimmed = input.Trim();
        var upper   = trimmed.ToUpperInvariant();

        // 1) Fixed invariant formats, then the current culture.
        if (TimeOnly.TryParseExact(upper, ParseFormatsInvariant, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            return true;

        // The current-culture parse runs only after every invariant format fails, so the invariant
        // shapes win on ambiguous input.
        if (TimeOnly.TryParse(upper, CultureInfo.CurrentCulture, DateTimeStyles.None, out result))
            return true;

        // 2) Trailing-A/P variants ("9p", "09:15 AM", "12:00a").
        var match = System.Text.RegularExpressions.Regex.Match(upper, @"^(\d{1,2})(?::(\d{1,2}))?\s*([AP])M?$");
        if (match.Success)
        {
            int h = int.Parse(match.Groups[1].Value);
            int m = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 0;
            // "P" selects PM. The optional "M" is not captured, so "9p" and "9 PM" parse the same
            // way.
            bool pm = match.Groups[3].Value == "P";
            if (h >= 1 && h <= 12 && m >= 0 && m < 60)
            {
                // 12 AM maps to hour 0 and 12 PM stays 12. Hours 1 to 11 gain 12 only for PM, so
                // "9p" gives 21:00.
                if (h == 12) h = pm ? 12 : 0;
                else if (pm) h += 12;
                result = new TimeOnly(h, m);
                return true;
            }
        }

        // 3) Four-digit 24h numbers ("0930", "1745").
        if (upper.Length == 4 && int.TryParse(upper, out var hhmm))
        {
            // Splits the number by arithmetic, so "0930" gives 930, then hh 9 and mm 30. "2460"
            // fails the range check below.
            int hh = hhmm / 100, mm = hhmm % 100;
            if (hh >= 0 && hh < 24 && mm >= 0 && mm < 60)
            {
                result = new TimeOnly(hh, mm);
                return true;
            }
        }

        return false;
    }
}
