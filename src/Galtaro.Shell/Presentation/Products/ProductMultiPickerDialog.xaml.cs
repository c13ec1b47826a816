using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Collections.ObjectModel;
using Windows.UI;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Products;

/// <summary>
/// Modal multi-product picker. An embedded product search browses the full
/// catalogue (up to 200 results, not scoped to a company); double-clicking a
/// product or pressing Enter adds it as a removable chip. Save is enabled only
/// when the selection differs from what was passed in, so opening the picker
/// without changing anything is not a dirty action.
/// </summary>
public sealed partial class ProductMultiPickerDialog : ContentDialog
{
    private readonly ObservableCollection<ChipItem> _selected = new();
    private readonly HashSet<int> _baseline;

    private ProductMultiPickerDialog(IReadOnlyList<ChipItem> current)
    {
        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        // Only incoming chips with IsSelected set are kept. Each is copied with IsSelected forced
        // true, so the returned list holds only selected chips.
        foreach (var chip in current.Where(c => c.IsSelected))
            _selected.Add(chip with { IsSelected = true });
        // The baseline is the ids that came in selected; UpdateState compares against it to decide
        // whether Save is enabled.
        _baseline = _selected.Select(c => c.ChipId).ToHashSet();

        SelectedChips.ItemsSource = _selected;
        Picker.ProductChosen += OnProductChosen;
        UpdateState();
    }

    /// <summary>
    /// Opens the picker; returns the selected chip list when saved, or null
    /// when cancelled.
    /// </summary>
    public static async Task<IReadOnlyList<ChipItem>?> PickAsync(
        XamlRoot xamlRoot, IReadOnlyList<ChipItem> current)
    {
        var dialog = new ProductMultiPickerDialog(current) { XamlRoot = xamlRoot };
        var result = await dialog.ShowAsync();
        // Any result other than Primary, including closing the dialog, returns null.
        return result == ContentDialogResult.Primary ? dialog._selected.ToList() : null;
    }

    private void OnProductChosen(object? sender, ProductSearchResultDto product)
    {
        // Without this check a product chosen twice would appear as two chips.
        if (_selected.Any(c => c.ChipId == product.Id)) return;     // already in the set
        _selected.Add(new ChipItem
        {
            ChipId = product.Id,
            Name = ProductLabels.Chip(product.Id, product.Sku, product.Name, product.Description),
            IsSelected = true,
        });
        UpdateState();
    }

    private void RemoveChip_Click(object sender, RoutedEventArgs e)
    {
        // The clicked button's DataContext is the chip from the item template. Any other sender is
        // ignored.
        if ((sender as FrameworkElement)?.DataContext is not ChipItem chip) return;
        _selected.Remove(chip);
        UpdateState();
    }

    private void UpdateState()
    {
        SelectedHeader.Text = _selected.Count == 0
            ? "Selected: none"
            : $"Selected ({_selected.Count})";
        // Enabled only when the set of ids differs from the baseline, ignoring order, so adding a
        // product and then removing it again leaves Save disabled.
        IsPrimaryButtonEnabled =
            !_selected.Select(c => c.ChipId).ToHashSet().SetEquals(_baseline);
    }
}
