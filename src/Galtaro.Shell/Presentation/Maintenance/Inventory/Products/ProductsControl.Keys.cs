/*
 * Helpers that turn product search results into picker items and build matching keys for company
 * price and company settings rows.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Presentation.Maintenance.Lookups;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl : UserControl
{
    /// <summary>
    /// Blank or whitespace SKUs show the name alone, otherwise "Name (SKU)".
    /// </summary>
    private static LookupPickerItem ToProductItem(ProductSearchResultDto p) =>
        new(p.Id, string.IsNullOrWhiteSpace(p.Sku) ? p.Name : $"{p.Name} ({p.Sku})");

    /// <summary>
    /// Rows share a key only when plan, formatted minimum quantity and formatted price all match.
    /// </summary>
    private static string CompanyPriceKey(ProductCompanyPriceDto p) => $"{p.PricePlanId}~{Fmt(p.MinimumQuantity)}~{Fmt(p.Price)}";
    private static int CompanyKey(ProductCompanySettingsDto c) => c.CompanyId;

    // Holder for the inline new-company-price row's picker (TwoWay binding target).
    private sealed class CompanyPickHolder { public int? CompanyId { get; set; } }
}
