/*
 * Shows chips as checkbox rows, grouped under headers when any chip has a group name and
 * optionally with an exclude toggle per row. On open it picks row templates, renders the host
 * control's WorkingItems and records the current selection as a baseline. Each toggle updates the
 * ChipItem, redraws rows when needed, and enables the primary button only while the selection
 * differs from that baseline.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Components.Core;

namespace Galtaro.Components.Primitives;

public sealed partial class ChipPickerDialog : ContentDialog
{
  /// <summary>
  /// Selected chips as (ChipId, IsExcluded) pairs, recorded on open.
  /// </summary>
  private HashSet<(int, bool)> _baselineSelection = new();

  public ChipPickerDialog()
  {
    InitializeComponent();
    ComponentHost.PrepareDialog(this);
    IsPrimaryButtonEnabled = false;
    this.Opened += OnOpened;
  }

  private ChipPickerControl? Host => DataContext as ChipPickerControl;

  private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
  {
    ChipRows.ItemTemplateSelector = new ChipRowTemplateSelector(
        (DataTemplate)Resources["ChipGroupHeaderTemplate"],
        (DataTemplate)Resources[Host?.AllowExclude == true ? "ChipRowWithExcludeTemplate" : "ChipRowTemplate"]);
    Render();
    _baselineSelection = CurrentSelection();
    // Set after the baseline is taken, so a freshly opened dialog has nothing to apply.
    IsPrimaryButtonEnabled = false;
  }

  private HashSet<(int, bool)> CurrentSelection()
      => Host?.WorkingItems?.Where(i => i.IsSelected)
               .Select(i => (i.ChipId, i.IsExcluded)).ToHashSet() ?? new HashSet<(int, bool)>();

  private void OnChipToggled(object sender, RoutedEventArgs e)
  {
    if (sender is CheckBox { IsChecked: false } cb &&
        cb.DataContext is ChipItem toggled && toggled.IsExcluded)
    {
      toggled.IsExcluded = false;
      RebuildRows();
    }
    else if (sender is CheckBox { IsChecked: true } cb2 &&
             cb2.DataContext is ChipItem item && !item.CanRemove)
    {
      RebuildRows();
    }
    UpdateDirty();
  }

  private void OnExcludeToggled(object sender, RoutedEventArgs e)
  {
    if (sender is not ToggleButton b || b.DataContext is not ChipItem item) return;
    item.IsExcluded = b.IsChecked ?? false;
    if (item.IsExcluded) item.IsSelected = true; // NOT implies chip must be checked
    RebuildRows();
    UpdateDirty();
  }

  private void RebuildRows()
  {
    if (Host?.WorkingItems is not { } items) return;
    // Assigns a fresh copy of the list before rendering so the rows are rebuilt from the items'
    // changed state.
    Host.WorkingItems = items.ToList();
    Render();
  }

  /// <summary>
  /// Example: checking then unchecking chip 5 restores the baseline and disables the button again,
  /// while excluding a selected chip 5 turns (5, false) into (5, true) and enables it.
  /// </summary>
  private void UpdateDirty() => IsPrimaryButtonEnabled = !CurrentSelection().SetEquals(_baselineSelection);

  private void Render()
  {
    var items = Host?.WorkingItems ?? System.Array.Empty<ChipItem>();
    ChipRows.ItemsSource = items.Any(i => !string.IsNullOrEmpty(i.GroupName))
        ? Grouped(items) : items.Cast<object>().ToList();
  }

  private static List<object> Grouped(IReadOnlyList<ChipItem> items)
  {
    var rows = new List<object>(items.Count + 8);
    foreach (var group in items.GroupBy(i => i.GroupName ?? string.Empty))
    {
      // Null and empty group names share one group headed "Other", and groups follow the order of
      // their first item.
      rows.Add(new ChipGroupHeader(string.IsNullOrEmpty(group.Key) ? "Other" : group.Key));
      rows.AddRange(group);
    }
    return rows;
  }

  private sealed class ChipRowTemplateSelector : DataTemplateSelector
  {
    private readonly DataTemplate _header, _row;
    public ChipRowTemplateSelector(DataTemplate header, DataTemplate row) { _header = header; _row = row; }
    protected override DataTemplate SelectTemplateCore(object item) => item is ChipGroupHeader ? _header : _row;
    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);
  }
}
