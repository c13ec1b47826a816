using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Models.Shared;

namespace Galtaro.Shell.Controls;

/// <summary>
/// Picker dialog for adding and removing chips.
/// Primary button is enabled only when the toggled selection differs from
/// the selection at the time the dialog was opened.
/// </summary>
public sealed partial class ChipPickerDialog : ContentDialog
{
    /// <summary>
    /// Chip ids are compared as a set, so order and duplicates do not matter.
    /// </summary>
    private HashSet<int> _baselineSelection = new();

    public ChipPickerDialog()
    {
        this.InitializeComponent();
        IsPrimaryButtonEnabled = false;
        Opened += OnOpened;
    }

    private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // Snapshot the ticks present when the dialog opens, so toggles made before opening count
        // as baseline rather than as changes.
        _baselineSelection = SelectedChipIds();
        IsPrimaryButtonEnabled = false;
    }

    /// <summary>
    /// An unset DataContext or item list yields an empty set, so every ticked chip then counts as a
    /// change.
    /// </summary>
    private HashSet<int> SelectedChipIds() =>
        (DataContext as ChipPickerControl)?.WorkingItems?
            .Where(i => i.IsSelected)
            .Select(i => i.ChipId)
            .ToHashSet() ?? new HashSet<int>();

    // Bound to Checked and Unchecked on each CheckBox in the dialog template.
    private void OnChipToggled(object sender, RoutedEventArgs e) =>
        IsPrimaryButtonEnabled = !SelectedChipIds().SetEquals(_baselineSelection);
}
