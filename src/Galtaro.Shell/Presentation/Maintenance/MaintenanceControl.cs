using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models;
using Galtaro.Shell.Models.Navigation;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance;

/// <summary>
/// Maintenance catalog: a master list of every maintenance-capable control.
/// The catalog is grouped by navigation category and laid out as a masonry
/// collage whose column count adapts to the available width. Selecting an area
/// opens its editor - the same control the navigation shell shows - in a tab on
/// the right; an editor that closes itself through <see cref="IClosableControl"/>
/// drops its tab.
/// </summary>
public sealed partial class MaintenanceControl : UserControl, IClosableControl
{
    private const string GeneralGroupTitle = "General";
    private const double TargetColumnWidth = 300;
    private const int MaxColumns = 4;

    private ImmutableDictionary<ControlKeyId, ControlDefinition> _controlKeyDictionary;

    /// <summary>
    /// Holds at most one tab per key and mirrors EditorTabs.TabItems. Entries are removed through
    /// CloseTab or cleared on refresh.
    /// </summary>
    private readonly Dictionary<ControlKeyId, TabViewItem> _openTabs = new();

    private List<MaintenanceGroupVm> _allGroups = new();
    private List<MaintenanceGroupVm> _groups = new();
    /// <summary>
    /// Stays 1 until the first SizeChanged reports a width.
    /// </summary>
    private int _columnCount = 1;
    private bool _initialized;

    /// <summary>
    /// Raised when the master-detail container requests that this control be
    /// closed (back link); forwarded to the caller's closable bookkeeping.
    /// </summary>
    public event EventHandler? CloseRequested;

    public MaintenanceControl()
    {
        InitializeComponent();
        _controlKeyDictionary = ImmutableDictionary<ControlKeyId, ControlDefinition>.Empty;

        // The container's back link is re-raised with this control as the sender, so the caller's
        // closable bookkeeping sees MaintenanceControl.
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);

        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_initialized)
        {
            return;
        }

        // The flag is set before the first await, so a second Loaded (for example after
        // re-entering the visual tree) cannot start another load.
        _initialized = true;

        var serviceProvider = Region.GetServiceProvider(this);
        if (serviceProvider is null)
        {
            return;
        }

        DataContext = serviceProvider.GetRequiredService<MaintenanceViewModel>();
        await LoadGalleryAsync();
    }

    private async Task LoadGalleryAsync()
    {
        if (DataContext is not MaintenanceViewModel vm)
        {
            return;
        }

        ShowSpinner(true);

        try
        {
            var mapping = await vm.Model.NavViewItemMapping;
            if (mapping is null)
            {
                return;
            }

            _controlKeyDictionary = mapping.ControlKeyDictionary;
            _allGroups = BuildGroups(mapping.NavViewItems);
            // Reapply the current search text so that a refresh keeps the user's filter.
            ApplyFilter(SearchBox.Text);
        }
        finally
        {
            ShowSpinner(false);
        }
    }

    private List<MaintenanceGroupVm> BuildGroups(NavViewItem[] navViewItems)
    {
        var groups = new List<MaintenanceGroupVm>();
        var general = new List<MaintenanceTileVm>();

        foreach (var navItem in navViewItems)
        {
            if (navItem.Children.Length > 0)
            {
                var tiles = new List<MaintenanceTileVm>();
                CollectTiles(navItem.Children, tiles);

                // Let the parent node itself be a maintenance area, not just a
                // category.
                if (TryCreateTile(navItem.ControlKey, out var parentTile))
                {
                    tiles.Insert(0, parentTile);
                }

                if (tiles.Count > 0)
                {
                    groups.Add(new MaintenanceGroupVm(GroupTitle(navItem.ControlKey), tiles));
                }

                continue;
            }

            if (TryCreateTile(navItem.ControlKey, out var tile))
            {
                general.Add(tile);
            }
        }

        // Leaf controls outside any category collect under a neutral group so the
        // catalog remains complete even when the menu mixes leaves and branches.
        if (general.Count > 0)
        {
            groups.Add(new MaintenanceGroupVm(GeneralGroupTitle, general));
        }

        return groups;
    }

    private void CollectTiles(NavViewItem[] items, List<MaintenanceTileVm> tiles)
    {
        foreach (var item in items)
        {
            if (TryCreateTile(item.ControlKey, out var tile))
            {
                tiles.Add(tile);
            }

            if (item.Children.Length > 0)
            {
                CollectTiles(item.Children, tiles);
            }
        }
    }

    private bool TryCreateTile(ControlKeyId key, out MaintenanceTileVm tile)
    {
        // The out parameter must be assigned on the false path as well. Callers read it only after
        // a true result.
        tile = null!;

        // Only areas with a content factory become tiles. NavigateToEditorAsync checks the same
        // condition, so every tile can open an editor.
        if (!_controlKeyDictionary.TryGetValue(key, out var descriptor) ||
            descriptor.CreateContent is null)
        {
            return false;
        }

        tile = new MaintenanceTileVm(
            descriptor.Key,
            descriptor.Header,
            descriptor.Description,
            IconHelper.CreateIconElement(descriptor));

        return true;
    }

    /// <summary>
    /// When the category key has no descriptor, the raw key value is used as the group title.
    /// </summary>
    private string GroupTitle(ControlKeyId key) =>
        _controlKeyDictionary.TryGetValue(key, out var descriptor) ? descriptor.Header : key.Value;

    // A single pass covers both groups (by title) and areas (by name or description);
    // the filter only rebuilds the view - it never reloads the catalog - so typing
    // is instant.
    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e) =>
        ApplyFilter(SearchBox.Text);

    private void ApplyFilter(string term)
    {
        if (string.IsNullOrWhiteSpace(term))
        {
            _groups = _allGroups;
        }
        else
        {
            var value = term.Trim();

            _groups = _allGroups
                .Select(g =>
                {
                    // A match on the group title keeps the whole group with all of its areas.
                    if (g.Title.Contains(value, StringComparison.OrdinalIgnoreCase))
                    {
                        return g;
                    }

                    var items = g.Items
                        .Where(i => i.Name.Contains(value, StringComparison.OrdinalIgnoreCase) ||
                                    (i.Description?.Contains(value, StringComparison.OrdinalIgnoreCase) ?? false))
                        .ToList();

                    // Otherwise keep only the matching areas in a new group. A group with no
                    // matches becomes null and is dropped below.
                    return items.Count > 0 ? new MaintenanceGroupVm(g.Title, items) : null;
                })
                .Where(g => g is not null)
                .Select(g => g!)
                .ToList();
        }

        // Covers both an empty catalog and a search with no matches.
        EmptyLabel.Visibility = _groups.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        RenderColumns();
    }

    // Vertical masonry layout: the column count adapts to the available width.
    // Groups keep their order and flow into whichever column is currently shortest.
    private void GalleryScroller_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        var columns = ColumnsFor(e.NewSize.Width);

        // SizeChanged fires on every resize step, so the cards are rebuilt only when the column
        // count actually changes.
        if (columns == _columnCount)
        {
            return;
        }

        _columnCount = columns;
        RenderColumns();
    }

    private static int ColumnsFor(double width)
    {
        if (width <= 0)
        {
            return 1;
        }

        // Whole columns of at least TargetColumnWidth: 650 gives 2, 1500 gives 5 and is clamped to
        // 4, and 250 gives 0, raised to 1.
        return Math.Clamp((int)(width / TargetColumnWidth), 1, MaxColumns);
    }

    // Group cards are rebuilt here, stacked into one panel per column.
    private void RenderColumns()
    {
        ColumnHost.ColumnDefinitions.Clear();
        ColumnHost.Children.Clear();

        if (_groups.Count == 0)
        {
            return;
        }

        // Never lay out more columns than there are groups, so no column stays empty. At width
        // 1000 with only 2 groups, 3 columns shrink to 2.
        var columns = Math.Clamp(_columnCount, 1, _groups.Count);
        ColumnHost.ColumnSpacing = 16;

        var columnPanels = new StackPanel[columns];
        var heights = new int[columns];

        for (var i = 0; i < columns; i++)
        {
            ColumnHost.ColumnDefinitions.Add(
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var column = new StackPanel { Spacing = 20 };
            Grid.SetColumn(column, i);
            ColumnHost.Children.Add(column);
            columnPanels[i] = column;
        }

        foreach (var group in _groups)
        {
            // Drop into the shortest column so the collage stays balanced.
            var target = 0;
            // On equal heights the lowest index wins, so groups fill columns left to right in
            // their original order.
            for (var i = 1; i < columns; i++)
            {
                if (heights[i] < heights[target])
                {
                    target = i;
                }
            }

            var card = new MaintenanceGroupCard { DataContext = group };
            card.AreaSelected += OnAreaSelected;
            columnPanels[target].Children.Add(card);

            // Estimated height in tile units: the item count plus 2 for the card header and
            // spacing. A group with 3 tiles adds 5, so after groups of 3 and 1 tiles the heights
            // are 5 and 3, and the next group goes to the second column.
            heights[target] += group.Items.Count + 2;
        }
    }

    private async void OnAreaSelected(object? sender, ControlKeyId key)
    {
        await NavigateToEditorAsync(key);
    }

    /// <summary>
    /// Creates the area's control through its metadata factory - the same
    /// control the menu/tab shell shows - and places it in a tab on the
    /// right; selecting an already-open area activates its existing tab
    /// instead.
    /// </summary>
    private async Task NavigateToEditorAsync(ControlKeyId key)
    {
        // An area that is already open reuses its tab instead of creating a second editor.
        if (_openTabs.TryGetValue(key, out var existing))
        {
            EditorTabs.SelectedItem = existing;
            MasterDetail.ShowDetail(true);
            return;
        }

        if (!_controlKeyDictionary.TryGetValue(key, out var descriptor) ||
            descriptor.CreateContent is null)
        {
            return;
        }

        MasterDetail.SetBusy(true);

        try
        {
            var control = this.CreateControl(descriptor.CreateContent);

            if (control is IClosableControl closable)
            {
                // Drop the open-tab entry once the control closes itself.
                closable.CloseRequested += OnChildCloseRequested;
            }

            var tab = new TabViewItem
            {
                Header = descriptor.Header,
                IconSource = IconHelper.CreateIconSource(descriptor),
                Content = control,
                Tag = key,
            };

            _openTabs[key] = tab;
            EditorTabs.TabItems.Add(tab);
            EditorTabs.SelectedItem = tab;
            MasterDetail.ShowDetail(true);

            // Let the container render before clearing the busy state.
            await Task.Yield();
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private void EditorTabs_TabCloseRequested(
        TabView sender,
        TabViewTabCloseRequestedEventArgs args) =>
        CloseTab(args.Tab);

    private void OnChildCloseRequested(object? sender, EventArgs e)
    {
        // Drop the tab of the editor that closed itself.
        foreach (var item in _openTabs.Values)
        {
            // The editor is matched by reference against the tab's content, because the event
            // carries only the sender.
            if (ReferenceEquals(item.Content, sender))
            {
                // Return right away: CloseTab removes this entry from _openTabs, and continuing
                // the foreach over a modified Dictionary would throw InvalidOperationException.
                CloseTab(item);
                return;
            }
        }
    }

    private void CloseTab(TabViewItem tab)
    {
        if (tab.Content is IClosableControl closable)
        {
            // Unsubscribe so a closed editor no longer reaches this handler.
            closable.CloseRequested -= OnChildCloseRequested;
        }

        if (tab.Tag is ControlKeyId key)
        {
            _openTabs.Remove(key);
        }

        EditorTabs.TabItems.Remove(tab);

        // Back to the catalog once the last tab closes.
        if (EditorTabs.TabItems.Count == 0)
        {
            MasterDetail.ShowDetail(false);
        }
    }

    private async void RefreshButton_Click(object sender, RoutedEventArgs e)
    {
        // Refresh rebuilds the catalog; close the (now stale) editor tabs too.
        foreach (var item in _openTabs.Values)
        {
            // Detach every editor before the tabs are cleared, because CloseTab is bypassed here.
            if (item.Content is IClosableControl closable)
            {
                closable.CloseRequested -= OnChildCloseRequested;
            }
        }

        _openTabs.Clear();
        EditorTabs.TabItems.Clear();
        MasterDetail.ShowDetail(false);

        await LoadGalleryAsync();
    }

    private void ShowSpinner(bool show)
    {
        GallerySpinner.IsActive = show;
        GallerySpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }
}
