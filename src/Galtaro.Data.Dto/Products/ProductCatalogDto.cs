using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.Products
{
    /// <summary>
    /// One tenant-wide product catalog row with company-level pricing, tags, and vendors in one read.
    /// </summary>
    public class ProductCatalogDto : IHasIntId
    {
        public int Id { get; set; }
        public string Sku { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; }
        public int ProductCategoryId { get; set; }
        public int ProductStatusId { get; set; }
        public int ProductTypeId { get; set; }
        public decimal SuggestedRetailPrice { get; set; }
        public List<int> TagIds { get; set; } = new();
        public List<int> VendorIds { get; set; } = new();
        public List<ProductCatalogCompanyDto> Companies { get; set; } = new();
    }

    /// <summary>
    /// Company-level facts the estimate picker needs for search and price preview.
    /// </summary>
    public class ProductCatalogCompanyDto
    {
        public int CompanyId { get; set; }
        public decimal? PreviewPrice { get; set; }
        public decimal Cost { get; set; }
    }

    /// <summary>
    /// Search request executed by both live Blazor Server and local-first estimate shells.
    /// </summary>
    public sealed record ProductCatalogQuery(
        string Term,
        int? ProductCategoryId = null,
        int? ProductStatusId = null,
        int? ProductTypeId = null,
        int? ProductTagId = null,
        int? CompanyId = null,
        int? VendorId = null,
        int MaxResults = 50,
        bool UseCost = false,
        bool BrowseAll = false);

    /// <summary>
    /// Pure search projection shared by the server repository and browser snapshot store.
    /// </summary>
    public static class ProductCatalogSearch
    {
        /// <summary>
        /// Filters, ranks and projects an in-memory catalog. It has no side effects and never
        /// queries storage itself.
        /// </summary>
        public static List<ProductSearchResultDto> Search(
            IEnumerable<ProductCatalogDto> catalog,
            ProductCatalogQuery query,
            Func<int, string> categoryName = null)
        {
            ProductSearchTerm term = ProductSearchTerm.Parse(query.Term);
            // MaxResults is clamped to 1..1000, so 0 yields one row and 5000 yields 1000.
            int max = Math.Clamp(query.MaxResults, 1, 1000);
            // Zero and negative ids count as "no filter", so a dropdown holding 0 narrows nothing.
            // All six filters below combine with AND.
            int? categoryId = Positive(query.ProductCategoryId);
            int? statusId = Positive(query.ProductStatusId);
            int? typeId = Positive(query.ProductTypeId);
            int? tagId = Positive(query.ProductTagId);
            int? companyId = Positive(query.CompanyId);
            int? vendorId = Positive(query.VendorId);
            // With no term, no positive filter and BrowseAll off, the result is empty rather than
            // the whole catalog, so an untouched picker lists nothing.
            if (!query.BrowseAll
                && term.IsEmpty
                && !categoryId.HasValue
                && !statusId.HasValue
                && !typeId.HasValue
                && !tagId.HasValue
                && !companyId.HasValue
                && !vendorId.HasValue)
            {
                return new List<ProductSearchResultDto>();
            }

            IEnumerable<ProductCatalogDto> rows = catalog;
            if (categoryId.HasValue)
            {
                // Each filter copies the id into a plain int that the deferred Where lambda
                // captures; the filters run only when ToList enumerates.
                int value = categoryId.Value;
                rows = rows.Where(p => p.ProductCategoryId == value);
            }
            if (statusId.HasValue)
            {
                int value = statusId.Value;
                rows = rows.Where(p => p.ProductStatusId == value);
            }
            if (typeId.HasValue)
            {
                int value = typeId.Value;
                rows = rows.Where(p => p.ProductTypeId == value);
            }
            if (tagId.HasValue)
            {
                int value = tagId.Value;
                rows = rows.Where(p => p.TagIds.Contains(value));
            }
            if (companyId.HasValue)
            {
                int value = companyId.Value;
                // A product with no company row for the chosen company is excluded, not priced at
                // its default.
                rows = rows.Where(p => p.Companies.Any(x => x.CompanyId == value));
            }
            if (vendorId.HasValue)
            {
                int value = vendorId.Value;
                rows = rows.Where(p => p.VendorIds.Contains(value));
            }
            if (!term.IsEmpty)
            {
                // The term's price matches by exact decimal equality against the same preview
                // price the result shows, so a typed price finds rows displaying that amount.
                rows = rows.Where(p => term.MatchesText(p.Sku)
                    || term.MatchesText(p.Name)
                    || term.MatchesText(p.Description)
                    || (term.Price != null && PreviewPrice(p, companyId, query.UseCost) == term.Price.Value));
            }

            // Ties on name, compared case-insensitively in the current culture, fall back to Id,
            // so equal names keep a fixed order from call to call.
            return rows
                .OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase)
                .ThenBy(p => p.Id)
                .Take(max)
                .Select(p => new ProductSearchResultDto
                {
                    Id = p.Id,
                    Sku = p.Sku,
                    Name = p.Name,
                    Description = p.Description,
                    Price = PreviewPrice(p, companyId, query.UseCost),
                    ProductCategoryId = p.ProductCategoryId,
                    ProductCategoryName = categoryName?.Invoke(p.ProductCategoryId),
                    IsSerialized = p.ProductTypeId == 1
                })
                .ToList();
        }

        private static decimal PreviewPrice(ProductCatalogDto p, int? companyId, bool useCost)
        {
            ProductCatalogCompanyDto company = companyId.HasValue
                ? p.Companies.FirstOrDefault(x => x.CompanyId == companyId.Value)
                : null;
            // With UseCost, a missing company (none chosen, or no row for it) prices at 0, not at
            // SuggestedRetailPrice.
            if (useCost)
                return company?.Cost ?? decimal.Zero;
            // The company PreviewPrice wins when set. With SuggestedRetailPrice 20 and
            // PreviewPrice null, the preview is 20.
            return company?.PreviewPrice ?? p.SuggestedRetailPrice;
        }

        private static int? Positive(int? value)
        {
            return value.HasValue && value.Value > 0 ? value : null;
        }
    }

    /// <summary>
    /// Tenant-level product row used by the product maintenance screen.
    /// Intentionally lighter than <see cref="ProductDto"/> so adding products does not
    /// force every product page/API caller to carry maintenance-only fields.
    /// </summary>
    public class ProductMaintenanceDto : IHasIntId
    {
        public int Id { get; set; }
        public string Sku { get; set; }
        public string Name { get; set; } = string.Empty;
        public int ProductTypeId { get; set; }
        public int ProductCategoryId { get; set; }
        public int ProductStatusId { get; set; }
        public string Description { get; set; }
        public string Note { get; set; }
        public decimal SuggestedRetailPrice { get; set; }
        public bool IsVendorControlled { get; set; }
        public List<int> TagIds { get; set; } = new();
        public List<ProductCompanySettingsDto> Companies { get; set; } = new();
        public List<ProductEquipmentMaintenanceDto> MaintenanceSchedules { get; set; } = new();
        public List<ProductCommissionDto> Commissions { get; set; } = new();

        // Optional fields are nullable/collection-backed so the visible maintenance
        // screen can carry tenant rules without forcing API callers to resend them.
        public string SerialNumberPrefix { get; set; }
        public string SerialNumberMask { get; set; }
        public bool? SuppressAccountingClass { get; set; }
        public ProductBatterySettingsDto Battery { get; set; }
        public ProductBatteryPlanSettingsDto BatteryPlan { get; set; }
        public ProductBundleSettingsDto Bundle { get; set; }
        public bool? IsReceiver { get; set; }
        /// <summary>
        /// Vendors and Barcodes start null, unlike the initialized lists above, so "not sent" can
        /// be told apart from "sent empty".
        /// </summary>
        public List<ProductVendorSkuDto> Vendors { get; set; }
        public List<ProductBarcodeDto> Barcodes { get; set; }
    }

    /// <summary>
    /// Tenant vendor/SKU link on product maintenance.
    /// </summary>
    public class ProductVendorSkuDto
    {
        public int Id { get; set; }
        public int VendorId { get; set; }
        public string VendorName { get; set; }
        public string Sku { get; set; }
        /// <summary>
        /// Conversion and LotSize default to 1, not 0, so a vendor row whose JSON omits them keeps
        /// a neutral factor.
        /// </summary>
        public decimal Conversion { get; set; } = 1m;
        public decimal LotSize { get; set; } = 1m;
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// Extra scan code on product maintenance.
    /// </summary>
    public class ProductBarcodeDto
    {
        public int Id { get; set; }
        public string Barcode { get; set; } = string.Empty;
    }

    /// <summary>
    /// Battery sizing required only when the tenant has the battery product type.
    /// </summary>
    public class ProductBatterySettingsDto
    {
        public string Symbol { get; set; } = string.Empty;
    }

    /// <summary>
    /// Battery subscription/replacement rule shown for battery service plans.
    /// </summary>
    public class ProductBatteryPlanSettingsDto
    {
        public int ProductBatteryId { get; set; }
        public int NumberOfShipments { get; set; }
        public int ShipmentFrequencyMonths { get; set; }
        public int RenewWithProductId { get; set; }
    }

    /// <summary>
    /// Bundle header values edited on the normal product-maintenance page.
    /// </summary>
    public class ProductBundleSettingsDto
    {
        public List<ProductBundleItemDto> Items { get; set; } = new();
        public bool ExpandedByDefault { get; set; }
    }

    /// <summary>
    /// One component of a tenant product bundle.
    /// </summary>
    public class ProductBundleItemDto
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string ProductSku { get; set; }
        public string ProductDescription { get; set; }
        public int Sort { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Cost { get; set; }
        public decimal Discount { get; set; }
        public bool IsTaxable { get; set; }
        public bool Show { get; set; }

        // Derived labels stay on the focused maintenance contract because this
        // screen is where bundle setup is authored. Broad Product rows avoid
        // deserializing and keeping every bundle component in the selector page.
        [System.Text.Json.Serialization.JsonIgnore]
        public string ProductLabel
        {
            get
            {
                // The SKU becomes the label only when it is non-blank and differs from the name,
                // compared ordinally and case-sensitively. Sku "BAT-12" with Name "Battery" gives
                // "BAT-12".
                if (!string.IsNullOrWhiteSpace(ProductSku) && ProductSku != ProductName)
                    return ProductSku;
                return ProductName ?? string.Empty;
            }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        public string ProductSubLabel
        {
            get
            {
                // A description equal to the label is skipped. The name is then shown only if the
                // label was the SKU. With no SKU this gives the description or "".
                if (!string.IsNullOrWhiteSpace(ProductDescription) && ProductDescription != ProductLabel)
                    return ProductDescription;
                if (ProductName != ProductLabel)
                    return ProductName ?? string.Empty;
                return string.Empty;
            }
        }

        /// <summary>
        /// "0.##" drops trailing zeros, so 2.50 shows "2.5" and 3 shows "3". The separator follows
        /// the current culture.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string QuantityText => Quantity.ToString("0.##");

        /// <summary>
        /// "0.00" always shows two places, so 12.5 shows "12.50".
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string PriceText => Price.ToString("0.00");

        [System.Text.Json.Serialization.JsonIgnore]
        public string CostText => Cost.ToString("0.00");

        [System.Text.Json.Serialization.JsonIgnore]
        public string DiscountText => Discount.ToString("0.##");

        /// <summary>
        /// This is the inverse of Show. Like the other JsonIgnore members it is rebuilt from the
        /// stored fields and never sent over the wire.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public bool HiddenFromInvoice => !Show;
    }

    /// <summary>
    /// Equipment-specific maintenance schedule. This is edited on product
    /// maintenance for equipment products, then created/updated when equipment
    /// is activated for a customer.
    /// </summary>
    public class ProductEquipmentMaintenanceDto
    {
        public int Id { get; set; }
        public int ProductMaintenanceId { get; set; }
        public string ProductMaintenanceName { get; set; }
        public string ProductMaintenanceDescription { get; set; }
        public int Schedule { get; set; }
        public int EventTypeId { get; set; }
        public string EventTypeName { get; set; }
        public int Duration { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        public string DescriptionText
        {
            get
            {
                // The description is hidden when it equals the name after trimming, ignoring case.
                // This returns null, not an empty string.
                if (!string.IsNullOrWhiteSpace(ProductMaintenanceDescription)
                    && !string.Equals(ProductMaintenanceDescription.Trim(), ProductMaintenanceName?.Trim(), StringComparison.OrdinalIgnoreCase))
                    return ProductMaintenanceDescription;
                return null;
            }
        }

        /// <summary>
        /// Only 1 gets the singular form. 3 gives "Every 3 months", and 0 gives "Every 0 months".
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string ScheduleText => Schedule == 1 ? "Every month" : $"Every {Schedule} months";

        /// <summary>
        /// Zero or negative durations render as empty. 45 gives "45 min".
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string DurationText => Duration <= 0 ? string.Empty : $"{Duration} min";
    }

    /// <summary>
    /// Commission setup attached to a product.
    /// </summary>
    public class ProductCommissionDto
    {
        public int Id { get; set; }
        public int CommissionId { get; set; }
        public string CommissionName { get; set; }
        public string CommissionTypeName { get; set; }
        public int CommissionCalculationTypeId { get; set; }
        public string CommissionCalculationTypeName { get; set; }
        public decimal? Multiplier { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        public string RateText
        {
            get
            {
                // A null multiplier shows nothing rather than a zero rate.
                if (!Multiplier.HasValue)
                    return string.Empty;
                // Calculation type 1 shows the multiplier as a percentage, so 0.125 becomes
                // "12.5%". Other types show it as currency in the current culture, so 15 becomes
                // "$15.00" under en-US.
                if (CommissionCalculationTypeId == 1)
                    return (Multiplier.Value * 100).ToString("0.##") + "%";
                return Multiplier.Value.ToString("C2");
            }
        }
    }

    /// <summary>
    /// Company-specific tax, account, inventory, and price settings for one product.
    /// </summary>
    public class ProductCompanySettingsDto
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public decimal Cost { get; set; }
        public bool IsTaxable { get; set; }
        public int DefaultInventoryLocationId { get; set; }
        public int OptimalQuantity { get; set; }
        public int ReorderLevel { get; set; }
        public bool SendToAccounting { get; set; }
        public string PartNumber { get; set; }
        public string InventoryAccount { get; set; }
        public string SalesAccount { get; set; }
        public string ExpenseAccount { get; set; }
        public string CostAccount { get; set; }
        public List<ProductCompanyPriceDto> Prices { get; set; } = new();
    }

    /// <summary>
    /// One price-plan row for a product/company.
    /// </summary>
    public class ProductCompanyPriceDto
    {
        public int Id { get; set; }
        public int PricePlanId { get; set; }
        public string PricePlanName { get; set; }
        public decimal MinimumQuantity { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>
    /// Admin product-catalog merge request. The source is retired only after every
    /// non-conflicting row points to the target product.
    /// </summary>
    public class ProductMergeRequest
    {
        public int SourceProductId { get; set; }
        public int TargetProductId { get; set; }
        public ProductMergeStockMode StockMode { get; set; }
    }

    /// <summary>
    /// Movement summary for one repointed product-child table.
    /// </summary>
    public class ProductMergeTableCountDto
    {
        public string Label { get; set; } = string.Empty;
        public int Moved { get; set; }
        public int Combined { get; set; }
    }

    /// <summary>
    /// Same-location stock stored against both products. The repository preserves these
    /// target rows and does not invent an aggregate formula.
    /// </summary>
    public class ProductMergeStockCollisionDto
    {
        public int InventoryLocationId { get; set; }

        public string LocationName { get; set; } = string.Empty;

        public decimal SourceQuantity { get; set; }

        public decimal TargetQuantity { get; set; }
    }
}
