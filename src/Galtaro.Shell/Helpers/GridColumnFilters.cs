using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using System.Globalization;
using System.Runtime.CompilerServices;
using WinUI.TableView;
using Galtaro.Data.Dto.Search;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Per-column header filter and sort for a <see cref="TableView"/>:
/// each registered column's header shows <c>Title [sort] [▽]</c>.
/// </summary>
public sealed partial class GridColumnFilters
{

    /// <summary>
    /// Attached backing list of a grid. When it changes, the registered
    /// <see cref="GridColumnFilters"/> for that table takes it as its items
    /// and re-applies filtering and sorting.
    /// </summary>
    public static readonly DependencyProperty ItemsProperty =
        DependencyProperty.RegisterAttached(
            "Items",
            typeof(object),
            typeof(GridColumnFilters),
            new PropertyMetadata(null, OnItemsChanged));

    /// <summary>
    /// The table is keyed weakly. A registration therefore neither keeps the table alive nor needs
    /// removing, and a second GridColumnFilters for the same table replaces the first.
    /// </summary>
    private static readonly ConditionalWeakTable<TableView, GridColumnFilters> Registry = new();

    /// <summary>
    /// Passes a new backing list to the filters registered for the table, if any.
    /// </summary>
    private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // A table with no registered filters ignores the attached list. The constructor picks up
        // whatever was set before registration.
        if (d is TableView table && Registry.TryGetValue(table, out var filters))
            filters.SetItems(e.NewValue as System.Collections.IEnumerable);
    }

    /// <summary>The registered backing list; see <see cref="ItemsProperty"/>.</summary>
    public static object? GetItems(TableView table) => table.GetValue(ItemsProperty);

    /// <summary>Register <paramref name="value"/> as the grid's backing list; see <see cref="ItemsProperty"/>.</summary>
    public static void SetItems(TableView table, object? value) => table.SetValue(ItemsProperty, value);

    private sealed partial class FilteredColumn
    {
        public FilteredColumn(TableViewColumn column, string title, GridFilterKind kind, Func<object, object?> getValue)
        {
            Column = column;
            Title = title;
            Kind = kind;
            GetValue = getValue;
        }

        public TableViewColumn Column { get; }
        public string Title { get; }
        public GridFilterKind Kind { get; }
        public Func<object, object?> GetValue { get; }
        public Button? SortButton { get; set; }
        public Button? FilterButton { get; set; }

        /// <summary>The direction indicator in the sort button.</summary>
        public Microsoft.UI.Xaml.Shapes.Path? SortGlyph { get; set; }

        public SearchFilterOperator? Operator { get; set; }
        public string? Value { get; set; }
        public bool? BoolValue { get; set; }
        public HashSet<string>? Choices { get; set; }

        public void Clear()
        {
            Operator = null;
            Value = null;
            BoolValue = null;
            Choices = null;
        }

        public bool Matches(object row)
        {
            var value = GetValue(row);
            return Kind switch
            {
                GridFilterKind.Bool => (value is bool b && b) == BoolValue,
                GridFilterKind.Choice => Choices.Contains(ChoiceKey(value)),
                _ => MatchesOperator(value)
            };
        }

        private bool MatchesOperator(object? value)
        {
            var text = ChoiceKey(value);
            // With no value entered, Contains and BeginsWith match every row, since every string
            // contains and starts with the empty string.
            var target = Value ?? string.Empty;
            var mode = StringComparison.CurrentCultureIgnoreCase;
            return Operator switch
            {
                SearchFilterOperator.IsEmpty => text.Length == 0,
                SearchFilterOperator.IsNotEmpty => text.Length > 0,
                SearchFilterOperator.Contains => text.Contains(target, mode),
                SearchFilterOperator.BeginsWith => text.StartsWith(target, mode),
                SearchFilterOperator.Equals => Compare(value, text, target) == 0,
                SearchFilterOperator.DoesNotEqual => Compare(value, text, target) != 0,
                SearchFilterOperator.IsGreaterThan => text.Length > 0 && Compare(value, text, target) > 0,
                SearchFilterOperator.IsGreaterThanOrEqualTo => text.Length > 0 && Compare(value, text, target) >= 0,
                SearchFilterOperator.IsLessThan => text.Length > 0 && Compare(value, text, target) < 0,
                SearchFilterOperator.IsLessThanOrEqualTo => text.Length > 0 && Compare(value, text, target) <= 0,
                _ => true // No condition.
            };
        }

        // Compare against the typed target in the cell's own domain where one
        // can be parsed, so `> 2024-01-01` and `> 15` behave numerically rather
        // than as text; anything that won't parse falls back to string order.
        private static int Compare(object? value, string text, string target)
        {
            // Dates are tried before numbers so that a date cell is never handled as text. A
            // target that doesn't parse as a date still goes on to the number and text checks.
            if (TryDate(value, out var date) && DateTime.TryParse(target, CultureInfo.CurrentCulture, DateTimeStyles.None, out var wanted))
                return date.CompareTo(wanted);
            if (TryNumber(value, text, out var number) && decimal.TryParse(target, NumberStyles.Number, CultureInfo.CurrentCulture, out var asked))
                return number.CompareTo(asked);
            return string.Compare(text, target, StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool TryDate(object? value, out DateTime date)
        {
            switch (value)
            {
                case DateTime dt:
                    date = dt;
                    return true;
                case DateOnly d:
                    // A DateOnly counts as midnight, so "> 2024-01-01" excludes that day itself,
                    // while ">=" includes it.
                    date = d.ToDateTime(TimeOnly.MinValue);
                    return true;
                case DateTimeOffset dto:
                    // The offset is dropped, so two DateTimeOffset cells are compared by their
                    // local clock reading only.
                    date = dto.DateTime;
                    return true;
                default:
                    date = default;
                    return false;
            }
        }

        private static bool TryNumber(object? value, string text, out decimal number)
        {
            switch (value)
            {
                case int i: number = i; return true;
                case long l: number = l; return true;
                case decimal m: number = m; return true;
                case double d: number = Galtaro.Common.DecimalConvert.FromDouble(d); return true;
                case float f: number = Galtaro.Common.DecimalConvert.FromFloat(f); return true;
                case short s: number = s; return true;
                case byte by: number = by; return true;
                // Text cells such as "1,250" parse with the current culture's separators, so they
                // can still compare numerically.
                default: return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
            }
        }
    }

    private readonly TableView _table;
    private readonly List<FilteredColumn> _columns = new();
    private FilteredColumn? _sortColumn;
    private bool _sortDescending;
    private List<object> _all = new();
    private List<object> _visible = new();

    public GridColumnFilters(TableView table)
    {
        _table = table;
        // Registration comes before reading the initial items, so a change raised from here on
        // reaches this instance.
        Registry.AddOrUpdate(table, this);

        // Items attached before this instance existed never reached OnItemsChanged, so they are
        // read here once.
        if (GetItems(table) is System.Collections.IEnumerable initial)
            SetItems(initial);

        ThemeResourceLookup.Track(table, RefreshGlyphs);
    }

    /// <summary>Fire just before the table is given the new visible rows, and just after.</summary>
    public event EventHandler? ViewChanging;
    public event EventHandler? ViewChanged;
    public IReadOnlyList<object> AllItems => _all;
    public IReadOnlyList<object> VisibleItems => _visible;
    public bool IsFiltered => _columns.Any(c => c.IsActive);

    /// <summary>
    /// Register a column for filtering and sorting; its built-in sort and
    /// filter are turned off and its header is replaced with the toolbar one.
    /// </summary>
    public void Add(TableViewColumn column, string title, GridFilterKind kind, Func<object, object?> getValue)
    {
        var entry = new FilteredColumn(column, title, kind, getValue);
        // The table's own sort and filter are switched off so only this toolbar's state decides
        // the visible rows.
        column.CanSort = false;
        column.CanFilter = false;
        column.Header = BuildHeader(entry);
        _columns.Add(entry);
    }

    /// <summary>
    /// Sets the source list (an empty one for <c>null</c>) and re-applies
    /// filtering and sorting.
    /// </summary>
    public void SetItems(System.Collections.IEnumerable? items)
    {
        // The items are copied into a fresh list. Later changes to the caller's collection show
        // only after another SetItems or Refresh.
        _all = items?.Cast<object>().ToList() ?? new List<object>();
        Apply();
    }

    /// <summary>
    /// The header text of a column: the header itself when it is text,
    /// otherwise the title kept in the header element's tag.
    /// </summary>
    public static string? HeaderText(TableViewColumn? column) =>
        column?.Header switch
        {
            string text => text,
            FrameworkElement element => element.Tag as string,
            _ => null
        };

    /// <summary>Re-applies filtering and sorting to the current items.</summary>
    public void Refresh() => Apply();

    /// <summary>Clears every column's filter.</summary>
    public void ClearFilters()
    {
        foreach (var entry in _columns)
            entry.Clear();

        Apply();
    }

    private FrameworkElement BuildHeader(FilteredColumn entry)
    {
        // The title goes into Tag because HeaderText reads it back once the header is no longer a
        // string.
        var grid = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Tag = entry.Title
        };
        // The star column lets the label take the leftover width and trim with an ellipsis, while
        // the two buttons keep their natural size.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var label = new TextBlock
        {
            Text = entry.Title,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis
        };
        Grid.SetColumn(label, 0);
        grid.Children.Add(label);

        entry.SortGlyph = ColumnHeaderButtons.SortIcon();
        entry.SortButton = ColumnHeaderButtons.Create(entry.SortGlyph, $"Sort by {entry.Title}", _table);
        entry.SortButton.Click += (_, _) => ToggleSort(entry);
        Grid.SetColumn(entry.SortButton, 1);
        grid.Children.Add(entry.SortButton);

        entry.FilterButton = ColumnHeaderButtons.Create(ColumnHeaderButtons.FunnelIcon(), $"Filter by {entry.Title}", _table);
        entry.FilterButton.Click += (_, _) => ShowFilter(entry);
        Grid.SetColumn(entry.FilterButton, 2);
        grid.Children.Add(entry.FilterButton);

        return grid;
    }

    /// <summary>
    /// Updates each header's sort glyph and the active state of its sort and
    /// filter buttons.
    /// </summary>
    private void RefreshGlyphs()
    {
        foreach (var entry in _columns)
        {
            var sortedBy = ReferenceEquals(entry, _sortColumn);
            if (entry.SortGlyph is { } glyph)
                glyph.Data = ColumnHeaderButtons.SortGeometry(sortedBy, _sortDescending);
            if (entry.SortButton is { } sortButton)
                ColumnHeaderButtons.SetActive(sortButton, sortedBy, _table);
            if (entry.FilterButton is { } filterButton)
                ColumnHeaderButtons.SetActive(filterButton, entry.IsActive, _table);
        }
    }

    private void ToggleSort(FilteredColumn entry)
    {
        // Clicking the sorted column flips its direction. Clicking another column starts it
        // ascending, and no click ever clears the sort.
        if (ReferenceEquals(_sortColumn, entry))
            _sortDescending = !_sortDescending;
        else
        {
            _sortColumn = entry;
            _sortDescending = false;
        }

        Apply();
    }

    private void ShowFilter(FilteredColumn entry)
    {
        if (entry.FilterButton is not { } anchor)
            return;

        switch (entry.Kind)
        {
            case GridFilterKind.Bool:
                ShowBoolFilter(entry, anchor);
                break;
            case GridFilterKind.Choice:
                ShowChoiceFilter(entry, anchor);
                break;
            default:
                ColumnHeaderButtons.ShowOperatorFilter(
                    anchor,
                    entry.Title,
                    entry.Operator,
                    entry.Value,
                    (op, value) =>
                    {
                        entry.Operator = op;
                        entry.Value = value;
                        Apply();
                    },
                    () =>
                    {
                        entry.Clear();
                        Apply();
                    });
                break;
        }
    }

    private void ShowBoolFilter(FilteredColumn entry, FrameworkElement anchor)
    {
        var panel = ColumnHeaderButtons.NewFilterPanel(entry.Title);
        var pick = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch };
        pick.Items.Add("All");
        pick.Items.Add("Yes");
        pick.Items.Add("No");
        // Index 0 is All, 1 is Yes and 2 is No. The mapping back in Apply below must keep the same
        // order.
        pick.SelectedIndex = entry.BoolValue is null ? 0 : entry.BoolValue == true ? 1 : 2;
        panel.Children.Add(pick);

        var flyout = new Flyout { Content = panel };

        void Apply()
        {
            flyout.Hide();
            // Choosing All sets BoolValue to null, which has the same effect as Clear.
            entry.BoolValue = pick.SelectedIndex switch
            {
                1 => true,
                2 => false,
                _ => null
            };
            // "this." is needed because the local Apply hides the instance method of the same
            // name.
            this.Apply();
        }

        void Clear()
        {
            entry.Clear();
            this.Apply();
        }

        ColumnHeaderButtons.AddFilterButtons(panel, flyout, Apply, Clear);
        flyout.ShowAt(anchor);
        pick.Focus(FocusState.Programmatic);
    }

    private void ShowChoiceFilter(FilteredColumn entry, FrameworkElement anchor)
    {
        var panel = ColumnHeaderButtons.NewFilterPanel(entry.Title);
        // The pick list is built from all items, not just the visible ones, so values hidden by
        // other columns' filters can still be ticked.
        var values = _all
            .Select(row => ChoiceKey(entry.GetValue(row)))
            .Distinct(StringComparer.CurrentCultureIgnoreCase)
            .OrderBy(v => v, StringComparer.CurrentCultureIgnoreCase)
            .ToList();
        // With no filter yet, every value starts ticked. Otherwise only values already in Choices
        // are ticked.
        var checklist = new ValueChecklist(values, v => entry.Choices == null || entry.Choices.Contains(v));
        panel.Children.Add(checklist.View);

        var flyout = new Flyout { Content = panel };

        void Apply()
        {
            flyout.Hide();
            // When every box is ticked, Choices is stored as null rather than the full set. Values
            // that only appear in later items then stay visible.
            entry.Choices = checklist.AllTicked ? null : new HashSet<string>(checklist.Ticked, StringComparer.CurrentCultureIgnoreCase);
            this.Apply();
        }

        void Clear()
        {
            entry.Clear();
            this.Apply();
        }

        ColumnHeaderButtons.AddFilterButtons(panel, flyout, Apply, Clear);
        flyout.ShowAt(anchor);
    }

    /// <summary>
    /// Filters the items by every active column, sorts them by the sort
    /// column, and sets the result as the table's <see cref="TableView.ItemsSource"/>.
    /// </summary>
    private void Apply()
    {
        IEnumerable<object> rows = _all;
        foreach (var entry in _columns.Where(c => c.IsActive))
        {
            // Each row must pass every active column, because the Where calls chain. Five rows
            // where two match column A and one of those matches column B leave one visible row.
            var column = entry;
            rows = rows.Where(r => column.Matches(r));
        }

        // The sort runs after filtering and is stable, so rows with equal keys keep their order
        // from the backing list.
        if (_sortColumn is { } sort)
            rows = _sortDescending
                ? rows.OrderByDescending(r => sort.GetValue(r), ValueComparer.Instance)
                : rows.OrderBy(r => sort.GetValue(r), ValueComparer.Instance);

        // Materialising here runs the whole deferred Where/OrderBy chain once. Later reads of
        // VisibleItems then never re-run GetValue or the filters.
        _visible = rows.ToList();

        ViewChanging?.Invoke(this, EventArgs.Empty);

        // Listeners get ViewChanging after the new rows are computed but before the table sees
        // them, and ViewChanged after the headers are retinted. So VisibleItems already holds the
        // new view during both events.
        _table.ItemsSource = _visible;
        // The header tints track the current sort and filters.
        RefreshGlyphs();

        ViewChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The text form of a cell value used for choice lists and text matching:
    /// dates without a time of day use the locale's short date, everything
    /// else its current-culture text, trimmed.
    /// </summary>
    private static string ChoiceKey(object? value) => value switch
    {
        DateOnly day => day.ToString("d", CultureInfo.CurrentCulture),
        DateTime moment when moment.TimeOfDay == TimeSpan.Zero => moment.ToString("d", CultureInfo.CurrentCulture),
        _ => Convert.ToString(value, CultureInfo.CurrentCulture)?.Trim() ?? string.Empty
    };

    /// <summary>
    /// Total-order comparer that tolerates <c>null</c> and mixed value types.
    /// Nulls and empty strings sort first.
    /// </summary>
    private sealed class ValueComparer : System.Collections.Generic.IComparer<object?>
    {
        public static readonly ValueComparer Instance = new();

        public int Compare(object? x, object? y)
        {
            // Null and the empty string rank equal and below every other value, so blank cells
            // come first when ascending and last when descending.
            if (x is null || x is string { Length: 0 })
            {
                if (y is null || y is string { Length: 0 })
                    return 0;
                return -1;
            }
            if (y is null || y is string { Length: 0 })
                return 1;

            // Two strings compare as text, case-insensitively.
            if (x is string xText && y is string yText)
                return string.Compare(xText, yText, StringComparison.CurrentCultureIgnoreCase);

            // The built-in ordering is used only for two values of the same type. An int and a
            // long, for example, fall through to the text compare below.
            if (x.GetType() == y.GetType() && x is IComparable comparable)
                return comparable.CompareTo(y);

            // Mixed types — fall through to current-culture text compare
            // so the sort stays total and never throws.
            return string.Compare(
                Convert.ToString(x, CultureInfo.CurrentCulture),
                Convert.ToString(y, CultureInfo.CurrentCulture),
                StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
