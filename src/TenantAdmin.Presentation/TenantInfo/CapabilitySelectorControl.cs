using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Reactive;
using WinRT;
using Galtaro.Components.Primitives;
using Galtaro.Data.Helpers.Layout;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class CapabilitySelectorControl : UserControl
{
    // Rough minimum width of one capability column before the dialog reflows to
    // fewer columns.
    private const double MinColumnWidth = 220;

    // A group's border, padding and header add height beyond its chips, so the
    // column packer needs a weight larger than the chip count. Without this the
    // first column absorbs every group until the second catches up.
    private const int GroupChromeWeight = 2;

    // Everything the caller handed in lands in a group; anything without one belongs
    // here rather than being lost.
    private const string UngroupedHeading = "Other";

    private TaskCompletionSource<IReadOnlyList<ChipItem>?>? _pending;
    private readonly List<(ChipItem Item, CheckBox Box)> _rows = new();
    // Position of each row's item in the list handed to PickAsync, parallel to _rows.
    private readonly List<int> _rowIndex = new();
    private readonly List<(Border Group, int Weight)> _groups = new();
    private HashSet<int> _baseline = new();
    // 0 until the first layout, after which it is how many columns the groups occupy.
    private int _columnCount;
    private double _lastWidth;

    public CapabilitySelectorControl()
    {
        this.InitializeComponent();
    }

    /// True while a selection is open; false once confirmed, cancelled or reset.
    public bool IsOpen => _pending is not null;

    /// Opens the dialog over `items` and resolves with the whole list once the
    /// operator makes a decision - null when they back out. Items come back in
    /// their original order, differing only in IsSelected, so the caller can swap
    /// the selection in place rather than rebuilding anything. Resolves immediately
    /// with null if a selection is already open.
    public Task<IReadOnlyList<ChipItem>?> PickAsync(IReadOnlyList<ChipItem> items)
    {
        // A pick that is already open is left untouched, and its task still resolves later.
        if (IsOpen) return Task.FromResult<IReadOnlyList<ChipItem>?>(null);

        BuildGroups(items);
        // The baseline is taken from the freshly built boxes, so the dirty state compares against
        // the selection as it was handed in.
        _baseline = SelectedIds();
        // Layout is driven off the scroller, so state has to be reset here rather
        // than left to a SizeChanged that may have already fired for an earlier pick.
        _columnCount = 0;
        // Before the scroller is measured its width is 0, so the last width seen by SizeChanged is
        // used instead.
        ApplyColumns(GroupsScroller.ActualWidth > 0 ? GroupsScroller.ActualWidth : _lastWidth);
        RefreshState();

        // _pending is created only after build and layout, so key handling stays inactive until
        // then.
        _pending = new TaskCompletionSource<IReadOnlyList<ChipItem>?>();
        return _pending.Task;
    }

    /// Backs out without a decision.
    public void Cancel() => Complete(null);

    /// Puts focus on the first selectable capability, so the dialog can be driven
    /// from the keyboard as soon as it opens.
    public void FocusFirst() => _rows.FirstOrDefault(r => r.Box.IsEnabled).Box?.Focus(FocusState.Programmatic);

    private void Complete(IReadOnlyList<ChipItem>? result)
    {
        var pending = _pending;
        if (pending is null) return;
        // _pending is cleared before the result is set, so a continuation that opens a new pick
        // sees IsOpen as false. A second Complete call does nothing.
        _pending = null;
        pending.TrySetResult(result);
    }

    // ------------------------------------------------------------------ actions

    private void OnSaveRequested(object sender, EventArgs e) => Save();
    private void OnCancelRequested(object sender, EventArgs e) => Cancel();

    private void Save()
        => Complete(_rows.Select((r, k) => (Index: _rowIndex[k], Item: r.Item with { IsSelected = r.Box.IsChecked == true }))
            .OrderBy(x => x.Index).Select(x => x.Item).ToList());

    private void OnRootKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Keys are ignored unless a pick is open, so Escape and Enter do nothing after a decision.
        if (!IsOpen) return;

        if (e.Key == Windows.System.VirtualKey.Escape)
        {
            e.Handled = true;
            Cancel();
        }
        else if (e.Key == Windows.System.VirtualKey.Enter && ActionBar.IsDirty)
        {
            // Only while a change is pending; Enter on an unchanged dialog does nothing.
            e.Handled = true;
            Save();
        }
    }

    // ------------------------------------------------------------- construction

    private void BuildGroups(IReadOnlyList<ChipItem> items)
    {
        _rows.Clear();
        _rowIndex.Clear();
        _groups.Clear();

        // Both styles must exist in the application resources. The cast fails if a key is absent.
        var panelStyle = (Style)Application.Current.Resources["GaltaroEditorPanelStyle"];
        var headingStyle = (Style)Application.Current.Resources["GaltaroTitleTextStyle"];

        // Column packing works in whole groups and never reorders them. Anything
        // without a group is collected up under "Other".
        foreach (var groupEntries in items.Select((item, index) => (Item: item, Index: index)).GroupBy(
                     i => string.IsNullOrEmpty(i.Item.GroupName) ? UngroupedHeading : i.Item.GroupName))
        {
            var panel = new StackPanel { Spacing = 2 };
            panel.Children.Add(new TextBlock
            {
                Text = groupEntries.Key,
                Style = headingStyle,
                Margin = new Thickness(0, 0, 0, 4)
            });

            int rowCount = 0;
            foreach (var (item, index) in groupEntries)
            {
                var box = new CheckBox
                {
                    Content = item.Name,
                    IsChecked = item.IsSelected,
                    // A selected capability that cannot be removed is shown inert
                    // rather than offering a change that could never take effect.
                    IsEnabled = item.CanRemove || !item.IsSelected
                };
                // The automation id is built from the name, so two items with the same name share
                // an id.
                AutomationProperties.SetAutomationId(box, $"CapabilitySelector_{item.Name}");
                box.Checked += OnBoxToggled;
                box.Unchecked += OnBoxToggled;
                panel.Children.Add(box);
                _rows.Add((item, box));
                _rowIndex.Add(index);
                rowCount++;
            }

            var group = new Border { Style = panelStyle, Child = panel };
            AutomationProperties.SetAutomationId(group, $"CapabilitySelectorGroup_{groupEntries.Key}");
            // Weight accounts for the group's own chrome, not only its rows, so the
            // packer builds columns that come out balanced.
            _groups.Add((group, rowCount + GroupChromeWeight));
        }
    }

    private void OnBoxToggled(object sender, RoutedEventArgs e) => RefreshState();

    private HashSet<int> SelectedIds()
        => _rows.Where(r => r.Box.IsChecked == true).Select(r => r.Item.ChipId).ToHashSet();

    private void RefreshState()
    {
        var current = SelectedIds();
        ActionBar.IsDirty = !current.SetEquals(_baseline);
        // The selected count comes from distinct ids, while the total counts rows.
        SummaryText.Text = $"{current.Count} of {_rows.Count} selected";
    }

    // ------------------------------------------------------------------ layout

    private void GroupsScroller_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Nothing has a width on the first pass; remember the last usable one so a
        // pick never has to trust GroupsScroller.ActualWidth being settled yet.
        if (e.NewSize.Width <= 0) return;
        _lastWidth = e.NewSize.Width;
        ApplyColumns(_lastWidth);
    }

    /// <summary>
    /// Deals whole groups into as many columns as the width allows, packed
    /// shortest-first so no column outruns the rest.
    ///
    /// The groups are re-hosted into new columns only when the count changes.
    /// </summary>
    private void ApplyColumns(double width)
    {
        if (_groups.Count == 0)
        {
            // With no groups, any previous columns are removed and the next layout starts fresh.
            ClearColumns();
            _columnCount = 0;
            return;
        }

        double spacing = ColumnsHost.ColumnSpacing;
        // Columns fit as many MinColumnWidth slots as the width allows, with spacing counted only
        // between columns. For example, a width of 700 with spacing 16 gives (700 + 16) / (220 +
        // 16) ≈ 3.03, so 3 columns. A width of zero or less falls back to a single column.
        int wanted = width <= 0 ? 1 : (int)Math.Floor((width + spacing) / (MinColumnWidth + spacing));
        // There are never more columns than groups, because packing deals whole groups and an
        // extra column would stay empty.
        int columns = Math.Clamp(wanted, 1, _groups.Count);
        // If the count is unchanged, the existing tree, scroll position and focus are left alone.
        if (columns == _columnCount) return;

        _columnCount = columns;

        var packed = ColumnFlow.Distribute(_groups.Select(g => g.Weight).ToList(), columns);

        // Capture focus before the tree is torn down: the rows re-host into new
        // panels, and once the old ones are cleared FocusManager has nothing to
        // report.
        var focused = FocusedRow();

        ClearColumns();
        for (int c = 0; c < packed.Count; c++)
        {
            ColumnsHost.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var column = new StackPanel { Spacing = 12 };
            foreach (int i in packed[c]) column.Children.Add(_groups[i].Group);
            Grid.SetColumn(column, c);
            ColumnsHost.Children.Add(column);
        }

        if (focused.HasValue)
        {
            var (box, state) = focused.Value;
            // Focus is restored on the dispatcher after this pass, once the re-hosted boxes are
            // back in the live tree.
            DispatcherQueue.TryEnqueue(() => box.Focus(state));
        }
    }

    /// The selection row that holds focus, and whether that focus is keyboard-driven.
    private (CheckBox Box, FocusState State)? FocusedRow()
    {
        if (XamlRoot is null) return null;
        if (FocusManager.GetFocusedElement(XamlRoot) is not CheckBox box) return null;
        // Only focus on one of this dialog's own rows is carried across a re-layout.
        if (!_rows.Any(r => ReferenceEquals(r.Box, box))) return null;
        // Focus cannot be requested with Unfocused, so that state is restored as Programmatic.
        return (box, box.FocusState == FocusState.Unfocused ? FocusState.Programmatic : box.FocusState);
    }

    private void ClearColumns()
    {
        // Empty each old column before dropping it, so every group Border is detached from its
        // parent and can be added to a new column.
        foreach (var column in ColumnsHost.Children.OfType<StackPanel>()) column.Children.Clear();
        ColumnsHost.Children.Clear();
        ColumnsHost.ColumnDefinitions.Clear();
    }
}
