/*
 * Builds the product maintenance screen's two-column layout in code and implements the dialog
 * flows that attach companies, pricing plans, maintenance schedules, accessories, commissions and
 * inventory locations to the product being edited. Each add flow returns early when no product is
 * loaded in _current, builds its candidates from cached lookup lists, and opens a lookup picker
 * through OpenLookupPickerAsync. On a non-null pick it appends a new DTO to one of _current's
 * collections. The company, commission and location flows also refresh company-scoped collections
 * so the active tab shows the new row before saving. Every confirmed add then calls
 * ResetWorkingState followed by SaveAndReloadAsync, which some flows give a company id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Presentation.Maintenance.Lookups;
using LookupCategory = Galtaro.Shell.Presentation.Maintenance.Lookups.LookupCategory;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl
{
    /// <summary>
    /// These controls are declared with null! and assigned in BuildLayout, so any code that reads
    /// them must run after BuildLayout has built the tree.
    /// </summary>
    private TextBox SearchBox = null!;
    private ProgressRing ListSpinner = null!;
    private ListView ProductList = null!;
    private TextBlock EditorTitle = null!;
    private ProgressRing EditorSpinner = null!;
    private TextBlock EditorPlaceholder = null!;
    private TextBox NameBox = null!;

    /// <summary>
    /// Creates the whole visual tree in code, wires the search, selection, name and new-product
    /// handlers, and replaces Content with a root grid whose auto-width column 0 holds the list
    /// pane and whose star column 1 holds the editor pane.
    /// </summary>
    private void BuildLayout()
    {
        // Left column: list header, search box and product list.
        var listTitle = new TextBlock
        {
            FontSize = (double)Application.Current.Resources["GaltaroFontSizeDialogTitle"],
        };
        var newProductIcon = new FontIcon
        {
            FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
        };
        var newProductLink = new HyperlinkButton { Content = newProductIcon };
        ToolTipService.SetToolTip(newProductLink, "New product");
        newProductLink.Click += OnNewProductClick;
        var listHeader = new StackPanel();
        listHeader.Children.Add(listTitle);
        listHeader.Children.Add(newProductLink);

        // listHeader gets no Grid.Row and so sits in row 0; the search box takes auto-height row 1
        // under it.
        SearchBox = new TextBox { Name = "SearchBox" };
        Grid.SetRow(SearchBox, 1);
        SearchBox.TextChanged += OnSearchBoxTextChanged;

        ListSpinner = new ProgressRing { Name = "ListSpinner" };
        ProductList = new ListView { Name = "ProductList" };
        ProductList.SelectionChanged += OnProductListSelectionChanged;
        // The spinner and the list share row 2 and the same cell, layered in the order they are
        // added, so ProductList is drawn above ListSpinner.
        var listHost = new Grid();
        Grid.SetRow(listHost, 2);
        listHost.Children.Add(ListSpinner);
        listHost.Children.Add(ProductList);

        var listPane = new Grid();
        listPane.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        listPane.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // Only this third row is star-sized, so the list area takes all the height the header and
        // search box leave over.
        listPane.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        listPane.Children.Add(listHeader);
        listPane.Children.Add(SearchBox);
        listPane.Children.Add(listHost);

        // Right column: editor title, spinner / placeholder and the detail tabs.
        EditorTitle = new TextBlock
        {
            Name = "EditorTitle",
            FontSize = (double)Application.Current.Resources["GaltaroFontSizeDialogTitle"],
        };
        Grid.SetRow(EditorTitle, 0);
        EditorSpinner = new ProgressRing { Name = "EditorSpinner" };
        EditorPlaceholder = new TextBlock { Name = "EditorPlaceholder" };

        NameBox = new TextBox { Name = "NameBox" };
        NameBox.TextChanged += OnNameBoxTextChanged;
        var attributeFields = new StackPanel();
        attributeFields.Children.Add(NameBox);
        var attributeScroller = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = attributeFields,
        };
        var attributeTab = new TabViewItem { Content = attributeScroller };
        var detailTabs = new TabView();
        detailTabs.TabItems.Add(attributeTab);

        // Spinner, placeholder and tabs all sit in one cell of row 1, layered in add order, with
        // detailTabs on top.
        var editorBody = new Grid();
        Grid.SetRow(editorBody, 1);
        editorBody.Children.Add(EditorSpinner);
        editorBody.Children.Add(EditorPlaceholder);
        editorBody.Children.Add(detailTabs);

        var editorPane = new Grid();
        // Only the editor pane is moved to column 1; listPane has no column set and stays in
        // column 0.
        Grid.SetColumn(editorPane, 1);
        editorPane.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        editorPane.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        editorPane.Children.Add(EditorTitle);
        editorPane.Children.Add(editorBody);

        var root = new Grid();
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(listPane);
        root.Children.Add(editorPane);
        // Assigning Content drops whatever tree the control showed before.
        Content = root;
    }

    private async Task AddCompanyViaDialog()
    {
        if (_current is null) return;
        _deps.Logger.TraceDetail("Product '{Product}': showing '{Dialog}' dialog.", Name, "company pick");

        // Candidate companies = *any* company in
        // the system except those already bound. Block Add when
        // every other company has already been added (or when the company
        // list itself didn't load); otherwise the dialog would just be empty
        // and end with a confusing "No results" prompt.
        if (_companies.Count == 0)
        {
            await NotificationService.ShowCatching(
                Name, "No companies are available to add.");
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog aborted — '{Action}'.",
                Name, "company pick", "no companies available");
            return;
        }

        // Example: loaded companies 1, 2 and 3 with CompanyPrices already holding company 2 gives
        // available = [1, 3].
        var existing = _current.CompanyPrices.Select(p => p.CompanyId).ToHashSet();
        var available = _companies.Where(c => !existing.Contains(c.Id)).ToList();
        if (available.Count == 0)
        {
            await NotificationService.ShowCatching(
                Name, "Every company is already attached to this product.");
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog aborted — '{Action}'.",
                Name, "company pick", "all companies already attached");
            return;
        }

        // Load ignores its argument and returns the list filtered above, so the picker can only
        // show unbound companies; a company with a null name is labelled "Company {id}".
        var selected = await OpenLookupPickerAsync(
            new LookupPickerRequest(
                Category: LookupCategory.Companies,
                Title: "Add company",
                Message: "Pick a company to attach to this product.",
                Primary: "Add",
                Secondary: "Cancel",
                Load: _ => Task.FromResult(available
                    .Select(c => new LookupPickerItem(c.Id,
                        c.Name ?? $"Company {c.Id}"))
                    .ToList())));
        if (selected is null)
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned '{Result}'.",
                Name, "company pick", "null");
            return;
        }

        // A null Id becomes 0, and the check below rejects any id missing from available, so a 0
        // only passes when a company with Id 0 is loaded.
        var companyId = selected.Id ?? 0;
        if (!available.Any(c => c.Id == companyId))
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned an unknown company '{Company}'.",
                Name, "company pick", companyId);
            return;
        }
        // The new row's price plan defaults to the first loaded plan, or 0 when no plans are
        // loaded.
        _current.CompanyPrices.Add(new ProductCompanyPriceDto
        {
            CompanyId = companyId,
            PricePlanId = _pricePlans.Count > 0 ? _pricePlans[0].Id : 0,
        });
        // Mirror the AddLocationViaDialog flow: prime the per-row lazy
        // caches and refresh the scoped collections so the new tab's
        // Locations grid + Min/Max Stock card reflect the just-picked
        // company immediately, even before the user saves.
        var newIndex = _current.CompanyPrices.Count - 1;
        // newIndex is the appended row's position in CompanyPrices; these assignments put fresh
        // empty collections at that index, replacing any entry already stored there.
        ScopedLocationsByCompany[newIndex] = new ObservableCollection<ProductInventoryLocationDto>();
        ScopedMinMaxByCompany[newIndex] = new ObservableCollection<ProductMinMaxStockDto>();
        // Locations and min/max stock are filtered from _current, while the preferred-location,
        // area, geo-zone and commission collections come from the control-level collections.
        RefreshScopedCollection(
            ScopedLocations, _current.Locations, l => l.CompanyId, companyId);
        RefreshScopedCollection(
            ScopedMinMaxStock, _current.MinMaxStock, m => m.CompanyId, companyId);
        // Each ??= creates an empty source when it is still null, so RefreshScopedCollection
        // always gets a non-null source to filter.
        PreferredLocations ??= new ObservableCollection<ProductPreferredLocationDto>();
        RefreshScopedCollection(
            PreferredLocationsForCurrentTab, PreferredLocations,
            p => p.CompanyId, companyId);
        PreferredAreas ??= new ObservableCollection<ProductPreferredAreaDto>();
        RefreshScopedCollection(
            PreferredAreasForCurrentTab, PreferredAreas,
            p => p.CompanyId, companyId);
        PreferredGeoZoneRings ??= new ObservableCollection<ProductPreferredGeoZoneRingDto>();
        RefreshScopedCollection(
            PreferredGeoZoneRingsForCurrentTab, PreferredGeoZoneRings,
            p => p.CompanyId, companyId);
        Commissions ??= new ObservableCollection<ProductCommissionDto>();
        RefreshScopedCollection(
            CommissionsForCurrentTab, Commissions,
            p => p.CompanyId, companyId);
        ResetWorkingState();
        _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog confirmed for company '{Company}'.",
            Name, "company pick", companyId);
        // The save runs only after the row is added and every scoped collection has been refreshed
        // for the new company.
        await SaveAndReloadAsync(companyId);
    }

    private async Task AddPriceViaDialog()
    {
        if (_current is null) return;
        _deps.Logger.TraceDetail("Product '{Product}': showing '{Dialog}' dialog.", Name, "pricing plan pick");
        // Unlike the company flow, every loaded plan is offered with no filtering, and the picker
        // still opens when _pricePlans is empty.
        var selected = await OpenLookupPickerAsync(
            new LookupPickerRequest(
                Category: LookupCategory.PricingPlans,
                Title: "Add pricing plan",
                Message: "Pick a pricing plan to attach to this product.",
                Primary: "Add",
                Secondary: "Cancel",
                Load: _ => Task.FromResult(_pricePlans
                    .Select(p => new LookupPickerItem(p.Id, p.Name))
                    .ToList())));
        if (selected is null)
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned '{Result}'.",
                Name, "pricing plan pick", "null");
            return;
        }

        // A null Id becomes 0 and is used as the plan id without checking it against _pricePlans.
        var planId = selected.Id ?? 0;
        _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog confirmed for pricing plan '{Plan}'.",
            Name, "pricing plan pick", planId);
        // Example: rows for companies 4 and 7 give the new row company 7, the last row's company;
        // with no rows the company is 0.
        _current.CompanyPrices.Add(new ProductCompanyPriceDto
        {
            // Default to the same company the new price's siblings share so
            // the user gets a usable draft they can edit immediately.
            CompanyId = _current.CompanyPrices.Count > 0
                ? _current.CompanyPrices[^1].CompanyId
                : 0,
            PricePlanId = planId,
        });
        ResetWorkingState();
        await SaveAndReloadAsync();
    }

    private async Task AddScheduleViaDialog()
    {
        if (_current is null) return;
        // With no maintenance choices the method returns silently, with no notification and no
        // trace log.
        if (_productPick.Count == 0) return;

        _deps.Logger.TraceDetail("Product '{Product}': showing '{Dialog}' dialog.", Name, "maintenance schedule pick");
        // The items in _productPick are already LookupPickerItem values; Load hands the picker a
        // copy of that list.
        var selected = await OpenLookupPickerAsync(
            new LookupPickerRequest(
                Category: LookupCategory.ProductMaintenance,
                Title: "Add schedule",
                Message: "Pick a maintenance schedule to attach to this product.",
                Primary: "Add",
                Secondary: "Cancel",
                Load: _ => Task.FromResult(_productPick.ToList())));
        if (selected is null)
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned '{Result}'.",
                Name, "maintenance schedule pick", "null");
            return;
        }

        var maintenanceId = selected.Id ?? 0;
        _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog confirmed for maintenance schedule '{Schedule}'.",
            Name, "maintenance schedule pick", maintenanceId);
        // The event type defaults to the first loaded event type, or 0 when none are loaded.
        _current.EquipmentMaintenance.Add(new ProductEquipmentMaintenanceDto
        {
            ProductMaintenanceId = maintenanceId,
            EventTypeId = _eventTypes.Count > 0 ? _eventTypes[0].Id : 0,
        });
        ResetWorkingState();
        await SaveAndReloadAsync();
    }

    private async Task AddAccessoryViaDialog()
    {
        // Unlike the other guards, this one writes a trace entry before returning.
        if (_current is null || _allProducts.Count == 0)
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog aborted — '{Action}'.",
                Name, "accessory pick", "no current product or empty product list");
            return;
        }

        // Build the candidate list: every other product in the company,
        // minus already-linked accessories (so the user can't double-add by
        // mistake).
        var existing = new HashSet<int>(_current.BundleItems.Select(b => b.ProductId));
        // Leaving out the product's own id keeps it from being offered as its own accessory.
        // Example: products 1, 2 and 3, current product 2 and a bundle already holding 3 gives
        // pick = [1].
        var selfId = _current.Id;
        var pick = _allProducts
            .Where(p => p.Id != selfId && !existing.Contains(p.Id))
            .Select(p => new LookupPickerItem(p.Id, p.Name))
            .ToList();

        if (pick.Count == 0)
        {
            await NotificationService.ShowCatching(
                "Accessories",
                "No additional products available to link.");
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog aborted — '{Action}'.",
                Name, "accessory pick", "no candidates remaining");
            return;
        }

        _deps.Logger.TraceDetail("Product '{Product}': showing '{Dialog}' dialog.", Name, "accessory pick");
        var selected = await OpenLookupPickerAsync(
            new LookupPickerRequest(
                Category: LookupCategory.Products,
                Title: "Add accessory",
                Message: "Pick a product to link as an accessory.",
                Primary: "Add",
                Secondary: "Cancel",
                Load: _ => Task.FromResult(pick)));
        if (selected is null)
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned '{Result}'.",
                Name, "accessory pick", "null");
            return;
        }

        // A new accessory always starts with quantity 1, and a null picker Id becomes product 0.
        var item = new ProductBundleItemDto
        {
            ProductId = selected.Id ?? 0,
            Quantity = 1,
        };
        _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog confirmed for product '{Accessory}'.",
            Name, "accessory pick", item.ProductId);
        _current.BundleItems.Add(item);
        ResetWorkingState();
        await SaveAndReloadAsync();
    }

    private async Task AddCommissionViaDialog()
    {
        if (_current is null) return;
        _deps.Logger.TraceDetail("Product '{Product}': showing '{Dialog}' dialog.", Name, "commission pick");
        var selected = await OpenLookupPickerAsync(
            new LookupPickerRequest(
                Category: LookupCategory.Commissions,
                Title: "Add commission",
                Message: "Pick a commission to attach to this product.",
                Primary: "Add",
                Secondary: "Cancel",
                Load: _ => Task.FromResult(_commissionsLookup
                    .Select(c => new LookupPickerItem(c.Id, c.Name))
                    .ToList())));
        if (selected is null)
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned '{Result}'.",
                Name, "commission pick", "null");
            return;
        }

        var commissionId = selected.Id ?? 0;
        _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog confirmed for commission '{Commission}'.",
            Name, "commission pick", commissionId);
        // The commission takes the company of the first CompanyPrices row, whereas the
        // pricing-plan flow copies the last row's. Example: rows for companies 4 and 7 give
        // company 4; with no rows it is 0.
        var commission = new ProductCommissionDto
        {
            CompanyId = _current.CompanyPrices.Count > 0
                ? _current.CompanyPrices[0].CompanyId
                : 0,
            CommissionId = commissionId,
            CommissionCalculationTypeId = _calcTypes.Count > 0 ? _calcTypes[0].Id : 0,
            Value = 0,
        };
        _current.Commissions.Add(commission);
        // Prime the per-row cache + refresh the scoped collection so the new
        // card appears on the active company tab without waiting for the
        // next SaveAndReloadAsync round-trip.
        Commissions ??= new ObservableCollection<ProductCommissionDto>();
        // This refills CommissionsForCurrentTab from _current.Commissions, keeping only the rows
        // that match the commission's company. AddCompanyViaDialog, by contrast, uses Commissions
        // as the source.
        RefreshScopedCollection(
            CommissionsForCurrentTab, _current.Commissions, p => p.CompanyId, commission.CompanyId);
        ResetWorkingState();
        // The save receives the same company id used to filter the tab's commission collection
        // above.
        await SaveAndReloadAsync(commission.CompanyId);
    }

    private async Task AddLocationViaDialog()
    {
        if (_current is null) return;
        // Filter the select-existing list to the *currently active company's*
        // global inventory locations. A Location may belong to any company,
        // but a product can only reference within its own company scope.
        var equipment = _locations.Where(l => l.LocationType == InventoryLocationType.Equipment).ToList();
        // The result is used as a company id; a value of 0 or less skips company filtering and
        // offers every equipment location.
        var activeCompanyId = PickTabForCurrentSection();
        IReadOnlyList<InventoryLocationDto> scoped = equipment;
        if (activeCompanyId > 0)
        {
            var filtered = equipment.Where(l => l.CompanyId == activeCompanyId).ToList();
            // When the active company has no equipment locations, scoped keeps the full equipment
            // list. Example: company 5 with none of its own offers all equipment locations.
            if (filtered.Count > 0) scoped = filtered;
        }

        // Hide already-added locations from the picker so the user can't
        // double-add under the same company.
        var existing = _current.Locations
            .Where(l => l.CompanyId == activeCompanyId)
            .Select(l => l.LocationId)
            .ToHashSet();
        var available = scoped.Where(l => !existing.Contains(l.Id)).ToList();
        if (available.Count == 0)
        {
            await NotificationService.ShowCatching(
                "Locations",
                "Every inventory location for the active company is already attached.");
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog aborted — '{Action}'.",
                Name, "inventory location pick", "all locations already attached");
            return;
        }

        _deps.Logger.TraceDetail("Product '{Product}': showing '{Dialog}' dialog.", Name, "inventory location pick");
        var selected = await OpenLookupPickerAsync(
            new LookupPickerRequest(
                Category: LookupCategory.Products,
                Title: "Add inventory location",
                Message: "Pick a global inventory location to connect to this product.",
                Primary: "Add",
                Secondary: "Cancel",
                Load: _ => Task.FromResult(available
                    .Select(l => new LookupPickerItem(l.Id, l.Name))
                    .ToList())));
        if (selected is null)
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned '{Result}'.",
                Name, "inventory location pick", "null");
            return;
        }

        // A null Id becomes 0, and the check below rejects any id that was not offered, so the
        // picker cannot add a location outside available.
        var locationId = selected.Id ?? 0;
        if (!available.Any(l => l.Id == locationId))
        {
            _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog returned an unknown location '{Location}'.",
                Name, "inventory location pick", locationId);
            return;
        }
        _deps.Logger.TraceDetail("Product '{Product}': '{Dialog}' dialog confirmed for location '{Location}' under company '{Company}'.",
            Name, "inventory location pick", locationId, activeCompanyId);
        // The new row is stored under the active company id even when that id is 0, and its
        // variance starts at 0.
        _current.Locations.Add(new ProductInventoryLocationDto
        {
            CompanyId = activeCompanyId,
            LocationId = locationId,
            Variance = 0,
        });
        // Prime the per-row lazy caches and repopulate the scoped collections
        // so the new card appears on the active tab without requiring a full
        // tree rebuild.
        var newIndex = _current.Locations.Count - 1;
        // Only the locations cache is primed here, unlike the company flow, which also primes the
        // min/max stock cache and refreshes the preferred and commission collections.
        ScopedLocationsByCompany[newIndex] = new ObservableCollection<ProductInventoryLocationDto>();
        RefreshScopedCollection(
            ScopedLocations, _current.Locations, l => l.CompanyId, activeCompanyId);
        ResetWorkingState();
        await SaveAndReloadAsync(activeCompanyId);
    }

}
