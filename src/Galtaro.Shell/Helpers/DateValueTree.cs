/*
 * Parses a field's string values into a sorted year–month–day map, records which dates start
 * ticked, and renders the map as nested checkbox rows inside a scroll viewer with a select-all box
 * on top. All tick state lives in _ticked and _blankTicked, and the checkboxes only mirror it.
 * Rebuild recreates the rows from the expansion sets whenever a chevron is clicked. Refresh copies
 * the tick state back onto every box after each change. Checkbox clicks update the state, call
 * Refresh, then raise Changed, while SetAll updates and refreshes without raising it. Tokens turns
 * the ticks back into prefix strings of the kind the constructor accepts as its ticked argument.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Hierarchical checkbox tree over a field's distinct string values. Non-blank values that parse as
/// ISO yyyy-MM-dd build year › month › day levels; ticking a group ticks every day under it. Blank
/// values form a flat "(blank)" row below the tree. Non-blank values that don't parse are left out.
/// Expansion is purely presentational.
/// </summary>
public sealed class DateValueTree
{
    private const string Blank = "";
    /// <summary>
    /// IndentStep is the margin per tree level. The day rows' 64-pixel margin equals two steps plus
    /// one chevron width (40 + 24), which is where a third-level checkbox would start after its
    /// chevron.
    /// </summary>
    private const double IndentStep = 20, ChevronWidth = 24;

    /// <summary>
    /// Sorted dictionaries keep years and months ascending, both for the rows and for Tokens. Each
    /// day list keeps the order its values arrived in.
    /// </summary>
    private readonly SortedDictionary<int, SortedDictionary<int, List<DateOnly>>> _years = [];
    private readonly bool _hasBlank;
    /// <summary>
    /// Ticks are kept by date rather than by checkbox, so they survive collapsing a group and
    /// rebuilding its rows.
    /// </summary>
    private readonly HashSet<DateOnly> _ticked = [];
    private bool _blankTicked;
    private readonly StackPanel _rows = new() { Spacing = 0 };
    private readonly CheckBox _all = new() { Content = "(Select all)" };
    /// <summary>
    /// Each group checkbox is paired with a closure that recomputes its tri-state from _ticked when
    /// Refresh runs.
    /// </summary>
    private readonly List<(CheckBox Box, Func<bool?> State)> _groupBoxes = [];
    /// <summary>
    /// Only days under expanded months have boxes here, so Refresh updates just those.
    /// </summary>
    private readonly Dictionary<DateOnly, CheckBox> _dayBoxes = [];
    private readonly HashSet<int> _expandedYears = [];
    private readonly HashSet<(int Year, int Month)> _expandedMonths = [];
    private CheckBox? _blankBox;

    public DateValueTree(IEnumerable<string> values, IReadOnlyCollection<string>? ticked)
    {
        foreach (var v in values)
        {
            if (v.Length == 0) { _hasBlank = true; continue; }
            if (!DateOnly.TryParseExact(v, "yyyy-MM-dd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) continue;
            if (!_years.TryGetValue(date.Year, out var months)) _years[date.Year] = months = [];
            if (!months.TryGetValue(date.Month, out var days)) months[date.Month] = days = [];
            days.Add(date);
            // A null ticked list means every date starts ticked. Otherwise a date is ticked when
            // any non-empty token is a prefix of its text, so "2024-03" ticks "2024-03-15" and
            // "2024" ticks every 2024 date.
            if (ticked is null || ticked.Any(t => t.Length > 0 && v.StartsWith(t, StringComparison.Ordinal)))
                _ticked.Add(date);
        }
        // The blank row starts ticked only if blank values exist and ticked is null or holds the
        // blank token that Tokens emits.
        _blankTicked = _hasBlank && (ticked is null || ticked.Contains(Blank));
        if (_years.Count == 1) _expandedYears.Add(_years.Keys.First()); // one year: open it by default
        // Only a fully ticked state counts as on, so clicking select-all from a partial state
        // ticks everything.
        _all.Click += (_, _) => { SetAll(!AllTicked); Changed?.Invoke(); };
        var body = new StackPanel { Spacing = 0 };
        body.Children.Add(_all);
        body.Children.Add(_rows);
        View = new ScrollViewer { Content = body, MaxHeight = 280, VerticalScrollBarVisibility = ScrollBarVisibility.Visible };
        Rebuild();
    }

    public event Action? Changed;

    public FrameworkElement View { get; }
    private int DayCount => _years.Values.Sum(m => m.Values.Sum(d => d.Count));
    /// <summary>
    /// Compares counts, so AllTicked holds only when every parsed day and, if present, the blank
    /// row is ticked.
    /// </summary>
    public bool AllTicked => _ticked.Count == DayCount && (!_hasBlank || _blankTicked);
    public bool NoneTicked => _ticked.Count == 0 && !_blankTicked;

    /// <summary>
    /// The tokens for the current ticks, matched as prefixes against the values: a fully ticked year
    /// becomes "yyyy", a fully ticked month "yyyy-MM", and a partly ticked month lists each ticked day
    /// as "yyyy-MM-dd". A ticked blank adds an empty token. Nothing ticked yields an empty list.
    /// </summary>
    public IReadOnlyList<string> Tokens
    {
        get
        {
            var tokens = new List<string>();
            foreach (var (year, months) in _years)
            {
                // For example, if every 2024 day is ticked, the whole year becomes "2024" and its
                // months are skipped. If March has the 15th and 16th but only the 15th is ticked,
                // the output is "2024-03-15".
                if (months.Values.All(days => days.All(_ticked.Contains))) { tokens.Add($"{year:0000}"); continue; }
                foreach (var (month, days) in months)
                    if (days.All(_ticked.Contains)) tokens.Add($"{year:0000}-{month:00}");
                    else tokens.AddRange(days.Where(_ticked.Contains).Select(d => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
            }
            if (_blankTicked) tokens.Add(Blank);
            return tokens;
        }
    }

    /// <summary>
    /// Replaces the tick set outright rather than toggling it. Blank is turned on only when blank
    /// values exist.
    /// </summary>
    public void SetAll(bool on)
    {
        _ticked.Clear();
        if (on) foreach (var d in AllDays()) _ticked.Add(d);
        _blankTicked = on && _hasBlank;
        Refresh();
    }

    private IEnumerable<DateOnly> AllDays() => _years.Values.SelectMany(m => m.Values.SelectMany(d => d));

    private static bool? StateOf(IReadOnlyCollection<DateOnly> days, HashSet<DateOnly> ticked)
    {
        // For example, 2 of 3 days ticked gives null, which the checkbox shows as indeterminate.
        var n = days.Count(ticked.Contains);
        return n == days.Count ? true : n == 0 ? false : null;
    }

    private void Set(IEnumerable<DateOnly> days, bool on)
    {
        foreach (var d in days) if (on) _ticked.Add(d); else _ticked.Remove(d);
    }

    private void Rebuild()
    {
        // The box lists are cleared because the old boxes are discarded. Ticks live in _ticked and
        // are reapplied by the final Refresh.
        _rows.Children.Clear();
        _groupBoxes.Clear();
        _dayBoxes.Clear();
        var names = CultureInfo.CurrentCulture.DateTimeFormat;
        foreach (var (year, months) in _years)
        {
            var allYearDays = months.Values.SelectMany(d => d).ToList();
            var yearOpen = _expandedYears.Contains(year);
            GroupRow(year.ToString(CultureInfo.CurrentCulture), 0, yearOpen,
                () => { if (!_expandedYears.Remove(year)) _expandedYears.Add(year); Rebuild(); }, allYearDays);
            if (!yearOpen) continue;
            foreach (var (month, days) in months)
            {
                var key = (year, month);
                var monthOpen = _expandedMonths.Contains(key);
                GroupRow(names.GetMonthName(month), 1, monthOpen,
                    () => { if (!_expandedMonths.Remove(key)) _expandedMonths.Add(key); Rebuild(); }, days);
                if (!monthOpen) continue;
                foreach (var day in days)
                {
                    var box = new CheckBox
                    {
                        Content = $"{day.Day} – {names.GetAbbreviatedDayName(day.DayOfWeek)}",
                        Margin = new Thickness(64, 0, 0, 0),
                    };
                    // The box's IsChecked has already flipped when Click fires, so its new value
                    // decides whether the day is added or removed.
                    box.Click += (_, _) => { Set([day], box.IsChecked == true); Refresh(); Changed?.Invoke(); };
                    _dayBoxes[day] = box;
                    _rows.Children.Add(box);
                }
            }
        }
        if (_hasBlank)
        {
            // Indented by one chevron width so its label lines up with the year checkboxes beside
            // their chevrons.
            _blankBox = new CheckBox { Content = "(blank)", Margin = new Thickness(ChevronWidth, 0, 0, 0) };
            _blankBox.Click += (_, _) => { _blankTicked = _blankBox.IsChecked == true; Refresh(); Changed?.Invoke(); };
            _rows.Children.Add(_blankBox);
        }
        Refresh();
    }

    private CheckBox GroupRow(string label, int indent, bool open, Action toggle, IReadOnlyCollection<DateOnly> days)
    {
        var row = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(indent * IndentStep, 0, 0, 0),
        };
        var chevron = new Button
        {
            Content = open ? "▾" : "▸",
            Width = ChevronWidth,
            Padding = new Thickness(0),
            Background = null,
            BorderThickness = new Thickness(0),
            VerticalAlignment = VerticalAlignment.Center,
        };
        chevron.Click += (_, _) => toggle();
        var box = new CheckBox { Content = label };
        // Ticks or unticks every day under this group, including days in collapsed months that
        // have no box.
        box.Click += (_, _) => { Set(days, box.IsChecked == true); Refresh(); Changed?.Invoke(); };
        row.Children.Add(chevron);
        row.Children.Add(box);
        _rows.Children.Add(row);
        _groupBoxes.Add((box, () => StateOf(days, _ticked)));
        return box;
    }

    private void Refresh()
    {
        // Group states are recomputed from _ticked rather than stored, so a day click also updates
        // its month and year boxes.
        foreach (var (box, state) in _groupBoxes) box.IsChecked = state();
        foreach (var (day, box) in _dayBoxes) box.IsChecked = _ticked.Contains(day);
        if (_blankBox is not null) _blankBox.IsChecked = _blankTicked;
        // Select-all is true when everything is ticked, false when nothing is, and null for
        // anything in between.
        _all.IsChecked = AllTicked ? true : NoneTicked ? false : null;
    }
}
