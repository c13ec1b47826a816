using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.Enums;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Products;

/// <summary>
/// Small modal wrapper around ProductPickerControl — the same search/recent/expand picker,
/// in a dialog, for list screens that add ONE product at a time. Fixed-size so the picker
/// gets a definite height to lay itself out in.
///
/// Picking: choosing a product records it and hides the dialog; PickAsync returns it.
/// Cancel / Esc / click-outside returns null. When an excluded product is chosen, a warning
/// is shown and the dialog stays open.
/// </summary>
public sealed partial class ProductPickerDialog : ContentDialog
{
    private readonly int? _excludeProductId;

    public ProductSearchResultDto SelectedProduct { get; private set; }

    private ProductPickerDialog(int? excludeProductId)
    {
        this.InitializeComponent();
        _excludeProductId = excludeProductId;

        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        Picker.ProductChosen += Picker_ProductChosen;
    }

    private void Picker_ProductChosen(object sender, ProductSearchResultDto chosen)
    {
        // The dialog stays open with the warning; SelectedProduct keeps any earlier value, so the
        // caller never receives the excluded product.
        if (_excludeProductId is int exclude && chosen.Id == exclude)
        {
            ExcludeWarningText.Text = $"\"{chosen.PrimaryLabel}\" can't be picked — a bundle can't contain itself.";
            ExcludeWarningText.Visibility = Visibility.Visible;
            return;
        }

        // Set before Hide so the value is in place when ShowAsync completes in PickAsync.
        SelectedProduct = chosen;
        Hide();
    }

    public static async Task<ProductSearchResultDto> PickAsync(
        XamlRoot xamlRoot,
        int? pricingCompanyId = null,
        int? excludeProductId = null)
    {
        var dialog = new ProductPickerDialog(excludeProductId)
        {
            XamlRoot = xamlRoot
        };

        // Only overrides the picker's own PricingCompanyId when a value is given; null leaves the
        // picker's default.
        if (pricingCompanyId.HasValue)
            dialog.Picker.PricingCompanyId = pricingCompanyId.Value;

        // Cancel, Esc and click-outside close without a pick, leaving SelectedProduct null.
        await dialog.ShowAsync();
        return dialog.SelectedProduct;
    }
}
