using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A free-typing time-of-day box that offers the full set of 15-minute values
/// (12:00 AM … 11:45 PM) as suggestions, narrowed as the member types, yet still
/// lets them enter any time the parser accepts — e.g. <c>9:05 am</c>.
///
/// <para>The bound <see cref="Time"/> is a nullable <see cref="TimeOnly"/>, committed
/// on <b>LostFocus</b> or when a suggestion is chosen, so a half-typed value never spams
/// the caller. Text that can't be read snaps back to the last committed value on focus-out.</para>
/// </summary>
public sealed partial class TypeableTimeBox : UserControl
{
    public static readonly DependencyProperty TimeProperty =
        DependencyProperty.Register(
            nameof(Time),
            typeof(TimeOnly?),
            typeof(TypeableTimeBox),
            new PropertyMetadata(null, OnTimeChanged));

    /// <summary>The selected time-of-day, or null when cleared.</summary>
    public TimeOnly? Time
    {
        get => (TimeOnly?)GetValue(TimeProperty);
        set => SetValue(TimeProperty, value);
    }

    /// <summary>Fired on focus-out/suggestion-commit with a clean time (or null).</summary>
    public event EventHandler<TimeOnly?>? TimeCommitted;

    private bool _suppressTextChanged;

    public TypeableTimeBox()
    {
        InitializeComponent();
        PART_Box.ItemsSource = BuildQuarterHourSuggestions();
    }

    private static void OnTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TypeableTimeBox box)
        {
            return;
        }

        // The flag makes OnTextChanged ignore this programmatic text set, so the suggestion list
        // is not narrowed to the formatted value.
        box._suppressTextChanged = true;
        try
        {
            box.PART_Box.Text = FormatTime(box.Time);
        }
        finally
        {
            box._suppressTextChanged = false;
        }
    }

    // ---------- typing / narrowing ----------

    private void OnTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Ignore programmatic sets and the selection round-trip; only react to real
        // keystrokes so a chosen suggestion doesn't instantly re-narrow.
        if (_suppressTextChanged)
        {
            return;
        }

        // Only typed text narrows the list; a suggestion chosen or a programmatic change leaves it
        // as it stands.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput)
        {
            return;
        }

        // Free typing: the suggestion list just tracks what they're typing (narrowed
        // from the 15-min set), and whatever it is when they leave is the value.
        // No auto-complete-into-the-box either.
        var typed = sender.Text?.Trim() ?? string.Empty;

        // Clearing the box brings back the full list of 96 entries rather than an empty filter.
        if (typed.Length == 0)
        {
            sender.ItemsSource = BuildQuarterHourSuggestions();
            return;
        }

        // Prefix match against the formatted strings, so "9:" keeps 9:00 AM through 9:45 PM, eight
        // entries. An empty result simply shows no suggestions.
        sender.ItemsSource = BuildQuarterHourSuggestions()
            .Where(s => s.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
            .ToList();
    }

    private void OnSuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        // A chosen suggestion is parsed and committed right away.
        if (args.SelectedItem is string picked && TryParseTime(picked, out var t))
        {
            Commit(t);
        }
    }

    private void OnLostFocus(object sender, RoutedEventArgs e)
    {
        var typed = PART_Box.Text?.Trim() ?? string.Empty;
        // Empty or whitespace-only text clears the value to null; it does not snap back.
        if (string.IsNullOrEmpty(typed))
        {
            Commit(null);
            return;
        }

        if (TryParseTime(typed, out var t))
        {
            Commit(t);
        }
        else
        {
            // Unreadable — snap back to the last committed value.
            _suppressTextChanged = true;
            try { PART_Box.Text = FormatTime(Time); }
            finally { _suppressTextChanged = false; }
        }
    }

    private void Commit(TimeOnly? value)
    {
        // A commit fires only when the value changes, so choosing a suggestion and then losing
        // focus with the same time raises TimeCommitted once.
        if (Time != value)
        {
            // Setting Time runs OnTimeChanged, which rewrites the text in its normalized form.
            Time = value;
            TimeCommitted?.Invoke(this, value);
        }
        else
        {
            // Even with no value change, re-stamp the normalized text so "1:5 pm"
            // reads back as "1:05 PM" without firing a duplicate commit.
            _suppressTextChanged = true;
            try { PART_Box.Text = FormatTime(Time); }
            finally { _suppressTextChanged = false; }
        }
    }

    // ---------- formatting / parsing ----------

    private static string FormatTime(TimeOnly? t)
        => t is { } v ? v.ToString(DisplayFormat(), CultureInfo.CurrentCulture) : string.Empty;

    private static string DisplayFormat()
    {
        var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
        return string.IsNullOrEmpty(dtf.AMDesignator) || string.IsNullOrEmpty(dtf.PMDesignator) ? "H:mm" : "h:mm tt";
    }

    private static List<string> BuildQuarterHourSuggestions()
    {
        // 24 hours × 4 quarters = 96 entries, from 12:00 AM to 11:45 PM, formatted to match
        // FormatTime so the prefix filter and the displayed text agree.
        var list = new List<string>(96);
        for (var h = 0; h < 24; h++)
        {
            for (var m = 0; m < 60; m += 15)
            {
                list.Add(FormatTime(new TimeOnly(h, m)));
            }
        }
        return list;
    }

    /// <summary>
    /// Lenient parse, delegated to <see cref="TimeInputParser"/>.
    /// Returns false when nothing time-shaped can be read.
    /// </summary>
    public static bool TryParseTime(string? input, out TimeOnly result)
    {
        return TimeInputParser.TryParse(input, out result);
    }
}
