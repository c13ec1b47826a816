using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Products;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

// The company and bundle product pick lists (filled by LoadLookupsAsync in ProductsControl.2.cs from the
// cache) and the OK/Cancel dialog the editors in ProductsControl.Editing.cs open.
public sealed partial class ProductsControl
{
    /// <summary>The companies offered by "Add company".</summary>
    private IReadOnlyList<CompanyDto> _currentUserCompanies = Array.Empty<CompanyDto>();

    /// <summary>The products offered as bundle components.</summary>
    private List<ProductDto> _bundleProducts = new();

    /// <summary>Shows <paramref name="content"/> in an OK/Cancel dialog; true when the user chose OK.</summary>
    private async Task<bool> ShowDialogAsync(string title, UIElement content)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = content,
            PrimaryButtonText = "OK",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }
}
