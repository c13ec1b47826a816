using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Search;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
    public sealed partial class SearchResultsGrid : UserControl
    {
        // Band cell templates exist for up to this many child columns.
        private const int BandTemplateCount = 6;

        // Height of the band-header row once band columns are present.
        private const double BandHeaderRowHeight = 56;

        // Height of the plain group-header row (secondary header labels above a run of
        // value columns that share them) once no band columns are present.
        private const double GroupHeaderRowHeight = 44;

        // A drag that ends below this height is taken as a drop outside the header.
        private const double HeaderDropLimit = 56;

        private WinUI.TableView.TableView Table;
        private readonly Dictionary<string, SearchColumnFilter> _filters = new(StringComparer.Ordinal);
        private readonly List<BuiltColumn> _built = new();
        private IReadOnlyList<SearchColumn> _columns = Array.Empty<SearchColumn>();
        private readonly HashSet<string> _hidden = new(StringComparer.Ordinal);
        private string? _sortKey;
        private bool _sortDescending;
        private IEnumerable? _items;
        private double _lastPointerY;
        private int _cornerMenuAttempts;
        private Button? _cornerButton;
        private bool _openChooserOnMenuClose;
        private bool _dragStartedInHeader;

        public SearchResultsGrid()
        {
            InitializeComponent();
            Table = CreateTable();
            TableHost.Child = Table;
            // Re-derive colours from the accent resources after an app theme change.
            ActualThemeChanged += (_, _) => BuildColumns();

            // The theme service is optional. When it is not registered, only the control's own
            // ActualThemeChanged triggers a rebuild.
            if (Galtaro.Shell.Services.ServiceLocator.GetService<Galtaro.Shell.Services.Theming.IUiAppThemeService>() is { } themeSvc)
                themeSvc.ThemeChanged += (_, _) => BuildColumns();
        }

        /// <summary>The inner table, for callers that need column metadata (e.g. export).</summary>
        public WinUI.TableView.TableView TableView => Table;

        private WinUI.TableView.TableView CreateTable()
        {
            var table = new WinUI.TableView.TableView
            {
                AutoGenerateColumns = false,
                IsReadOnly = true,
                // Sorts are decided by the caller: server-paginated searches sort on
                // the server (the grid holds one page, so its own sorter cannot), the
                // rest are sorted locally by TableView. Filtering is replaced outright.
                CanSortColumns = true,
                CanFilterColumns = false,
                CanResizeColumns = true,
                CanReorderColumns = true,
                SelectionMode = Microsoft.UI.Xaml.Controls.ListViewSelectionMode.Single,
                SelectionUnit = WinUI.TableView.TableViewSelectionUnit.CellOrRow,
                ShowExportOptions = true,
                CornerButtonMode = WinUI.TableView.TableViewCornerButtonMode.Options
            };

            table.Sorting += OnSorting;
            table.ClearSorting += OnClearSorting;
            table.SelectionChanged += OnSelectionChanged;
            table.ColumnReordered += OnColumnReordered;
            _cornerMenuAttempts = 0;
            table.Loaded += (_, _) => AttachCornerMenu(table);

            // Handled events too, so the header's own drag handling does not hide them.
            table.AddHandler(UIElement.PointerPressedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(OnTablePointerPressed), true);
            table.AddHandler(UIElement.PointerMovedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(OnTablePointerMoved), true);
            table.AddHandler(UIElement.PointerReleasedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(OnTablePointerReleased), true);
            table.AddHandler(UIElement.PointerCaptureLostEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(OnTablePointerReleased), true);

            return table;
        }

        public event EventHandler<object>? SelectionChanged;

        public event EventHandler<SearchSortRequest>? SortRequested;

        /// <summary>
        /// Supplies the distinct values for one column's value list. A null source
        /// disables the value list.
        /// </summary>
        public Func<SearchColumn, Task<SearchColumnValuesDto?>>? ValueListSource { get; set; }

        /// <summary>The accepted filter, raised once it has been applied.</summary>
        public event EventHandler<IReadOnlyList<SearchColumnFilter>>? FiltersChanged;

        // Set while a stored hidden set is loaded, so SaveHiddenAsync does not write it back.
        private bool _loadingHidden;

        /// <summary>Raised after the user hides or restores a column. Not raised when columns are built from code; callers use this to avoid re-querying on every mode switch.</summary>
        public event EventHandler? ColumnVisibilityChanged;

        public bool ServerSort
        {
            get => (bool)GetValue(ServerSortProperty);
            set => SetValue(ServerSortProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        private static void OnIsBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The null check covers a change that arrives before the overlay exists.
            if (d is SearchResultsGrid grid && grid.BusyOverlay is not null)
                grid.BusyOverlay.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }

        public string? PersistenceKey
        {
            get => (string?)GetValue(PersistenceKeyProperty);
            set => SetValue(PersistenceKeyProperty, value);
        }

        public int FrozenColumnCount
        {
            get => (int)GetValue(FrozenColumnCountProperty);
            set => SetValue(FrozenColumnCountProperty, value);
        }

        private static void OnFrozenColumnCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // This sets the current table only. BuildColumns re-applies the value, capped, on
            // every rebuild.
            if (d is SearchResultsGrid grid)
                grid.Table.FrozenColumnCount = (int)e.NewValue;
        }

        public void SetResults(IReadOnlyList<SearchColumn> columns, IEnumerable rows)
        {
            // Fresh headers are a new result, so reset the hidden set to their defaults;
            // the same headers again are a page of the same search, so the user's choices
            // carry across pages. A persisted set is then folded back in (LoadHiddenAsync).
            bool fresh = !SameHeaders(_columns, columns);

            if (fresh)
            {
                _hidden.Clear();
                // SelfAndChildren includes band child headers, so a child field can be hidden by
                // default even when its band is shown.
                foreach (var column in columns.SelectMany(c => c.SelfAndChildren()).Where(c => c.HiddenByDefault))
                    _hidden.Add(column.Header);
            }

            _columns = columns;
            _items = rows;
            BuildColumns();

            // This runs without being awaited, after the build, so the defaults show straight away
            // and the stored set replaces them when it arrives. It runs only for fresh headers, so
            // a page change never reloads over the user's current choices.
            if (fresh)
                _ = LoadHiddenAsync();
        }

        private async Task LoadHiddenAsync()
        {
            var key = PersistenceKey;
            if (string.IsNullOrWhiteSpace(key)) return;

            var prefs = Galtaro.Shell.Services.ServiceLocator.GetService<Galtaro.Shell.Services.LocalStorage.IUiPreferenceService>();
            if (prefs is null) return;

            var stored = await prefs.GetHiddenSearchColumnsAsync(key);
            if (stored is null) return;
            // If the stored set matches the defaults already applied, the second rebuild is
            // skipped.
            if (stored.SetEquals(_hidden)) return;

            // The flag covers the rebuild below so that SaveHiddenAsync returns early during it.
            // The finally clears the flag even if BuildColumns throws.
            _loadingHidden = true;
            try
            {
                _hidden.Clear();
                foreach (var header in stored) _hidden.Add(header);
                // The stored state is loaded, not chosen, so it is not saved again.
                BuildColumns();
            }
            finally { _loadingHidden = false; }
        }

        private async Task SaveHiddenAsync()
        {
            if (_loadingHidden) return; // an echo of a load, not the user's choice
            var key = PersistenceKey;
            if (string.IsNullOrWhiteSpace(key)) return;
            var prefs = Galtaro.Shell.Services.ServiceLocator.GetService<Galtaro.Shell.Services.LocalStorage.IUiPreferenceService>();
            if (prefs is null) return;
            // A copy of the set is handed over, so later changes to _hidden do not alter what is
            // being written.
            await prefs.SetHiddenSearchColumnsAsync(key, _hidden.ToList());
        }

        /// <summary>
        /// The headers are compared in order and ordinally, at top level only. The same headers in
        /// a different order count as a fresh result, which resets the hidden set.
        /// </summary>
        private static bool SameHeaders(IReadOnlyList<SearchColumn> a, IReadOnlyList<SearchColumn> b)
            => a.Count == b.Count && !a.Where((c, i) => !string.Equals(c.Header, b[i].Header, StringComparison.Ordinal)).Any();

        private void BuildColumns()
        {
            // Every rebuild makes a new table rather than editing the old one. CreateTable wires
            // the handlers again, and its Loaded handler attaches the corner menu to the new
            // instance.
            Table = CreateTable();

            // Band headers get a taller header row; plain group labels get a moderate
            // one. Must be set before columns are added.
            var visible = _columns.Where(c => !_hidden.Contains(c.Header)).ToList();
            // Hiding is judged by top-level header here. Hiding a band child does not change the
            // row height.
            Table.HeaderRowMinHeight = visible.Any(c => c.Kind == SearchColumnKind.Band)
                ? BandHeaderRowHeight
                : visible.Any(c => !string.IsNullOrEmpty(c.GroupLabel)) ? GroupHeaderRowHeight : 0;

            _built.Clear();

            foreach (var column in _columns)
            {
                if (_hidden.Contains(column.Header)) continue;
                var built = Build(column);
                Table.Columns.Add(built);
            }

            // The frozen count is capped to the columns actually built. Hiding columns could
            // otherwise leave a count larger than the table.
            Table.FrozenColumnCount = Math.Min(FrozenColumnCount, Table.Columns.Count);
            ApplySortGlyph();
            ApplyFilterGlyph();

            // Point the grid at the rows last so TableView generates cells against
            // the columns declared above.
            Table.ItemsSource = _items;
            TableHost.Child = Table;
        }

        /// <summary>Adds the column chooser entries to the table's corner-button menu.</summary>
        private void AttachCornerMenu(WinUI.TableView.TableView table)
        {
            var flyout = new MenuFlyout();

            // Most columns are hidden by default, so a user who cannot find the one
            // they want can pick from every column in the result.
            var choose = new MenuFlyoutItem { Text = "Choose columns…" };
            choose.Click += (_, _) =>
            {
                // The chooser opens once the menu has closed.
                _openChooserOnMenuClose = true;
                table.ContextFlyout?.Hide();
            };
            flyout.Items.Add(choose);

            var showAll = new MenuFlyoutItem { Text = "Show all columns" };
            showAll.Click += (_, _) =>
            {
                _hidden.Clear();
                BuildColumns();
                ColumnVisibilityChanged?.Invoke(this, EventArgs.Empty);
                _ = SaveHiddenAsync();
            };
            flyout.Items.Add(showAll);

            var built = FindDescendant<Button>(
                table,
                b => b.Flyout is MenuFlyout);

            _cornerButton = built;

            // Reuse the built-in menu so it keeps its layout and checkmarks.
            var builtFlyout = built?.Flyout as MenuFlyout;

            if (builtFlyout is not null)
            {
                // Loaded can fire more than once for the same table. Checking for the existing
                // entry by its text stops the items from being inserted twice.
                if (builtFlyout.Items.Any(i => i is MenuFlyoutItem item && item.Text == choose.Text))
                    return;

                // The custom items go at the top, above a separator, ahead of the built-in
                // options.
                builtFlyout.Items.Insert(0, choose);
                builtFlyout.Items.Insert(1, showAll);
                builtFlyout.Items.Insert(2, new MenuFlyoutSeparator());
                // Clicking "Choose columns…" only sets the flag and hides the menu. The chooser
                // opens here, after the menu has closed, so the two flyouts are never open
                // together.
                builtFlyout.Closed += (_, _) =>
                {
                    if (!_openChooserOnMenuClose) return;
                    _openChooserOnMenuClose = false;

                    // Posting lets the menu finish closing first.
                    DispatcherQueue.TryEnqueue(() => _ = ShowColumnVisibilityAsync());
                };
                return;
            }

            // The built-in menu is inside the template. If it cannot be found, the
            // rebuilt grid was still being laid out when this ran, so retry shortly.
            if (_cornerMenuAttempts++ < 5)
            {
                void RetryAttach(object? sender, object e)
                {
                    // The handler unsubscribes itself first, so each retry runs once. A further
                    // failure subscribes again through the recursive call.
                    table.LayoutUpdated -= RetryAttach;
                    AttachCornerMenu(table);
                }

                table.LayoutUpdated += RetryAttach;
                return;
            }

            // Could not reuse the built-in menu. Keep this one rather than show none.
            flyout.Closed += (_, _) =>
            {
                if (!_openChooserOnMenuClose) return;
                _openChooserOnMenuClose = false;

                // Posting lets the menu finish closing first.
                DispatcherQueue.TryEnqueue(() => _ = ShowColumnVisibilityAsync());
            };
            table.ContextFlyout = flyout;
        }

        private static T? FindDescendant<T>(DependencyObject root, Func<T, bool> match) where T : class
        {
            var count = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(root);
            for (var i = 0; i < count; i++)
            {
                var child = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(root, i);
                if (child is T typed && match(typed))
                    return typed;

                // The search is depth-first, and the first match in child order wins.
                if (FindDescendant(child, match) is { } deeper)
                    return deeper;
            }

            return null;
        }

        // Dragging a column from the header and dropping it below the header hides it.
        // Dropping it within the header moves it.

        private void OnTablePointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            var point = e.GetCurrentPoint(this);
            _lastPointerY = point.Position.Y;

            // The reorder drag may only start on the header. Pressing in the cells
            // merely records the position, so a release there is not taken as a drop.
            _dragStartedInHeader = point.Position.Y <= HeaderDropLimit;
        }

        private void OnTablePointerMoved(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            var point = e.GetCurrentPoint(this);
            _lastPointerY = point.Position.Y;

            // The hint shows only while a header press is held with the left button and has been
            // dragged below the header, which is the case where releasing would hide the column.
            var dragging = _dragStartedInHeader && point.Properties.IsLeftButtonPressed && _lastPointerY > HeaderDropLimit;

            if (DragHint is null)
                return;

            if (!dragging)
            {
                DragHint.Visibility = Visibility.Collapsed;
                return;
            }

            // Follow the pointer, clear of the column name being dragged.
            DragHint.Visibility = Visibility.Visible;
            // The 14-pixel offset keeps the hint off the pointer and the column name being
            // dragged.
            DragHint.Margin = new Thickness(point.Position.X + 14, _lastPointerY + 14, 0, 0);
        }

        private void OnTablePointerReleased(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            _lastPointerY = e.GetCurrentPoint(this).Position.Y;
            // Capture loss goes through here as well, so an interrupted drag never leaves the
            // header-press state set.
            _dragStartedInHeader = false;

            if (DragHint is not null)
                DragHint.Visibility = Visibility.Collapsed;
        }

        private void OnColumnReordered(object sender, WinUI.TableView.TableViewColumnReorderedEventArgs e)
        {
            if (DragHint is not null)
                DragHint.Visibility = Visibility.Collapsed;

            _dragStartedInHeader = false;

            // The drop is matched back to its descriptor through the table column object. A column
            // not in _built, such as one added outside BuildColumns, is ignored.
            var descriptor = _built.FirstOrDefault(b => b.Column == e.Column)?.Descriptor;
            if (descriptor is null) return;

            // Hiding and moving are told apart only by where the pointer last was. A drop that
            // ends below the header hides the column and does not reorder it.
            if (_lastPointerY > HeaderDropLimit)
            {
                SetColumnHidden(descriptor.Header, true);
                return;
            }

            // The drop index counts only the visible columns, which are the ones in
            // the table, so it is mapped back onto the full column list.
            var all = _columns.ToList();
            var visible = all.Where(c => !_hidden.Contains(c.Header)).ToList();

            // e.Index counts only visible columns, so it is clamped into the visible list before
            // it is used. A reorder needs at least one column in the table, so visible.Count - 1
            // is never negative here.
            var target = Math.Clamp(e.Index, 0, visible.Count - 1);
            var anchor = visible[target];

            // Worked example: all = [A,B,C,D] with C hidden, so visible = [A,B,D]. Dropping D at
            // index 0 makes A the anchor. Removing D leaves [A,B,C], A is at position 0, and the
            // result is [D,A,B,C]. Hidden columns keep their place relative to their visible
            // neighbours.
            all.Remove(descriptor);
            var position = all.IndexOf(anchor);
            var from = visible.IndexOf(descriptor);
            if (position >= 0 && from >= 0 && from < target) position++;

            // Dropping on the column's own slot has no other anchor, so it lands at
            // the target index.
            all.Insert(anchor == descriptor || position < 0 ? Math.Min(target, all.Count) : position, descriptor);

            _columns = all;
            BuildColumns();
        }

        private void SetColumnHidden(string header, bool hidden)
        {
            if (hidden)
                _hidden.Add(header);
            else
                _hidden.Remove(header);

            BuildColumns();
            ColumnVisibilityChanged?.Invoke(this, EventArgs.Empty);
            _ = SaveHiddenAsync();
        }

        /// <summary>The current result as CSV, honouring the columns that are shown.</summary>
        public string BuildCsv() => BuildCsv(null);

        /// <summary>
        /// The result as CSV, honouring the columns that are shown. When rows are
        /// supplied they are written instead of what the grid holds, so a result
        /// paged on the server can be exported whole rather than one page at a time;
        /// the columns and their visibility are still the grid's.
        /// </summary>
        public string BuildCsv(IEnumerable? rows)
        {
            // With no rows passed and no items held, the output is just the header line.
            rows ??= _items;

            var sb = new System.Text.StringBuilder();
            var fields = new List<ExportField>();

            foreach (var column in _columns)
            {
                if (_hidden.Contains(column.Header)) continue;

                // A band is exported as one column per child field.
                if (column.Kind == SearchColumnKind.Band)
                {
                    // At most four child fields are exported per band, read as V0 to V3 of the
                    // row's Band{slot} value. A hidden child is skipped, but its index still
                    // counts.
                    for (var i = 0; i < column.Children.Count && i < 4; i++)
                    {
                        var child = column.Children[i];
                        if (_hidden.Contains(child.Header)) continue;
                        fields.Add(new ExportField(child.Header, BandFieldReader(column.BandSlot, i)));
                    }
                    continue;
                }

                // GoTo buttons and other value-less cells carry nothing worth exporting.
                if (column.IsValueless || string.IsNullOrWhiteSpace(column.DisplayPath)) continue;

                // The display path, not the underlying one, so a time column is
                // written as the time rather than a midnight date.
                var path = column.DisplayPath;
                // The property is read by name through reflection. A missing property or a null
                // value is written as an empty field.
                fields.Add(new ExportField(column.Header, item => item.GetType().GetProperty(path)?.GetValue(item)?.ToString()));
            }

            sb.AppendLine(string.Join(",", fields.Select(f => Escape(f.Header))));

            if (rows is not null)
            {
                foreach (var item in rows)
                {
                    // Null rows are skipped rather than written as empty lines.
                    if (item is null) continue;
                    var line = fields.Select(f => Escape(f.Read(item) ?? string.Empty));
                    sb.AppendLine(string.Join(",", line));
                }
            }

            return sb.ToString();
        }

        private static Func<object, string?> BandFieldReader(int slot, int fieldIndex) => item =>
        {
            if (item.GetType().GetProperty($"Band{slot}")?.GetValue(item) is not SearchBandValue values)
                return null;

            return values.GetType().GetProperty($"V{fieldIndex}")?.GetValue(values)?.ToString();
        };

        private static string Escape(string? value)
        {
            value ??= string.Empty;
            // A value that contains a quote, comma or line break is quoted, and its quotes are
            // doubled. For example, a"b,c becomes "a""b,c". Other values are written as they are.
            return value.Contains('"') || value.Contains(',') || value.Contains('\n') || value.Contains('\r')
                ? "\"" + value.Replace("\"", "\"\"") + "\""
                : value;
        }

        public void Clear()
        {
            // Rebuild the table rather than clearing the current one's columns.
            Table = CreateTable();
            TableHost.Child = Table;
            _columns = Array.Empty<SearchColumn>();
            _items = null;
            _hidden.Clear();
            _filters.Clear();
            ResetSort();
        }

        public void ResetSort()
        {
            _sortKey = null;
            _sortDescending = false;
            ApplySortGlyph();
        }

        private void OnSorting(object sender, WinUI.TableView.TableViewSortingEventArgs e)
        {
            // A paginated search cannot sort its one page locally, so the header
            // sorter is stood down and the column sort is asked of the caller.
            if (!ServerSort) return;
            e.Handled = true;
        }

        private void ToggleSort(SearchColumn column)
        {
            if (string.Equals(_sortKey, column.Header, StringComparison.Ordinal))
            {
                _sortDescending = !_sortDescending;
            }
            else
            {
                _sortKey = column.Header;
                _sortDescending = false;
            }

            ApplySortGlyph();
            // Choosing the same column again flips the direction. Choosing a different column
            // starts ascending.
            SortRequested?.Invoke(this, new SearchSortRequest(_sortKey, _sortDescending));
        }

        private void ApplySortGlyph()
        {
            foreach (var bound in _built)
            {
                // The glyph shows as active only under ServerSort. A local sort is reflected by
                // nothing here, because the built-in indicator is cleared below.
                var active = ServerSort && _sortKey is not null && string.Equals(bound.Descriptor.Header, _sortKey, StringComparison.Ordinal);

                // The grid's own sort indicator stays cleared; the header glyph shows the sort.
                bound.Column.SortDirection = null;

                if (bound.SortGlyph is not null)
                    bound.SortGlyph.Data = SortGeometry(active, _sortDescending);

                if (bound.SortButton is not null)
                    SetHeaderButtonActive(bound.SortButton, active);
            }
        }

        private void ApplyFilterGlyph()
        {
            foreach (var bound in _built)
            {
                // Filters are keyed by header, one per column. Applying a new filter to a column
                // replaces its earlier one.
                var active = _filters.ContainsKey(bound.Descriptor.Header);

                bound.Column.IsFiltered = active;

                if (bound.FilterButton is not null)
                    SetHeaderButtonActive(bound.FilterButton, active);
            }
        }

        private void ShowColumnFilter(SearchColumn column, FrameworkElement anchor)
        {
            _filters.TryGetValue(column.Header, out var existing);

            // A date or time column gets the calendar flyout even when it also offers a
            // value list.
            if (column.IsDate && ValueListSource is { } dateSource)
            {
                Helpers.DateColumnFilter.Show(
                    anchor,
                    column.Header,
                    existing,
                    () => dateSource(column),
                    (op, value, toValue, values) =>
                    {
                        _filters[column.Header] = new SearchColumnFilter
                        {
                            Key = column.Header,
                            Operator = op,
                            Value = op.IsMultiValued() ? null : value,
                            Value2 = op == SearchFilterOperator.Between ? toValue : null,
                            Values = values
                        };
                        ApplyFilterGlyph();
                        // The full set of current filters is raised each time, not only the one
                        // that changed.
                        FiltersChanged?.Invoke(this, _filters.Values.ToList());
                    },
                    () => HideFlyouts(anchor));

                return;
            }

            if (column.HasValueList && ValueListSource is { } source)
            {
                ColumnHeaderButtons.ShowValueListFilter(
                    anchor,
                    column.Header,
                    existing,
                    () => source(column),
                    values =>
                    {
                        _filters[column.Header] = new SearchColumnFilter
                        {
                            Key = column.Header,
                            Operator = SearchFilterOperator.In,
                            Value = null,
                            Values = values.ToList()
                        };
                        ApplyFilterGlyph();
                        FiltersChanged?.Invoke(this, _filters.Values.ToList());
                    },
                    (op, value) =>
                    {
                        _filters[column.Header] = new SearchColumnFilter
                        {
                            Key = column.Header,
                            Operator = op,
                            Value = op.IsMultiValued() ? null : value
                        };
                        ApplyFilterGlyph();
                        FiltersChanged?.Invoke(this, _filters.Values.ToList());
                    },
                    () => HideFlyouts(anchor));

                return;
            }

            ColumnHeaderButtons.ShowOperatorFilter(
                anchor,
                column.Header,
                existing?.Operator,
                existing?.Value,
                (op, value) =>
                {
                    _filters[column.Header] = new SearchColumnFilter
                    {
                        Key = column.Header,
                        Operator = op,
                        // A multi-valued operator carries no single value.
                        Value = op.IsMultiValued() ? null : value
                    };
                    ApplyFilterGlyph();
                    FiltersChanged?.Invoke(this, _filters.Values.ToList());
                },
                () => HideFlyouts(anchor));
        }

        /// <summary>Drops every applied filter without raising FiltersChanged.</summary>
        public void ResetFilters()
        {
            // Returns early when nothing is filtered, which avoids walking every column to clear
            // its glyph.
            if (_filters.Count == 0) return;
            _filters.Clear();
            ApplyFilterGlyph();
        }

        private void OnClearSorting(object sender, WinUI.TableView.TableViewClearSortingEventArgs e)
        {
            // Under local sorting TableView clears its own sort. Under ServerSort the state is
            // reset here and the caller is asked for the unsorted result.
            if (!ServerSort) return;
            e.Handled = true;
            ResetSort();
            SortRequested?.Invoke(this, new SearchSortRequest(null, false));
        }

        private WinUI.TableView.TableViewColumn Build(SearchColumn column)
        {
            // The arms are tried in order, so a column's Kind wins over its Jump and Band wins
            // over everything else.
            WinUI.TableView.TableViewColumn built = column switch
            {
                { Kind: SearchColumnKind.Band } => BandColumn(column),
                { Kind: SearchColumnKind.GoToEntity } => GoToColumn(column, "GoToEntityCellTemplate"),
                { Kind: SearchColumnKind.GoToOrder } => GoToColumn(column, "GoToOrderCellTemplate"),
                { Jump: SearchJump.Entity } => JumpColumn(column, "EntityJumpCellTemplate"),
                { Jump: SearchJump.Order } => JumpColumn(column, "OrderJumpCellTemplate"),
                _ => ValueColumn(column, ServerSort)
            };

            Button? sortButton = null;
            Button? filterButton = null;
            Microsoft.UI.Xaml.Shapes.Path? sortGlyph = null;

            // Value-less columns get no custom header, so they have no sort or filter buttons and
            // never show as active in either glyph pass.
            if (!column.IsValueless)
                built.Header = BuildHeader(column, built, out sortButton, out filterButton, out sortGlyph);

            _built.Add(new BuiltColumn(built, column, sortButton, filterButton, sortGlyph));
            return built;
        }
    }
}
