using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Uno.Extensions.Localization;
using Uno.UI;
using WinUI.TableView;
using Galtaro.Data.Dto.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

public sealed partial class SearchResultsGrid : UserControl {
    /// <summary>
    /// Central filter store. A column's header is its unique key.
    /// </summary>
    private readonly Dictionary<string, SearchColumnFilter> _filters
        = new(StringComparer.OrdinalIgnoreCase);

    // Columns the user removed via "Choose columns..." — remembered so ApplySearch
    // doesn't resurrect them, and so we can list them back in the chooser.
    private readonly HashSet<string> _hidden = new(StringComparer.OrdinalIgnoreCase);

    private void BuildColumns() {
        var norm = NormalizeColumns();
        Search.SetColumns(norm);
        CurrentColumns = norm.ToList();          // remembered for OnLoaded re-apply
        TableView.AutoGenerateColumns = false;
        TableView.Columns.Clear();
        var bindSteps = new List<StarGrid.CellBindStep>();
        foreach (var column in norm) {
            var display = column.DisplayHeader;
            var ctx = Search.ResolveColumnContext(column.Header);
            // A column with its own cell template gets no bind step; only text columns contribute
            // to bindSteps, so bindSteps.Count can be zero even when columns exist.
            if (column.CellTemplate is not null) {
                // Server-built, self-contained template — no auto-bind step needed.
                TableView.Columns.Add(new TableViewTemplateColumn {
                    Header = display,
                    Tag = column.HeaderTag,
                    Width = new StarGrid.StarLength(1.2),
                    MinWidth = 120,
                    CanSort = true,
                    IsFilterable = true,
                    IsGroupable = true,
                    IsSelectable = false,
                    CellContentTemplateProvider = _ => column.CellTemplate()
                });
                continue;
            }
            // A null alignment falls back to Stretch for both the cell and header content; the
            // unresolved null is still passed to MakeBindStep.
            var align = Search.ResolveHorizontalAlignment(ctx?.Column);
            TableView.Columns.Add(new TableViewTextColumn {
                Header = display,
                Tag = column.HeaderTag,
                Binding = null,
                Width = new StarGrid.StarLength(1.2),
                MinWidth = 120,
                CanSort = true,
                IsFilterable = true,
                IsGroupable = true,
                IsSelectable = false,
                HorizontalContentAlignment = align ?? Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                HorizontalHeaderContentAlignment = align ?? Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
            });
            bindSteps.Add(Search.MakeBindStep(column.Header, ctx?.Column, align));
        }
        // Rows are built after all columns are added, so that the row set matches the normalized
        // column list passed to SetColumns.
        TableView.ItemsSource = Search.BuildRows();
        // Auto-bind all columns in one UI-thread pass after this batch lays out.
        if (bindSteps.Count > 0) QueueCellBind(bindSteps);
        // Apply hidden columns, then refresh the corner overflow button.
        ApplyHidden();
        // Apply any per-column filters, sort metadata, and aggregate footer, then
        // refresh the funnel glyphs on the (possibly rebuilt) filter button.
        ApplyFilters();
        ApplySortState();
        ApplyFooter();
        ApplyFilterGlyph();
    }

    /// <summary>Apply current per-column filters + sorts to the rebuilt rows, and
    /// keep the host's FiltersChanged wiring current.</summary>
    private void ApplyFilters() {
        // Removing before adding keeps exactly one subscription, because ApplyFilters runs on
        // every BuildColumns; without the removal each rebuild would add another handler and
        // OnGridStateChanged would fire once per rebuild so far.
        Search.FiltersChanged -= OnGridStateChanged;
        Search.FiltersChanged += OnGridStateChanged;
        Search.ApplyFilters(_filters, _sortKeyed);
    }

    /// <summary>Project the current sort state onto the rebuilt columns and attach
    /// sort/drop handlers once.</summary>
    private void ApplySortState() {
        Search.ApplySortState(_sortKeyed, _sortDirection);
        // Sort state is reprojected on every rebuild, but the Sorting and ColumnDrop handlers are
        // attached only the first time so a rebuild does not duplicate them.
        if (!_sortWired) {
            _sortWired = true;
            TableView.Sorting += OnSorting;
            TableView.ColumnDrop += OnColumnDrop;
        }
    }

    /// <summary>Refresh the filter glyphs and raise <see cref="FiltersChanged"/> with
    /// the current filters.</summary>
    private void NotifyFiltersChanged() {
        ApplyFilterGlyph();
        // Listeners receive a snapshot list, so later changes to _filters do not alter what they
        // were given.
        FiltersChanged?.Invoke(this, _filters.Values.ToList());
    }

    /// <summary>Store the filter for a column (keyed by its header) and notify.</summary>
    private void SetColumnFilter(SearchColumn column, SearchFilterOperator op, string? value, List<string>? values, string? value2 = null) {
        // Keyed by header, case-insensitively, so setting a filter on a column replaces any
        // earlier filter on it. The stored filter carries the server key and scope rather than the
        // header.
        _filters[column.Header] = new SearchColumnFilter {
            Key = column.ServerFilterKey,
            Scope = column.FilterScope,
            Operator = op,
            Value = value,
            Value2 = value2,
            Values = values
        };
        NotifyFiltersChanged();
    }

    /// <summary>Filter a column on a list of distinct values.</summary>
    private void SetColumnValuesFilter(SearchColumn column, IReadOnlyList<string> values)
        => SetColumnFilter(column, SearchFilterOperator.In, null, values.ToList());

    /// <summary>Drop the filter of a column and notify.</summary>
    private void ClearColumnFilter(SearchColumn column) {
        // Removing a header that has no filter is harmless; listeners are still notified.
        _filters.Remove(column.Header);
        NotifyFiltersChanged();
    }

    /// <summary>
    /// Rebuild the corner-button flyout: "Refresh"; then a natural Sort submenu
    /// (Sort Ascending / Sort Descending / Clear Sorts and Filters); then
    /// "Choose columns...".
    /// Idempotent and safe to call repeatedly.
    /// </summary>
    private void AttachCornerMenu(TableView table) {
        var corners = TableView.GetCornerContent(table);
        // The corner content may not exist before the first layout. The handler detaches itself
        // before retrying, and if the retry also finds nothing it attaches a fresh handler, so
        // retries continue one layout pass at a time until the corners appear.
        if (corners is null) {
            // Corners not materialized yet — retry once after the next layout pass.
            void OnLayoutUpdated(object s, object e) {
                ((FrameworkElement)table).LayoutUpdated -= OnLayoutUpdated;
                AttachCornerMenu(table);
            }
            ((FrameworkElement)table).LayoutUpdated += OnLayoutUpdated;
            return;
        }
        _cornerButton = corners.overflowButton;
        var menu = new MenuFlyout {
            Items = {
                new MenuFlyoutItem { Text = "Refresh", Command = RefreshCommand },
                new MenuFlyoutSeparator(),
                new MenuFlyoutSubItem {
                    Text = "Sort",
                    Items = {
                        new MenuFlyoutItem { Text = "Sort Ascending", Command = SortAscendingCommand },
                        new MenuFlyoutItem { Text = "Sort Descending", Command = SortDescendingCommand },
                        new MenuFlyoutItem { Text = "Clear Sorts and Filters", Command = ClearSortCommand }
                    }
                },
                new MenuFlyoutItem { Text = "Clear Filters", Command = ClearFiltersCommand },
                new MenuFlyoutSeparator()
            }
        };
        corners.overflowButton.Flyout = menu;
        // "Choose columns..." — the chooser opens once the menu has closed
        // (avoids nested-flyout issues).
        var chooser = new MenuFlyoutItem {
            Text = "Choose columns…"
        };
        chooser.Click += (_, _) => {
            _openChooserOnMenuClose = true;
        };
        // The menu is built just above, so this check only matters if the items gain a chooser
        // entry elsewhere; it keeps at most one "Choose columns…" item, matched by its text.
        if (!menu.Items.Any(i => i is MenuFlyoutItem m && m.Text == chooser.Text))
            menu.Items.Add(chooser);
        // Select saved layout by name (only when >1).
        {
            var layouts = System.Linq.Enumerable.ToList(GetLayouts());
            // With zero or one saved layout there is nothing to switch to, so the submenu is left
            // out.
            if (layouts.Count > 1) {
                var switchCmd = new MenuFlyoutSubItem { Text = "Select layout" };
                foreach (var name in layouts) {
                    // Copied into a local so each command applies its own layout name.
                    var nm = name;
                    var item = new MenuFlyoutItem { Text = nm };
                    item.Command = new AsyncCommand(() => {
                        ApplyLayoutName(nm);
                        return System.Threading.Tasks.Task.CompletedTask;
                    }, () => true);
                    // The current layout is matched case-insensitively and shown in bold.
                    if (string.Equals(nm, CurrentListName, StringComparison.OrdinalIgnoreCase))
                        item.FontWeight = Microsoft.UI.Text.FontWeights.Bold;
                    switchCmd.Items.Add(item);
                }
                menu.Items.Add(switchCmd);
            }
        }
        // The restore entry exists only while columns are hidden. The click handler checks the
        // count again because the menu may have been built while columns were still hidden and
        // they have since been restored.
        if (_hidden.Count > 0) {
            var restore = new MenuFlyoutItem { Text = "Restore hidden columns" };
            restore.Click += (_, _) => {
                if (_hidden.Count == 0) return;
                _hidden.Clear();
                // Rebuild before saving so the grid shows the restored columns; the save is not
                // awaited.
                BuildColumns();
                _ = SaveHiddenAsync();
            };
            menu.Items.Add(
                new MenuFlyoutSeparator { Tag = HiddenSeparatorTag });
            menu.Items.Add(restore);
        }

        // The chooser is a ContentDialog: it cannot open while the flyout is open.
        // Defer: wait for the flyout to close, then open the chooser.
        _openChooserOnMenuClose = false;
        // Closed fires for every dismissal, so the flag is what tells a "Choose columns…" click
        // apart from any other close; it is cleared before opening the chooser so a later plain
        // close does not reopen it.
        menu.Closed += (_, _) => {
            if (!_openChooserOnMenuClose) return;
            _openChooserOnMenuClose = false;
            // Falls back to this control as the anchor when no corner button has been captured.
            ShowColumnChooser(_cornerButton ?? (FrameworkElement)this);
        };
    }

    /// <summary>Breadth-first visual tree search for a FrameworkElement of a given
    /// TypeName and whose Name starts with the given prefix.</summary>
    private static FrameworkElement? FindVisualChild(FrameworkElement root, string typeName, string? namePrefix = null) {
        if (root is null) return null;
        var queue = new Queue<FrameworkElement>();
        queue.Enqueue(root);
        while (queue.Count > 0) {
            var el = queue.Dequeue();
            // Leaf elements are skipped without being checked themselves, and the root is never
            // matched. Only children are compared against typeName, using the exact runtime type
            // name without namespace, so derived types do not match.
            if (Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(el) == 0) continue;
            for (var i = 0; i < Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(el); i++) {
                if (Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(el, i) is not FrameworkElement child) continue;
                if (child.GetType().Name == typeName
                    && (namePrefix is null || child.Name.StartsWith(namePrefix, StringComparison.Ordinal)))
                    return child;
                queue.Enqueue(child);
            }
        }
        return null;
    }

    /// <summary>Row cell: order caption (trimmed) with a "Go to order" button on the right.</summary>
    private static DataTemplate CreateOrderJumpCellTemplate() => new(() => {
        var grid = new Grid();
        // Star width for the caption and Auto width for the button keep the button fully shown
        // while long captions are trimmed with an ellipsis.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
        var text = new TextBlock {
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis
        };
        Grid.SetColumn(text, 0);
        text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("OrderJumpText") });
        grid.Children.Add(text);
        var jump = new JumpToButton {
            Caption = "Go to order",
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(jump, 1);
        jump.SetBinding(JumpToButton.EntityIdProperty, new Binding { Path = new PropertyPath("EntityId") });
        jump.SetBinding(JumpToButton.OrderIdProperty, new Binding { Path = new PropertyPath("OrderId") });
        // When the row has no OrderJumpVisibility value, the button defaults to Visible.
        jump.SetBinding(UIElement.VisibilityProperty, new Binding {
            Path = new PropertyPath("OrderJumpVisibility"),
            FallbackValue = Visibility.Visible
        });
        grid.Children.Add(jump);
        return grid;
    });

    /// <summary>Row cell: a centered "Go to order" button.</summary>
    private static DataTemplate CreateOrderJumpButtonTemplate() => new(() => {
        var jump = new JumpToButton {
            Caption = "Go to order",
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        jump.SetBinding(JumpToButton.EntityIdProperty, new Binding { Path = new PropertyPath("EntityId") });
        jump.SetBinding(JumpToButton.OrderIdProperty, new Binding { Path = new PropertyPath("OrderId") });
        return jump;
    });
}
