/*
 * Chooses list templates for product rows and saves product search filters per scope in the app's
 * local settings. Filters are stored as one pipe-separated key=value string under a prefixed key.
 * Load rebuilds the filters from that string, and Save writes it back.
 */
using System.Linq;
using Galtaro.Data.Dto;
using Windows.Storage;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;


namespace Galtaro.Shell.Presentation.Products;

/// <summary>
/// Uses HeaderTemplate for ProductCategoryHeader items and ItemTemplate for anything else,
/// including null.
/// </summary>
public sealed class ProductRowTemplateSelector: DataTemplateSelector
{
    public DataTemplate HeaderTemplate { get; set; }
    public DataTemplate ItemTemplate { get; set; }
    protected override DataTemplate SelectTemplateCore(object item) => item is ProductCategoryHeader ? HeaderTemplate : ItemTemplate;
    /// <summary>
    /// Calls the single-argument overload, so both overloads choose the same template.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);
}

public sealed class ProductSearchConfig
{
    /// <summary>
    /// The key is this prefix plus the scope, so each scope keeps its own saved filters.
    /// </summary>
    const string KeyPrefix = "Galtaro.ProductSearchConfig.v2.";
    public int? ProductCategoryId { get; set; }
    public int? ProductTagId { get; set; }
    public int? ProductStatusId { get; set; }
    public int? CompanyId { get; set; }
    public int? ProductTypeId { get; set; }
    public int? VendorId { get; set; }
    public ProductSearchConfig Clone() => new()
    {
        ProductCategoryId = ProductCategoryId,
        ProductTagId = ProductTagId,
        ProductStatusId = ProductStatusId,
        CompanyId = CompanyId,
        ProductTypeId = ProductTypeId,
        VendorId = VendorId
    };
    /// <summary>
    /// Returns null if the key is missing, its value is not a string, the value is empty, or
    /// anything throws.
    /// </summary>
    public static ProductSearchConfig Load(string scope)
    {
        try
        {
            if (ApplicationData.Current.LocalSettings.Values[KeyPrefix + scope] is not string serialized
                || string.IsNullOrEmpty(serialized))
                return null;
            var config = new ProductSearchConfig();
            foreach (var part in serialized.Split('|', StringSplitOptions.RemoveEmptyEntries))
            {
                // The limit of 2 keeps any further '=' inside the value; parts with no '=' are
                // skipped.
                var pair = part.Split('=', 2);
                if (pair.Length != 2)
                    continue;
                // Empty, non-numeric, zero or negative values become null: "tagId=7" gives 7,
                // while "tagId=" and "tagId=-3" give null.
                int? value = int.TryParse(pair[1], out var parsed) && parsed > 0 ? parsed : null;
                // Unknown keys are ignored, and a repeated key overwrites the earlier value.
                switch (pair[0])
                {
                    case "categoryId":
                        config.ProductCategoryId = value;
                        break;
                    case "tagId":
                        config.ProductTagId = value;
                        break;
                    case "statusId":
                        config.ProductStatusId = value;
                        break;
                    case "typeId":
                        config.ProductTypeId = value;
                        break;
                    case "vendorId":
                        config.VendorId = value;
                        break;
                }
            }
            return config;
        }
        catch
        {
            return null;
        }
    }
    public void Save(string scope)
    {
        try
        {
            // A null id is written with an empty value, which Load reads back as null: category 4
            // alone gives "categoryId=4|tagId=|statusId=|typeId=|vendorId=".
            var serialized = string.Join('|',
                "categoryId=" + (ProductCategoryId?.ToString() ?? string.Empty),
                "tagId=" + (ProductTagId?.ToString() ?? string.Empty),
                "statusId=" + (ProductStatusId?.ToString() ?? string.Empty),
                "typeId=" + (ProductTypeId?.ToString() ?? string.Empty),
                "vendorId=" + (VendorId?.ToString() ?? string.Empty));
            // Overwrites any earlier value for this scope; failures are ignored silently.
            ApplicationData.Current.LocalSettings.Values[KeyPrefix + scope] = serialized;
        }
        catch
        {
        }
    }
}
