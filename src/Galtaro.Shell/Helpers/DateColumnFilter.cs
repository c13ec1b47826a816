/*
 * Shows a filter flyout for a date column, offering three ways to filter: ticking loaded dates in
 * a tree, ticking fixed periods, or picking a comparison with one or two dates. Show builds every
 * control up front and shares a small set of local variables among its nested functions: the
 * active section, the tree once loaded, the Apply button, and a syncing flag. Any user edit in a
 * section calls ActivateSection, which resets the other two sections so only one filter kind is in
 * force. The existing filter is restored before the flyout opens. The distinct dates load in the
 * background afterwards, and on Apply, ApplyActive turns the active section into a call to either
 * apply or clear.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment;
using VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment;
using Windows.Foundation;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Search;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// The Date-column header-filter flyout: three mutually-exclusive
/// sections — the column's actual distinct dates as a checkbox tree, the
/// fixed periods grid, and the condition comparator — with only one
/// section active at a time.
/// </summary>
public static class DateColumnFilter
{
    // The condition comparator's operator set for Date columns, in the
    // mockup's canonical order.
    private static readonly (SearchFilterOperator Op, string Label)[] Conditions =
    [
        (SearchFilterOperator.Less, "Before"),
        (SearchFilterOperator.LessEqual, "On or Before"),
        (SearchFilterOperator.Equals, "Equals"),
        (SearchFilterOperator.GreaterEqual, "On or After"),
        (SearchFilterOperator.Greater, "After"),
        (SearchFilterOperator.Between, "Between"),
    ];

    // The periods grid, in the mockup's exact cell order.
    private static readonly SearchDatePeriod[][] PeriodGrid =
    [
        [SearchDatePeriod.LastMonth, SearchDatePeriod.ThisMonth, SearchDatePeriod.NextMonth],
        [SearchDatePeriod.LastWeek, SearchDatePeriod.ThisWeek, SearchDatePeriod.NextWeek],
        [SearchDatePeriod.LastYear, SearchDatePeriod.ThisYear, SearchDatePeriod.NextYear],
    ];

    /// <summary>
    /// Any period missing from this switch falls back to its enum name, so a newly added period
    /// still gets a readable cell.
    /// </summary>
    private static string Label(SearchDatePeriod p) => p switch
    {
        SearchDatePeriod.LastWeek => "Last Week",
        SearchDatePeriod.ThisWeek => "This Week",
        SearchDatePeriod.NextWeek => "Next Week",
        SearchDatePeriod.LastMonth => "Last Month",
        SearchDatePeriod.ThisMonth => "This Month",
        SearchDatePeriod.NextMonth => "Next Month",
        SearchDatePeriod.LastYear => "Last Year",
        SearchDatePeriod.ThisYear => "This Year",
        SearchDatePeriod.NextYear => "Next Year",
        _ => p.ToString(),
    };

    /// <summary>
    /// None means the user has not touched any section; applying in that state clears the filter.
    /// </summary>
    private enum Section { None, Tree, Periods, Condition }

    public static void Show(
        FrameworkElement anchor,
        string title,
        SearchColumnFilter? current,
        Func<Task<SearchColumnValuesDto>> loadValues,
        Action<SearchFilterOperator, string?, string?, List<string>?> apply,
        Action clear)
    {
        var panel = ColumnHeaderButtons.NewFilterPanel(title);
        panel.MinWidth = 320;

        // Two tabs swap which section's body fills the region below.
        var valuesTab = new ToggleButton { Content = "Values" };
        var periodsTab = new ToggleButton { Content = "Date Filters" };
        var tabBar = new StackPanel
        {
            Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
            Spacing = 4,
        };
        tabBar.Children.Add(valuesTab);
        tabBar.Children.Add(periodsTab);
        panel.Children.Add(tabBar);

        // Holds a spinner until LoadValuesAsync swaps in the tree or a message.
        var treeHost = new Grid { MinHeight = 48 };
        treeHost.Children.Add(new ProgressRing
        {
            IsActive = true,
            Width = 24,
            Height = 24,
            HorizontalAlignment = HorizontalAlignment.Center,
        });

        // Maps each period to its checkbox so the restore step and ApplyActive can read and set
        // the boxes by period.
        var periodBoxes = new Dictionary<SearchDatePeriod, CheckBox>();
        var periodGrid = new Grid { ColumnSpacing = 8, RowSpacing = 0 };
        for (var c = 0; c < 3; c++)
            periodGrid.ColumnDefinitions.Add(
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        for (var row = 0; row < PeriodGrid.Length; row++)
        {
            periodGrid.RowDefinitions.Add(
                new RowDefinition { Height = GridLength.Auto });
            // The inner loop assumes three cells per row, so every PeriodGrid row must have
            // exactly three periods.
            for (var col = 0; col < 3; col++)
            {
                var period = PeriodGrid[row][col];
                var box = new CheckBox { Content = Label(period), MinWidth = 0 };
                Grid.SetRow(box, row);
                Grid.SetColumn(box, col);
                periodGrid.Children.Add(box);
                periodBoxes[period] = box;
            }
        }

        // Both bodies sit in the same grid cell, so ShowTab's visibility toggling decides which
        // one shows.
        var bodyHost = new Grid();
        bodyHost.Children.Add(treeHost);
        bodyHost.Children.Add(periodGrid);
        panel.Children.Add(bodyHost);

        // Only switches which body is visible and does not change the active section. The
        // condition comparator below stays visible on both tabs.
        void ShowTab(bool values)
        {
            valuesTab.IsChecked = values;
            periodsTab.IsChecked = !values;
            treeHost.Visibility = values ? Visibility.Visible : Visibility.Collapsed;
            periodGrid.Visibility = values ? Visibility.Collapsed : Visibility.Visible;
        }
        valuesTab.Click += (_, _) => ShowTab(true);
        periodsTab.Click += (_, _) => ShowTab(false);

        panel.Children.Add(new TextBlock
        {
            Text = "Or by condition",
            Style = (Microsoft.UI.Xaml.Style)Application.Current.Resources["CaptionTextBlockStyle"],
            Margin = new Thickness(0, 4, 0, 0),
        });
        // Items are added in Conditions order, so SelectedIndex maps straight back to an operator.
        var op = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, SelectedIndex = 0 };
        foreach (var (_, label) in Conditions)
            op.Items.Add(label);
        var from = new TypeableDatePicker
        {
            PlaceholderText = "date",
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        var andLabel = new TextBlock { Text = "and", VerticalAlignment = VerticalAlignment.Center };
        var to = new TypeableDatePicker
        {
            PlaceholderText = "date",
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        panel.Children.Add(op);
        panel.Children.Add(from);
        panel.Children.Add(andLabel);
        panel.Children.Add(to);

        // Stays null until AddFilterButtons returns, and UpdateApplyState returns early until
        // then.
        Button? applyButton = null;
        DateValueTree? tree = null;
        var active = Section.None;
        // Set while controls are changed from code, so the change handlers do not treat those
        // changes as user edits.
        var syncing = false;

        void UpdateApplyState()
        {
            if (applyButton is null)
            {
                return;
            }

            // In the tree section, Apply is disabled until the tree has loaded and at least one
            // date is ticked. Every other section can always be applied.
            applyButton.IsEnabled = active switch
            {
                Section.Tree => tree is not null && !tree.NoneTicked,
                _ => true,
            };
        }

        void ActivateSection(Section section)
        {
            // Resetting the other sections changes their controls, which can raise their handlers
            // again; the flag makes those nested calls return at once.
            if (syncing) return;
            syncing = true;
            active = section;

            // Ticking every date in the tree means no tree filter, which is its neutral state.
            if (section != Section.Tree) tree?.SetAll(true);
            if (section != Section.Periods)
                foreach (var box in periodBoxes.Values)
                    box.IsChecked = false;
            if (section != Section.Condition)
            {
                from.Date = null;
                to.Date = null;
            }

            syncing = false;
            UpdateApplyState();
        }

        // Click fires only on user input, so ticking boxes from code during the restore step does
        // not activate the section.
        foreach (var box in periodBoxes.Values)
            box.Click += (_, _) => ActivateSection(Section.Periods);

        void UpdateBetweenVisibility()
        {
            // Math.Max maps an index of -1 (nothing selected) to the first operator.
            var o = Conditions[Math.Max(0, op.SelectedIndex)].Op;
            var valueless = ColumnHeaderButtons.IsValueless(o);
            from.IsEnabled = !valueless;
            var between = o == SearchFilterOperator.Between;
            andLabel.Visibility = to.Visibility =
                between ? Visibility.Visible : Visibility.Collapsed;
        }
        op.SelectionChanged += (_, _) =>
        {
            UpdateBetweenVisibility();
            if (!syncing) ActivateSection(Section.Condition);
        };
        // Cleared dates are ignored, so ActivateSection nulling these pickers for another section
        // never switches back to Condition.
        from.DateChanged += (_, e) => { if (e.NewDate is not null) ActivateSection(Section.Condition); };
        to.DateChanged += (_, e) => { if (e.NewDate is not null) ActivateSection(Section.Condition); };

        // Restoring the saved filter sets controls whose handlers would otherwise call
        // ActivateSection and wipe the sections being restored.
        syncing = true;
        if (current is not null)
        {
            switch (current.Operator)
            {
                case SearchFilterOperator.Text:
                    // The tree has not loaded yet, so Apply stays disabled until LoadValuesAsync
                    // builds it.
                    active = Section.Tree;
                    ShowTab(values: true);
                    break;
                case SearchFilterOperator.DatePeriod:
                    // Tokens that fail to parse, or that name a period not in the grid, are
                    // skipped without error.
                    foreach (var p in current.Values ?? [])
                        if (Enum.TryParse<SearchDatePeriod>(p, out var parsed)
                            && periodBoxes.TryGetValue(parsed, out var box))
                            box.IsChecked = true;
                    active = Section.Periods;
                    ShowTab(values: false);
                    break;
                default:
                    // An operator not found in Conditions gives an index of -1, which falls back
                    // to the first entry, Before.
                    op.SelectedIndex = Math.Max(
                        0,
                        Array.FindIndex(Conditions, c => c.Op == current.Operator));
                    from.Date = ParseDate(current.Value);
                    to.Date = ParseDate(current.Value2);
                    active = Section.Condition;
                    ShowTab(values: true);
                    break;
            }
        }
        else
        {
            // With no saved filter, the active section stays None, so an immediate Apply clears.
            ShowTab(values: true);
        }

        // Runs once while syncing is still set, because setting SelectedIndex to its current value
        // may not raise SelectionChanged.
        UpdateBetweenVisibility();
        syncing = false;

        var flyout = new Flyout { Content = panel };
        applyButton = ColumnHeaderButtons.AddFilterButtons(
            panel,
            flyout,
            ApplyActive,
            clear);

        // A local function declared after its use at AddFilterButtons; it reads the active section
        // only when Apply is pressed.
        void ApplyActive()
        {
            // Refuses to act while Apply is disabled, so an empty tree selection is never sent.
            if (applyButton is not null && !applyButton.IsEnabled) return;
            flyout.Hide();

            switch (active)
            {
                case Section.Periods:
                    // An emptied grid is a clear — period tokens must never be
                    // persisted empty.
                    var periods = periodBoxes
                        .Where(kv => kv.Value.IsChecked ?? false)
                        .Select(kv => kv.Key.ToString())
                        .ToList();
                    if (periods.Count == 0) clear();
                    else apply(SearchFilterOperator.DatePeriod, null, null, periods);
                    break;
                case Section.Condition:
                    var o = Conditions[Math.Max(0, op.SelectedIndex)].Op;
                    if (ColumnHeaderButtons.IsValueless(o))
                    {
                        apply(o, null, null, null);
                        break;
                    }
                    // Iso keeps only the date part as yyyy-MM-dd, so any time of day or offset in
                    // the picker value is dropped.
                    var firstVal = Iso(from.Date);
                    var secondVal = Iso(to.Date);
                    if (o == SearchFilterOperator.Between)
                    {
                        // Between with only one date still applies, passing null for the missing
                        // bound; it clears only when both dates are empty.
                        if (firstVal is null && secondVal is null) clear();
                        else apply(o, firstVal, secondVal, null);
                    }
                    else
                    {
                        if (firstVal is null) clear();
                        else apply(o, firstVal, null, null);
                    }
                    break;
                case Section.Tree:
                    // A fully ticked tree filters nothing, so it is sent as a clear rather than as
                    // a list holding every date.
                    if (tree is not null && !tree.AllTicked)
                        apply(SearchFilterOperator.Text, null, null, tree.Tokens.ToList());
                    else clear();
                    break;
                default:
                    clear();
                    break;
            }
        }

        UpdateApplyState();
        flyout.ShowAt(anchor);

        // Started without awaiting, so the flyout opens at once and the tree fills in later.
        _ = LoadValuesAsync();

        async Task LoadValuesAsync()
        {
            SearchColumnValuesDto? loaded = null;
            // Any failure is swallowed and leaves loaded null, which shows the couldn't-load
            // message instead of the tree.
            try { loaded = await loadValues(); } catch { }
            treeHost.Children.Clear();

            if (loaded is null || loaded.TooMany || loaded.Values.Count == 0)
            {
                treeHost.Children.Add(new TextBlock
                {
                    Text = loaded is null
                        ? "Couldn't load this column's dates."
                        : loaded.TooMany
                            ? "Too many dates to list. Use Date Filters or a condition instead."
                            : "No dates in these results.",
                    TextWrapping = TextWrapping.Wrap,
                    MaxWidth = 300,
                    Opacity = 0.75,
                });
                return;
            }

            // Ticks are restored only from a saved Text filter; for any other filter the tree
            // opens with its default ticks.
            var ticked = current is { Operator: SearchFilterOperator.Text }
                ? current.Values
                : null;
            tree = new DateValueTree(loaded.Values, ticked);
            // Any change the user makes in the tree makes the tree the active section and resets
            // the periods and dates.
            tree.Changed += () => ActivateSection(Section.Tree);
            treeHost.Children.Add(tree.View);
            // Runs again now that the tree exists, so Apply can become enabled for a restored Text
            // filter.
            UpdateApplyState();
        }
    }

    private static string? Iso(DateTimeOffset? date) =>
        date?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    /// <summary>
    /// Tries the yyyy-MM-dd form that Iso writes, then falls back to a parse under the current
    /// culture. Null or unreadable text gives null.
    /// </summary>
    private static DateTimeOffset? ParseDate(string? text)
    {
        if (DateOnly.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture,
                DateTimeStyles.None, out var d))
            return new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue));
        // The time is midnight with an unspecified kind, so the DateTimeOffset constructor takes
        // the local zone's offset.
        return DateOnly.TryParse(text, out d)
            ? new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue))
            : null;
    }
}
