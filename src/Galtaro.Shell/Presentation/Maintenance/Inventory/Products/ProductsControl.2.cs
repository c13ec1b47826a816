/*
 * Loads the lookup data that the product editor needs, and lets the user edit a product's bundle
 * items and commissions in dialogs. LoadLookupsAsync fills the control's lookup fields from the
 * shared cache and the tenant product client, builds the product pick list and binds the combo
 * boxes. It must run before EditBundleItemAsync, which filters that pick list and takes display
 * names from it. Both edit methods open a LookupEditorDialog over the given DTO. They write the
 * edited values back into it only when the primary button is pressed, and return whether they did.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Presentation.Maintenance.Lookups;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl : UserControl
{
    private async Task LoadLookupsAsync()
    {
        // Without a client or cache nothing loads, and the existing lookup fields and combo
        // sources keep their previous values.
        if (_client is null || _cache is null) return;

        // Each cached lookup falls back to an empty array when the cache yields null, so the bound
        // combos and later filters never receive null.
        _types = await _cache.ProductTypes ?? Array.Empty<ProductTypeDto>();
        _categories = await _cache.ProductCategories ?? Array.Empty<ProductCategoryDto>();
        _statuses = await _cache.ProductStatuses ?? Array.Empty<ProductStatusDto>();
        _tags = await _cache.ProductTags ?? Array.Empty<ProductTagDto>();
        _locations = await _cache.InventoryLocations ?? Array.Empty<InventoryLocationDto>();
        _eventTypes = await _cache.EventTypes ?? Array.Empty<EventTypeDto>();
        // These five lists come from the tenant client on every load, with no empty fallback.
        _pricePlans = await _client.GaltaroTenant.Product.ListPricePlansAsync();
        _batteryProducts = await _client.GaltaroTenant.Product.ListBatteryProductsAsync();
        _batteryPlanProducts = await _client.GaltaroTenant.Product.ListBatteryPlanProductsAsync();
        _commissionsLookup = await _client.GaltaroTenant.Product.ListCommissionsAsync();
        _calcTypes = await _client.GaltaroTenant.Product.ListCommissionCalculationTypesAsync();
        _currentUserCompanies = await _cache.Companies ?? Array.Empty<CompanyDto>();
        _bundleProducts = (await _cache.Products ?? Array.Empty<ProductDto>()).ToList();

        // Only the first 200 results of a search with a null term become pick items. A product
        // outside them can't be chosen as a bundle component, and it gets no resolved name.
        var products = await _client.GaltaroTenant.Product.SearchProductsAsync(null, maxResults: 200);
        // Display text appends the SKU in parentheses unless it is blank: name "Pump" with SKU
        // "P-10" gives "Pump (P-10)", and a blank SKU gives just "Pump".
        _productPick = products.Select(p => new LookupPickerItem(p.Id,
            string.IsNullOrWhiteSpace(p.Sku) ? p.Name : $"{p.Name} ({p.Sku})")).ToList();

        // Combos are bound only after every load above has finished.
        TypeCombo.ItemsSource = _types;
        CategoryCombo.ItemsSource = _categories;
        StatusCombo.ItemsSource = _statuses;
        LocationCombo.ItemsSource = _locations;
        BatteryProductCombo.ItemsSource = _batteryProducts;
        RenewWithCombo.ItemsSource = _batteryPlanProducts;
    }

    // A bundle component's display name is resolved client-side from the product pick list.
    private async Task<bool> EditBundleItemAsync(ProductBundleItemDto item, string title, bool isNew)
    {
        // Drops the product being edited, so a bundle can't contain itself. When no product is
        // current, the comparison is against null and every item is kept.
        var pick = _productPick.Where(p => p.Id != _current?.Id).ToList();

        // Each SetValue falls back to 0, or to false for toggles, when the dialog value isn't of
        // the expected type. For example, a cleared picker stores ProductId 0.
        var dialog = new LookupEditorDialog(title, new List<LookupField>
        {
            new()
            {
                Label = "Product", Kind = LookupFieldKind.Picker,
                PickerItemsAsync = () => Task.FromResult(pick),
                GetValue = o => ((ProductBundleItemDto)o).ProductId,
                SetValue = (o, v) => ((ProductBundleItemDto)o).ProductId = v as int? ?? 0
            },
            new() { Label = "Sort", Kind = LookupFieldKind.Number, GetValue = o => ((ProductBundleItemDto)o).Sort, SetValue = (o, v) => ((ProductBundleItemDto)o).Sort = v as int? ?? 0 },
            new() { Label = "Quantity", Kind = LookupFieldKind.Decimal, GetValue = o => ((ProductBundleItemDto)o).Quantity, SetValue = (o, v) => ((ProductBundleItemDto)o).Quantity = v as decimal? ?? 0 },
            new() { Label = "Price", Kind = LookupFieldKind.Decimal, GetValue = o => ((ProductBundleItemDto)o).Price, SetValue = (o, v) => ((ProductBundleItemDto)o).Price = v as decimal? ?? 0 },
            new() { Label = "Cost", Kind = LookupFieldKind.Decimal, GetValue = o => ((ProductBundleItemDto)o).Cost, SetValue = (o, v) => ((ProductBundleItemDto)o).Cost = v as decimal? ?? 0 },
            new() { Label = "Discount", Kind = LookupFieldKind.Decimal, GetValue = o => ((ProductBundleItemDto)o).Discount, SetValue = (o, v) => ((ProductBundleItemDto)o).Discount = v as decimal? ?? 0 },
            new() { Label = "Taxable", Kind = LookupFieldKind.Toggle, GetValue = o => ((ProductBundleItemDto)o).IsTaxable, SetValue = (o, v) => ((ProductBundleItemDto)o).IsTaxable = v is true },
            new() { Label = "Show on order", Kind = LookupFieldKind.Toggle, GetValue = o => ((ProductBundleItemDto)o).Show, SetValue = (o, v) => ((ProductBundleItemDto)o).Show = v is true }
        }, item)
        {
            // Gives the dialog the control's XamlRoot so it opens in the same window.
            XamlRoot = XamlRoot,
            IsNewItem = isNew
        };

        // Cancel returns false before ApplyTo, so the item keeps its earlier values.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return false;
        dialog.ApplyTo();
        // The name is looked up in the unfiltered pick list by id. An id of 0, or one outside the
        // loaded 200, leaves ProductName null.
        item.ProductName = _productPick.FirstOrDefault(p => p.Id == item.ProductId)?.Name;
        return true;
    }

    private async Task<bool> EditCommissionAsync(ProductCommissionDto commission, string title, bool isNew)
    {
        var dialog = new LookupEditorDialog(title, new List<LookupField>
        {
            new()
            {
                // Commission choices are fetched anew each time the picker asks for them, not
                // taken from _commissionsLookup. The mapping continuation runs on the caller's
                // synchronization context.
                Label = "Commission", Kind = LookupFieldKind.Picker,
                PickerItemsAsync = () => _client!.GaltaroTenant.Product.ListCommissionsAsync().ContinueWith(t =>
                    t.Result.Select(c => new LookupPickerItem(c.Id, c.Name)).ToList(), TaskScheduler.FromCurrentSynchronizationContext()),
                GetValue = o => ((ProductCommissionDto)o).CommissionId,
                SetValue = (o, v) => ((ProductCommissionDto)o).CommissionId = v as int? ?? 0
            },
            new()
            {
                Label = "Calculation type", Kind = LookupFieldKind.Enum, EnumItems = _calcTypes,
                GetValue = o => ((ProductCommissionDto)o).CommissionCalculationTypeId,
                SetValue = (o, v) => ((ProductCommissionDto)o).CommissionCalculationTypeId = v as int? ?? 0
            }
        }, commission)
        {
            XamlRoot = XamlRoot,
            IsNewItem = isNew
        };

        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return false;
        dialog.ApplyTo();
        return true;
    }
}
