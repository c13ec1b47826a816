/*
 * Editing half of a product maintenance editor. It tracks unsaved changes by rebuilding a text
 * signature of every editable value and comparing it with _baselineSignature. It keeps two company
 * combos in step and moves per-company fields between the controls and the selected company DTO.
 * Child lists (prices, maintenance schedules, bundle items, commission rates) are edited through
 * modal dialogs that write into their DTO only on OK; each list refresh then calls MarkDirty. Save
 * sends _current to the tenant product client and repopulates the editor from the returned object,
 * while Cancel either discards a new product or reloads the stored one.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage.Pickers;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Shared;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.Regions;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl : UserControl
{
    /// <summary>
    /// Recomputes both action-bar flags from scratch on every call, so callers never need to undo
    /// an earlier result. It does nothing while _loading is set, so filling the controls from code
    /// does not show a false change. A product whose Id is 0 counts as dirty whenever this runs;
    /// any other product is dirty only when the current signature differs from _baselineSignature.
    /// CanSave depends on the name text alone: "  " gives false, "A" gives true.
    /// </summary>
    private void MarkDirty()
    {
        if (_loading)
        {
            return;
        }

        ActionBar.IsDirty = _current is { Id: 0 } || CurrentSignature() != _baselineSignature;
        ActionBar.CanSave = !string.IsNullOrWhiteSpace(NameBox.Text);
    }

    /// <summary>
    /// Returns an empty string when no product is loaded. Otherwise it joins every value the editor
    /// can change, with '|' between fields. Scalar fields come from the live controls, and child
    /// lists come from the DTO collections that the dialogs change in place. Values are normalised
    /// so equal states give equal strings: whitespace text becomes empty, decimals use the
    /// invariant culture, and empty NumberBoxes (NaN) become 0. Lists are joined in their current
    /// order, so reordering items alone also changes the result.
    /// </summary>
    private string CurrentSignature()
    {
        if (_current == null)
        {
            return string.Empty;
        }

        var sb = new StringBuilder();
        // When a combo has no selection, the id stored on _current is used instead, so an empty
        // combo does not look like an edit. Tag checks count only when checked and tagged with an
        // int. They are sorted, so checked tags 7 and 3 give "3,7" whichever box comes first.
        sb.Append(Norm(NameBox.Text)).Append('|')
            .Append(Norm(SkuBox.Text)).Append('|')
            .Append(Fmt(Dec(SrpBox.Value))).Append('|')
            .Append((TypeCombo.SelectedItem as ProductTypeDto)?.Id ?? _current.ProductTypeId).Append('|')
            .Append((CategoryCombo.SelectedItem as ProductCategoryDto)?.Id ?? _current.ProductCategoryId).Append('|')
            .Append((StatusCombo.SelectedItem as ProductStatusDto)?.Id ?? _current.ProductStatusId).Append('|')
            .Append(Norm(DescriptionBox.Text)).Append('|')
            .Append(Norm(NoteBox.Text)).Append('|')
            .Append(Norm(SerialPrefixBox.Text)).Append('|')
            .Append(Norm(SerialMaskBox.Text)).Append('|')
            .Append(VendorControlledCheck.IsChecked ?? false).Append('|')
            .Append(string.Join(",", _tagChecks
                .Where(c => (c.IsChecked ?? false) && c.Tag is int)
                .Select(c => (int)c.Tag!).OrderBy(x => x))).Append('|');

        // Battery
        sb.Append(BatteryToggle.IsOn).Append('|')
            .Append(Norm(BatterySymbolBox.Text)).Append('|')
            .Append(BatteryPlanToggle.IsOn).Append('|')
            .Append((BatteryProductCombo.SelectedItem as NamedLookupDto)?.Id ?? 0).Append('|')
            .Append((RenewWithCombo.SelectedItem as NamedLookupDto)?.Id ?? 0).Append('|')
            .Append(Int(ShipmentsBox.Value)).Append('|')
            .Append(Int(FrequencyBox.Value)).Append('|')
            .Append(string.Join(",", _current.MaintenanceSchedules
                .Select(s => $"{s.ProductMaintenanceId}/{s.Schedule}/{s.EventTypeId}/{s.Duration}"))).Append('|');

        // Bundle
        sb.Append(BundleToggle.IsOn).Append('|')
            .Append(ExpandedByDefaultCheck.IsChecked ?? false).Append('|')
            .Append(string.Join(",", (_current.Bundle?.Items ?? new List<ProductBundleItemDto>())
                .Select(i => $"{i.ProductId}/{i.Sort}/{Fmt(i.Quantity)}/{Fmt(i.Price)}/{Fmt(i.Cost)}/{Fmt(i.Discount)}/{i.IsTaxable}/{i.Show}"))).Append('|');

        // Commission rates
        sb.Append(string.Join(",", _current.Commissions
            .Select(c => $"{c.CommissionId}/{c.CommissionCalculationTypeId}/{Fmt(c.Multiplier ?? 0)}"))).Append('|');

        // Per-company settings
        foreach (var company in _current.Companies)
        {
            // Each company adds one '|'-terminated segment in the order of _current.Companies, so
            // adding or removing a company changes the signature.
            AppendCompany(sb, company);
        }

        return sb.ToString();
    }

    /// <summary>
    /// The company shown in the editor is matched by reference, not by id. For that company the
    /// values are read from the controls, because edits there are copied into the DTO only by
    /// CollectCompanyFields. Every other company uses its DTO values. Fields within the segment are
    /// separated by '/', price entries by ',', and the parts of one price by '~'. For example, plan
    /// 2 with minimum 1 and price 9.5 gives "2~1~9.5".
    /// </summary>
    private void AppendCompany(StringBuilder sb, ProductCompanySettingsDto company)
    {
        var isSelected = ReferenceEquals(company, _selectedCompany);
        var cost = isSelected ? Dec(CostBox.Value) : company.Cost;
        var locationId = isSelected
            ? (LocationCombo.SelectedItem as InventoryLocationDto)?.Id ?? company.DefaultInventoryLocationId
            : company.DefaultInventoryLocationId;
        var optimal = isSelected ? Int(OptimalQtyBox.Value) : company.OptimalQuantity;
        var reorder = isSelected ? Int(ReorderLevelBox.Value) : company.ReorderLevel;
        var taxable = isSelected ? TaxableCheck.IsChecked ?? false : company.IsTaxable;
        var sendAcct = isSelected ? SendToAccountingCheck.IsChecked ?? false : company.SendToAccounting;
        var partNumber = isSelected ? PartNumberBox.Text : company.PartNumber;
        var invAcct = isSelected ? InventoryAccountBox.Text : company.InventoryAccount;
        var salesAcct = isSelected ? SalesAccountBox.Text : company.SalesAccount;
        var expAcct = isSelected ? ExpenseAccountBox.Text : company.ExpenseAccount;
        var costAcct = isSelected ? CostAccountBox.Text : company.CostAccount;

        sb.Append(company.CompanyId).Append('/')
            .Append(Fmt(cost)).Append('/')
            .Append(locationId).Append('/')
            .Append(optimal).Append('/')
            .Append(reorder).Append('/')
            .Append(taxable).Append('/')
            .Append(sendAcct).Append('/')
            .Append(Norm(partNumber)).Append('/')
            .Append(Norm(invAcct)).Append('/')
            .Append(Norm(salesAcct)).Append('/')
            .Append(Norm(expAcct)).Append('/')
            .Append(Norm(costAcct)).Append('/')
            .Append(string.Join(",", company.Prices
                .Select(p => $"{p.PricePlanId}~{Fmt(p.MinimumQuantity)}~{Fmt(p.Price)}"))).Append('|');
    }

    /// <summary>
    /// Maps null, empty and whitespace-only text to an empty string so that all of them compare
    /// equal. Other text is not trimmed, so " a" and "a" still differ.
    /// </summary>
    private static string Norm(string? s) => string.IsNullOrWhiteSpace(s) ? string.Empty : s;

    /// <summary>
    /// Uses the invariant culture so the signature does not depend on the user's locale: 1.5m
    /// always prints as "1.5", never "1,5". A decimal keeps its scale, so 1.50m prints as "1.50".
    /// </summary>
    private static string Fmt(decimal d) => d.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// A NumberBox reports NaN when it is empty; that case maps to 0 so that an empty box and a 0
    /// compare equal.
    /// </summary>
    private static decimal Dec(double v) => double.IsNaN(v) ? 0m : (decimal)v;

    /// <summary>
    /// NaN maps to 0. Any other value is cast, which truncates toward zero: 4.9 gives 4 and -2.7
    /// gives -2.
    /// </summary>
    private static int Int(double v) => double.IsNaN(v) ? 0 : (int)v;

    // ---- Per-company pricing & inventory ------------------------------

    private void RefreshCompanyCombos(bool selectFirst)
    {
        // Does nothing without a product. The company fields are filled from whatever
        // _selectedCompany holds once the combos are rebound.
        if (_current == null)
        {
            return;
        }

        // Setting ItemsSource and SelectedItem below raises SelectionChanged. This flag makes
        // CompanyCombo_SelectionChanged ignore those events instead of collecting fields and
        // switching companies part way through the rebind.
        _syncingCompanyCombos = true;
        try
        {
            // Clearing ItemsSource first makes each combo rebuild its items even though the same
            // Companies collection is assigned again, so newly added companies appear.
            PricingCompanyCombo.ItemsSource = null;
            InventoryCompanyCombo.ItemsSource = null;
            PricingCompanyCombo.ItemsSource = _current.Companies;
            InventoryCompanyCombo.ItemsSource = _current.Companies;
            // With selectFirst the first company is chosen, or null when the list is empty.
            // Otherwise the current selection is kept.
            _selectedCompany = selectFirst
                ? _current.Companies.FirstOrDefault()
                : _selectedCompany;
            PricingCompanyCombo.SelectedItem = _selectedCompany;
            InventoryCompanyCombo.SelectedItem = _selectedCompany;
        }
        finally
        {
            _syncingCompanyCombos = false;
        }

        // Runs after the guard is cleared. It overwrites every company control from the DTO, so
        // any pending edits must already have been collected.
        PopulateCompanyFields();
    }

    /// <summary>
    /// Reads the choice from whichever combo raised the event. It ignores events raised while the
    /// combos are being synchronised, an empty selection, and a reselection of the company already
    /// shown.
    /// </summary>
    private void CompanyCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_syncingCompanyCombos)
        {
            return;
        }

        var chosen = ((ComboBox)sender).SelectedItem as ProductCompanySettingsDto;
        if (chosen == null || ReferenceEquals(chosen, _selectedCompany))
        {
            return;
        }

        // Persist the editor fields into the current selection, then switch.
        CollectCompanyFields();
        // The other combo is set to the same company under the guard, so both combos always show
        // one selection and the change is handled only once.
        _selectedCompany = chosen;
        _syncingCompanyCombos = true;
        try
        {
            PricingCompanyCombo.SelectedItem = chosen;
            InventoryCompanyCombo.SelectedItem = chosen;
        }
        finally
        {
            _syncingCompanyCombos = false;
        }

        // _loading suppresses MarkDirty while the fields are refilled; one MarkDirty call after
        // the try/finally then evaluates the finished state.
        _loading = true;
        try
        {
            PopulateCompanyFields();
        }
        finally
        {
            _loading = false;
        }

        MarkDirty();
    }

    /// <summary>
    /// Enables the company controls only when a company is selected; with none, they are disabled
    /// and show 0, unchecked or empty.
    /// </summary>
    private void PopulateCompanyFields()
    {
        var c = _selectedCompany;
        var has = c != null;
        CostBox.IsEnabled = has;
        LocationCombo.IsEnabled = has;
        OptimalQtyBox.IsEnabled = has;
        ReorderLevelBox.IsEnabled = has;
        TaxableCheck.IsEnabled = has;
        SendToAccountingCheck.IsEnabled = has;
        PartNumberBox.IsEnabled = has;
        InventoryAccountBox.IsEnabled = has;
        SalesAccountBox.IsEnabled = has;
        ExpenseAccountBox.IsEnabled = has;
        CostAccountBox.IsEnabled = has;

        CostBox.Value = (double)(c?.Cost ?? 0m);
        // If the stored location id is not in _locations, or there is no company, the combo ends
        // up with no selection.
        LocationCombo.SelectedItem = _locations.FirstOrDefault(l =>
            l.Id == c?.DefaultInventoryLocationId);
        OptimalQtyBox.Value = c?.OptimalQuantity ?? 0;
        ReorderLevelBox.Value = c?.ReorderLevel ?? 0;
        TaxableCheck.IsChecked = c?.IsTaxable ?? false;
        SendToAccountingCheck.IsChecked = c?.SendToAccounting ?? false;
        PartNumberBox.Text = c?.PartNumber ?? string.Empty;
        InventoryAccountBox.Text = c?.InventoryAccount ?? string.Empty;
        SalesAccountBox.Text = c?.SalesAccount ?? string.Empty;
        ExpenseAccountBox.Text = c?.ExpenseAccount ?? string.Empty;
        CostAccountBox.Text = c?.CostAccount ?? string.Empty;

        // Rebinding the prices list shows the selected company's prices, or nothing when there is
        // none.
        PricesList.ItemsSource = null;
        PricesList.ItemsSource = c?.Prices;
    }

    /// <summary>
    /// Copies the company controls back into the selected company DTO and does nothing when no
    /// company is selected. It must run before the selection changes or the controls are refilled.
    /// </summary>
    private void CollectCompanyFields()
    {
        var c = _selectedCompany;
        if (c == null)
        {
            return;
        }

        c.Cost = double.IsNaN(CostBox.Value) ? 0m : (decimal)CostBox.Value;
        // An empty location combo keeps the DTO's previous location id instead of clearing it.
        c.DefaultInventoryLocationId = (LocationCombo.SelectedItem as InventoryLocationDto)?.Id
                                       ?? c.DefaultInventoryLocationId;
        // Empty boxes store 0, and fractional values are truncated toward zero, for example 12.8
        // becomes 12.
        c.OptimalQuantity = double.IsNaN(OptimalQtyBox.Value) ? 0 : (int)OptimalQtyBox.Value;
        c.ReorderLevel = double.IsNaN(ReorderLevelBox.Value) ? 0 : (int)ReorderLevelBox.Value;
        c.IsTaxable = TaxableCheck.IsChecked ?? false;
        c.SendToAccounting = SendToAccountingCheck.IsChecked ?? false;
        c.PartNumber = NullIfEmpty(PartNumberBox.Text);
        c.InventoryAccount = NullIfEmpty(InventoryAccountBox.Text);
        c.SalesAccount = NullIfEmpty(SalesAccountBox.Text);
        c.ExpenseAccount = NullIfEmpty(ExpenseAccountBox.Text);
        c.CostAccount = NullIfEmpty(CostAccountBox.Text);
    }

    /// <summary>
    /// Offers only the user's companies whose Id is not already a CompanyId on this product. When
    /// none are left, it shows a message instead of an empty dialog.
    /// </summary>
    private async void AddCompany_Click(object sender, RoutedEventArgs e)
    {
        if (_current == null)
        {
            return;
        }

        var existing = _current.Companies.Select(c => c.CompanyId).ToHashSet();
        var picker = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemTemplate = (DataTemplate)Resources["CompanyPickTemplate"],
            ItemsSource = _currentUserCompanies
                .Where(ci => !existing.Contains(ci.Id)).ToList()
        };
        if (picker.ItemsSource is IList<CompanyDto> c && c.Count == 0)
        {
            await ShowMessageAsync("No companies available",
                "All of your companies are already configured for this product.");
            return;
        }

        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(new TextBlock { Text = "Select a company to configure:" });
        panel.Children.Add(picker);
        // The first offered company is preselected, so pressing OK without choosing still adds a
        // company.
        picker.SelectedIndex = 0;

        var ok = await ShowDialogAsync("Add Company", panel);
        if (!ok || picker.SelectedItem is not CompanyDto picked)
        {
            return;
        }

        // The new settings row starts with only product, company and name set. For an unsaved
        // product, ProductId is 0 here.
        _current.Companies.Add(new ProductCompanySettingsDto
        {
            ProductId = _current.Id,
            CompanyId = picked.Id,
            CompanyName = picked.Name
        });
        // When no company was selected, the refresh selects the first company in the list;
        // otherwise the current selection stays. Collecting first keeps the current edits, because
        // RefreshCompanyCombos refills the controls from the DTO.
        var wasEmpty = _selectedCompany == null;
        CollectCompanyFields();
        RefreshCompanyCombos(selectFirst: wasEmpty);
        MarkDirty();
    }

    /// <summary>
    /// A price can be added only to a selected company. The new price starts on the first price
    /// plan, or plan id 0 when there are none, and is added to the list only if the dialog returns
    /// true.
    /// </summary>
    private async void AddPrice_Click(object sender, RoutedEventArgs e)
    {
        if (_selectedCompany == null)
        {
            await ShowMessageAsync("No company selected", "Add or select a company before adding prices.");
            return;
        }

        var price = new ProductCompanyPriceDto
        {
            PricePlanId = _pricePlans.FirstOrDefault()?.Id ?? 0
        };
        var ok = await ShowPriceDialogAsync("Add Price", price, isNew: true);
        if (ok)
        {
            _selectedCompany.Prices.Add(price);
            RefreshPricesList();
        }
    }

    /// <summary>
    /// The price comes from the Tag of the element that raised the event. The dialog writes into
    /// this same object only on OK, so Cancel leaves it untouched.
    /// </summary>
    private async void EditPrice_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductCompanyPriceDto price)
        {
            return;
        }

        var ok = await ShowPriceDialogAsync("Edit Price", price, isNew: false);
        if (ok)
        {
            RefreshPricesList();
        }
    }

    /// <summary>
    /// Removes the tagged price from the selected company's list at once, without asking for
    /// confirmation.
    /// </summary>
    private void DeletePrice_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductCompanyPriceDto price || _selectedCompany == null)
        {
            return;
        }

        _selectedCompany.Prices.Remove(price);
        RefreshPricesList();
    }

    /// <summary>
    /// Builds the price dialog from the DTO's current values. It writes the values back only when
    /// the dialog returns true, and returns that result.
    /// </summary>
    private async Task<bool> ShowPriceDialogAsync(string title, ProductCompanyPriceDto price, bool isNew)
    {
        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(new TextBlock { Text = "Price plan" });
        var plan = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemTemplate = (DataTemplate)Resources["LookupTemplate"],
            ItemsSource = _pricePlans,
            SelectedItem = _pricePlans.FirstOrDefault(p => p.Id == price.PricePlanId)
        };
        panel.Children.Add(plan);

        panel.Children.Add(new TextBlock { Text = "Minimum quantity" });
        var minQty = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = (double)price.MinimumQuantity
        };
        panel.Children.Add(minQty);

        panel.Children.Add(new TextBlock { Text = "Price" });
        var priceBox = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = (double)price.Price
        };
        panel.Children.Add(priceBox);

        var ok = await ShowDialogAsync(title, panel);
        if (!ok)
        {
            return false;
        }

        // With no plan selected, the previous plan id stays. An empty quantity or price box stores
        // 0.
        price.PricePlanId = (plan.SelectedItem as NamedLookupDto)?.Id ?? price.PricePlanId;
        price.MinimumQuantity = double.IsNaN(minQty.Value) ? 0 : (decimal)minQty.Value;
        price.Price = double.IsNaN(priceBox.Value) ? 0 : (decimal)priceBox.Value;
        return true;
    }

    /// <summary>
    /// Rebinds so that in-place edits to the price objects appear, then calls MarkDirty because
    /// prices are part of the company signature.
    /// </summary>
    private void RefreshPricesList()
    {
        PricesList.ItemsSource = null;
        PricesList.ItemsSource = _selectedCompany?.Prices;
        MarkDirty();
    }

    // ---- Services tab ---------------------------------------------------

    private void BatteryToggle_Toggled(object sender, RoutedEventArgs e)
    {
        // Shows the symbol box only while the toggle is on. The toggle state is part of the
        // signature, so MarkDirty follows.
        BatterySymbolBox.Visibility = BatteryToggle.IsOn
            ? Visibility.Visible : Visibility.Collapsed;
        MarkDirty();
    }

    private void BatteryPlanToggle_Toggled(object sender, RoutedEventArgs e)
    {
        // Shows the plan panel only while the plan toggle is on and updates the dirty state.
        BatteryPlanPanel.Visibility = BatteryPlanToggle.IsOn
            ? Visibility.Visible : Visibility.Collapsed;
        MarkDirty();
    }

    /// <summary>
    /// A new schedule starts on the first event type, or id 0 when there are none, and is added
    /// only if the dialog returns true.
    /// </summary>
    private async void AddSchedule_Click(object sender, RoutedEventArgs e)
    {
        if (_current == null)
        {
            return;
        }

        var schedule = new ProductEquipmentMaintenanceDto
        {
            EventTypeId = _eventTypes.FirstOrDefault()?.Id ?? 0
        };
        var ok = await ShowScheduleDialogAsync("Add Maintenance Schedule", schedule, isNew: true);
        if (ok)
        {
            _current.MaintenanceSchedules.Add(schedule);
            RefreshSchedulesList();
        }
    }

    /// <summary>
    /// Edits the schedule carried by the sender's Tag in place; the list is refreshed only when the
    /// dialog returns true.
    /// </summary>
    private async void EditSchedule_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductEquipmentMaintenanceDto schedule)
        {
            return;
        }

        var ok = await ShowScheduleDialogAsync("Edit Maintenance Schedule", schedule, isNew: false);
        if (ok)
        {
            RefreshSchedulesList();
        }
    }

    /// <summary>
    /// Removes the tagged schedule from the product without asking for confirmation.
    /// </summary>
    private void DeleteSchedule_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductEquipmentMaintenanceDto schedule || _current == null)
        {
            return;
        }

        _current.MaintenanceSchedules.Remove(schedule);
        RefreshSchedulesList();
    }

    /// <summary>
    /// Interval and duration are whole numbers. Empty boxes store 0, and fractions are truncated,
    /// so 7.9 days becomes 7. With no job type selected, the previous EventTypeId stays.
    /// </summary>
    private async Task<bool> ShowScheduleDialogAsync(string title,
        ProductEquipmentMaintenanceDto schedule, bool isNew)
    {
        var panel = new StackPanel { Spacing = 8 };

        panel.Children.Add(new TextBlock { Text = "Interval (days or jobs)" });
        var intervalBox = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = schedule.Schedule
        };
        panel.Children.Add(intervalBox);

        panel.Children.Add(new TextBlock { Text = "Job type" });
        var eventBox = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemTemplate = (DataTemplate)Resources["LookupTemplate"],
            ItemsSource = _eventTypes,
            SelectedItem = _eventTypes.FirstOrDefault(t => t.Id == schedule.EventTypeId)
        };
        panel.Children.Add(eventBox);

        panel.Children.Add(new TextBlock { Text = "Duration (minutes)" });
        var durationBox = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = schedule.Duration
        };
        panel.Children.Add(durationBox);

        var ok = await ShowDialogAsync(title, panel);
        if (!ok)
        {
            return false;
        }

        schedule.Schedule = double.IsNaN(intervalBox.Value) ? 0 : (int)intervalBox.Value;
        schedule.EventTypeId = (eventBox.SelectedItem as EventTypeDto)?.Id ?? schedule.EventTypeId;
        schedule.Duration = double.IsNaN(durationBox.Value) ? 0 : (int)durationBox.Value;
        return true;
    }

    /// <summary>
    /// Schedules are part of the signature, so rebinding is followed by MarkDirty.
    /// </summary>
    private void RefreshSchedulesList()
    {
        SchedulesList.ItemsSource = null;
        SchedulesList.ItemsSource = _current?.MaintenanceSchedules;
        MarkDirty();
    }

    // ---- Bundle ---------------------------------------------------------

    private void BundleToggle_Toggled(object sender, RoutedEventArgs e)
    {
        // Turning the toggle on creates bundle settings only when none exist. Turning it off does
        // not clear _current.Bundle, so its items stay on the DTO and in the signature.
        if (_current != null && BundleToggle.IsOn)
        {
            _current.Bundle ??= new ProductBundleSettingsDto();
        }

        // The list refresh calls MarkDirty, because the toggle state is part of the signature.
        SetBundleSectionVisibility(BundleToggle.IsOn);
        RefreshBundleItemsList();
    }

    /// <summary>
    /// Hides or shows the whole bundle section together, so the three parts always share one
    /// visibility.
    /// </summary>
    private void SetBundleSectionVisibility(bool visible)
    {
        var v = visible ? Visibility.Visible : Visibility.Collapsed;
        ExpandedByDefaultCheck.Visibility = v;
        BundleItemsHeader.Visibility = v;
        BundleItemsList.Visibility = v;
    }

    /// <summary>
    /// Items can be added only once bundle settings exist, which BundleToggle_Toggled creates when
    /// the toggle is switched on.
    /// </summary>
    private async void AddBundleItem_Click(object sender, RoutedEventArgs e)
    {
        if (_current?.Bundle == null)
        {
            return;
        }

        // The new item starts with quantity 1 and is shown. Its Sort is one past the current
        // highest: sorts 1, 2 and 5 give 6, and an empty list gives 1.
        var item = new ProductBundleItemDto
        {
            Quantity = 1,
            Show = true,
            Sort = (_current.Bundle.Items.Count > 0
                ? _current.Bundle.Items.Max(i => i.Sort)
                : 0) + 1
        };
        var ok = await ShowBundleItemDialogAsync("Add Bundle Item", item, isNew: true);
        if (ok)
        {
            _current.Bundle.Items.Add(item);
            RefreshBundleItemsList();
        }
    }

    /// <summary>
    /// Edits the tagged bundle item in place and refreshes the list only when the dialog returns
    /// true.
    /// </summary>
    private async void EditBundleItem_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductBundleItemDto item)
        {
            return;
        }

        var ok = await ShowBundleItemDialogAsync("Edit Bundle Item", item, isNew: false);
        if (ok)
        {
            RefreshBundleItemsList();
        }
    }

    /// <summary>
    /// Removes the tagged item; it needs both a product and existing bundle settings.
    /// </summary>
    private void DeleteBundleItem_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductBundleItemDto item || _current?.Bundle == null)
        {
            return;
        }

        _current.Bundle.Items.Remove(item);
        RefreshBundleItemsList();
    }

    /// <summary>
    /// Builds the bundle item dialog from the item's values and writes them back only on OK. The
    /// return value tells the caller whether to add or refresh.
    /// </summary>
    private async Task<bool> ShowBundleItemDialogAsync(string title, ProductBundleItemDto item, bool isNew)
    {
        var panel = new StackPanel { Spacing = 8 };

        panel.Children.Add(new TextBlock { Text = "Product" });
        var prodCombo = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemTemplate = (DataTemplate)Resources["LookupTemplate"],
            ItemsSource = _bundleProducts,
            SelectedItem = _bundleProducts.FirstOrDefault(p => p.Id == item.ProductId)
        };
        panel.Children.Add(prodCombo);

        panel.Children.Add(new TextBlock { Text = "Quantity" });
        var qty = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = (double)item.Quantity
        };
        panel.Children.Add(qty);

        panel.Children.Add(new TextBlock { Text = "Price" });
        var price = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = (double)item.Price
        };
        panel.Children.Add(price);

        panel.Children.Add(new TextBlock { Text = "Cost" });
        var cost = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = (double)item.Cost
        };
        panel.Children.Add(cost);

        panel.Children.Add(new TextBlock { Text = "Discount" });
        var discount = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = (double)item.Discount
        };
        panel.Children.Add(discount);

        var taxable = new CheckBox { Content = "Is taxable", IsChecked = item.IsTaxable };
        panel.Children.Add(taxable);

        var visible = new CheckBox { Content = "Show on quotes/invoices", IsChecked = item.Show };
        panel.Children.Add(visible);

        var ok = await ShowDialogAsync(title, panel);
        if (!ok)
        {
            return false;
        }

        // With no product selected, the previous ProductId stays, which is 0 for a new item. Empty
        // numeric boxes store 0.
        item.ProductId = (prodCombo.SelectedItem as ProductDto)?.Id ?? item.ProductId;
        item.Quantity = double.IsNaN(qty.Value) ? 0 : (decimal)qty.Value;
        item.Price = double.IsNaN(price.Value) ? 0 : (decimal)price.Value;
        item.Cost = double.IsNaN(cost.Value) ? 0 : (decimal)cost.Value;
        item.Discount = double.IsNaN(discount.Value) ? 0 : (decimal)discount.Value;
        item.IsTaxable = taxable.IsChecked ?? false;
        item.Show = visible.IsChecked ?? false;
        return true;
    }

    /// <summary>
    /// Rebinds to the bundle items, or to nothing when there is no bundle, and updates the dirty
    /// state.
    /// </summary>
    private void RefreshBundleItemsList()
    {
        BundleItemsList.ItemsSource = null;
        BundleItemsList.ItemsSource = _current?.Bundle?.Items;
        MarkDirty();
    }

    // ---- Commission rates -----------------------------------------------

    private async void AddCommission_Click(object sender, RoutedEventArgs e)
    {
        if (_current == null)
        {
            return;
        }

        var commission = new ProductCommissionDto
        {
            CommissionId = _commissionsLookup.FirstOrDefault()?.Id ?? 0,
            CommissionCalculationTypeId = _calcTypes.FirstOrDefault()?.Id ?? 0
        };
        var ok = await ShowCommissionDialogAsync("Add Commission Rate", commission, isNew: true);
        if (ok)
        {
            _current.Commissions.Add(commission);
            RefreshCommissionsList();
        }
    }

    /// <summary>
    /// Edits the tagged commission rate in place and refreshes only when the dialog returns true.
    /// </summary>
    private async void EditCommission_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductCommissionDto commission)
        {
            return;
        }

        var ok = await ShowCommissionDialogAsync("Edit Commission Rate", commission, isNew: false);
        if (ok)
        {
            RefreshCommissionsList();
        }
    }

    /// <summary>
    /// Removes the tagged commission rate from the product without asking for confirmation.
    /// </summary>
    private void DeleteCommission_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ProductCommissionDto commission || _current == null)
        {
            return;
        }

        _current.Commissions.Remove(commission);
        RefreshCommissionsList();
    }

    /// <summary>
    /// Builds the commission dialog. An empty combo keeps the DTO's previous ids.
    /// </summary>
    private async Task<bool> ShowCommissionDialogAsync(string title, ProductCommissionDto commission, bool isNew)
    {
        var panel = new StackPanel { Spacing = 8 };

        panel.Children.Add(new TextBlock { Text = "Commission type" });
        var typeBox = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemTemplate = (DataTemplate)Resources["LookupTemplate"],
            ItemsSource = _commissionsLookup,
            SelectedItem = _commissionsLookup.FirstOrDefault(c => c.Id == commission.CommissionId)
        };
        panel.Children.Add(typeBox);

        panel.Children.Add(new TextBlock { Text = "Calculation type" });
        var calcBox = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemTemplate = (DataTemplate)Resources["LookupTemplate"],
            ItemsSource = _calcTypes,
            SelectedItem = _calcTypes.FirstOrDefault(c => c.Id == commission.CommissionCalculationTypeId)
        };
        panel.Children.Add(calcBox);

        panel.Children.Add(new TextBlock { Text = "Multiplier (percent for Percentage type)" });
        var multBox = new NumberBox
        {
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Value = (double)(commission.Multiplier ?? 0)
        };
        panel.Children.Add(multBox);

        var ok = await ShowDialogAsync(title, panel);
        if (!ok)
        {
            return false;
        }

        commission.CommissionId = (typeBox.SelectedItem as NamedLookupDto)?.Id ?? commission.CommissionId;
        commission.CommissionCalculationTypeId = (calcBox.SelectedItem as NamedLookupDto)?.Id
                                                 ?? commission.CommissionCalculationTypeId;
        // Unlike the other dialogs, an empty multiplier box stores null, not 0. The signature
        // prints null as 0, so null and 0 still compare equal there.
        commission.Multiplier = double.IsNaN(multBox.Value) ? null : (decimal)multBox.Value;
        return true;
    }

    /// <summary>
    /// Commission rates are part of the signature, so rebinding is followed by MarkDirty.
    /// </summary>
    private void RefreshCommissionsList()
    {
        CommissionsList.ItemsSource = null;
        CommissionsList.ItemsSource = _current?.Commissions;
        MarkDirty();
    }

    // ---- Save / Cancel ------------------------------------------------

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_current == null || _client == null)
        {
            return;
        }

        CollectProductFields();
        if (string.IsNullOrWhiteSpace(_current.Name))
        {
            await ShowMessageAsync("Name required", "Enter a product name before saving.");
            return;
        }

        SetEditorBusy(true);
        try
        {
            // The returned DTO replaces _current, so server-set values such as a new Id are picked
            // up. The editor is then refilled from it and the search rerun.
            _current = await _client.GaltaroTenant.Product.UpsertProductForMaintenanceAsync(_current);
            PopulateEditor();
            await RunSearchAsync();
        }
        catch (Exception ex)
        {
            // On failure the message is shown and _current remains the local object, with the
            // collected edits kept. The finally block always clears the busy state.
            await ShowMessageAsync("Save failed", ex.Message);
        }
        finally
        {
            SetEditorBusy(false);
        }
    }

    /// <summary>
    /// Cancel does nothing without a product. An unsaved product (Id 0) is dropped and the editor
    /// is hidden; a stored product is reloaded by Id, which discards local edits.
    /// </summary>
    private async void OnCancelRequested(object? sender, EventArgs e)
    {
        if (_current == null)
        {
            return;
        }

        if (_current.Id == 0)
        {
            _current = null;
            _selectedCompany = null;
            EditorTabs.Visibility = Visibility.Collapsed;
            EditorPlaceholder.Visibility = Visibility.Visible;
            EditorTitle.Text = "Select a product";
            ActionBar.Visibility = Visibility.Collapsed;
            return;
        }

        await LoadProductAsync(_current.Id);
    }
}
