/*
 * Maintains products in an editable list-and-form view. After the first Loaded event resolves the
 * client and cache, the control loads lookups and runs a search. Picking a result fetches the full
 * product into _current, and New product builds a fresh one. PopulateEditor copies _current into
 * the form and records a baseline signature. CollectProductFields copies the form back into the
 * same instance, general fields first, then company settings and the advanced tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Presentation.Maintenance.Lookups;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

/// <summary>
/// Products maintenance (Inventory > Maintenance > Products): a searchable product list with
/// a full editor — general product fields, the company settings, and the
/// battery, battery plan, bundle, and commissions sections.
/// </summary>
public sealed partial class ProductsControl : UserControl
{
  private IGaltaroClient? _client;
  private ICacheService? _cache;

  /// <summary>
  /// The product being edited; an Id of 0 marks one that has not been saved yet.
  /// </summary>
  private ProductMaintenanceDto? _current;
  private ProductCompanySettingsDto? _selectedCompany;
  private bool _syncingCompanyCombos;
  private bool _initialized;
  private bool _loading;

  private IReadOnlyList<ProductTypeDto> _types = Array.Empty<ProductTypeDto>();
  private IReadOnlyList<ProductCategoryDto> _categories = Array.Empty<ProductCategoryDto>();
  private IReadOnlyList<ProductStatusDto> _statuses = Array.Empty<ProductStatusDto>();
  private IReadOnlyList<ProductTagDto> _tags = Array.Empty<ProductTagDto>();
  private IReadOnlyList<InventoryLocationDto> _locations = Array.Empty<InventoryLocationDto>();
  private List<NamedLookupDto> _pricePlans = new();
  private IReadOnlyList<EventTypeDto> _eventTypes = Array.Empty<EventTypeDto>();
  private List<NamedLookupDto> _batteryProducts = new();
  private List<NamedLookupDto> _batteryPlanProducts = new();
  private List<Galtaro.Data.Dto.Orders.CommissionDto> _commissionsLookup = new();
  private List<NamedLookupDto> _calcTypes = new();
  private List<LookupPickerItem> _productPick = new();
  /// <summary>
  /// Rebuilt on every populate, so it only holds the boxes shown for the current product.
  /// </summary>
  private List<CheckBox> _tagChecks = new();
  private string _baselineSignature = string.Empty;

  public ProductsControl()
  {
    InitializeComponent();
    Loaded += OnLoaded;
  }

  private async void OnLoaded(object sender, RoutedEventArgs e)
  {
    // Loaded can fire again when the control re-enters the visual tree, so this guard makes client
    // resolution and the first search happen once.
    if (_initialized)
    {
      return;
    }

    _initialized = true;
    _client = ServiceLocator.GetRequiredService<IGaltaroClient>();
    _cache = ServiceLocator.GetRequiredService<ICacheService>();
    // Lookups are awaited before the first search and before the user can open a product.
    await LoadLookupsAsync();
    await RunSearchAsync();
  }

  private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
  {
    await RunSearchAsync();
  }

  private async Task RunSearchAsync()
  {
    // Until OnLoaded has run there is no client, so searches triggered before then do nothing.
    if (_client == null)
    {
      return;
    }

    ListSpinner.IsActive = true;
    ListSpinner.Visibility = Visibility.Visible;

    try
    {
      var rows = await _client.GaltaroTenant.Product.SearchProductsAsync(SearchBox.Text, null, null, null, null, null, null, 200);
      ProductList.ItemsSource = rows;
    }
    catch (Exception)
    {
      // A failed search leaves the list as it was.
    }
    finally
    {
      // The finally block hides the spinner whether the search succeeded, failed or was swallowed
      // above.
      ListSpinner.IsActive = false;
      ListSpinner.Visibility = Visibility.Collapsed;
    }
  }

  private async void ProductList_SelectionChanged(object sender, SelectionChangedEventArgs e)
  {
    // A null selection, as set by NewProduct_Click, falls through here, so starting a new product
    // does not reload the previous one.
    if (ProductList.SelectedItem is not ProductSearchResultDto row)
    {
      return;
    }

    await LoadProductAsync(row.Id);
  }

  /// <summary>
  /// Resolves the product for maintenance and populates the editor.
  /// </summary>

  private async Task LoadProductAsync(int id)
  {
    if (_client == null)
    {
      return;
    }

    SetEditorBusy(true);

    try
    {
      // If the fetch throws, _current keeps whatever product was already loaded, because the
      // assignment never happens.
      _current = await _client.GaltaroTenant.Product.GetProductForMaintenanceAsync(id);
      PopulateEditor();
    }
    catch (Exception ex)
    {
      await ShowMessageAsync("Load failed", ex.Message);
    }
    finally
    {
      SetEditorBusy(false);
    }
  }

  private void NewProduct_Click(object sender, RoutedEventArgs e)
  {
    ProductList.SelectedItem = null;
    // Each lookup id defaults to the first list entry, or to 0 when that list is empty.
    _current = new ProductMaintenanceDto
    {
      ProductTypeId = _types.FirstOrDefault()?.Id ?? 0,
      ProductCategoryId = _categories.FirstOrDefault()?.Id ?? 0,
      ProductStatusId = _statuses.FirstOrDefault()?.Id ?? 0
    };
    PopulateEditor();
  }

  private void PopulateEditor()
  {
    if (_current == null)
    {
      // With nothing to show, the baseline signature is left unchanged.
      return;
    }

    _loading = true;

    try
    {
      PopulateEditorCore();
    }
    finally
    {
      // Cleared in finally so an exception while filling the form cannot leave the flag set.
      _loading = false;
    }

    // The baseline is taken only after every control holds the loaded values, so it reflects the
    // product as fetched rather than a half-filled form.
    _baselineSignature = CurrentSignature();
    MarkDirty();
  }

  private void PopulateEditorCore()
  {
    if (_current == null)
    {
      return;
    }

    EditorTitle.Text = _current.Id == 0 ? "New product" : _current.Name;
    EditorPlaceholder.Visibility = Visibility.Collapsed;
    EditorTabs.Visibility = Visibility.Visible;
    ActionBar.Visibility = Visibility.Visible;
    // Delete is offered only for saved products, that is, those whose Id is not 0.
    ActionBar.ShowDelete = _current.Id != 0;
    ActionBar.DeleteConfirmMessage =
        $"Delete product \"{_current.Name}\"? Historical orders keep their reference; the product leaves all pickers.";

    NameBox.Text = _current.Name;
    SkuBox.Text = _current.Sku ?? string.Empty;
    SrpBox.Value = (double)_current.SuggestedRetailPrice;
    TypeCombo.SelectedItem = _types.FirstOrDefault(t => t.Id == _current.ProductTypeId);
    CategoryCombo.SelectedItem = _categories.FirstOrDefault(c => c.Id == _current.ProductCategoryId);
    StatusCombo.SelectedItem = _statuses.FirstOrDefault(s => s.Id == _current.ProductStatusId);
    DescriptionBox.Text = _current.Description ?? string.Empty;
    NoteBox.Text = _current.Note ?? string.Empty;
    SerialPrefixBox.Text = _current.SerialNumberPrefix ?? string.Empty;
    SerialMaskBox.Text = _current.SerialNumberMask ?? string.Empty;
    VendorControlledCheck.IsChecked = _current.IsVendorControlled;

    // A hash set keeps the per-tag membership test constant-time; duplicate ids in TagIds collapse
    // to one.
    var assigned = _current.TagIds.ToHashSet();
    _tagChecks = _tags.Select(t => new CheckBox
    {
      Content = t.Name,
      Tag = t.Id,
      IsChecked = assigned.Contains(t.Id)
    }).ToList();

    // Handlers are attached to the new boxes only; the previous boxes are dropped with the old
    // list.
    foreach (var check in _tagChecks)
    {
      check.Checked += OnFieldChanged;
      check.Unchecked += OnFieldChanged;
    }

    TagsHost.ItemsSource = _tagChecks;
    RefreshCompanyCombos(selectFirst: true);
    PopulateAdvancedTabs();
  }

  private void PopulateAdvancedTabs()
  {
    if (_current == null)
    {
      return;
    }

    BatteryToggle.IsOn = _current.Battery != null;
    BatterySymbolBox.Text = _current.Battery?.Symbol ?? string.Empty;
    BatterySymbolBox.Visibility = BatteryToggle.IsOn ? Visibility.Visible : Visibility.Collapsed;

    BatteryPlanToggle.IsOn = _current.BatteryPlan != null;
    BatteryPlanPanel.Visibility = BatteryPlanToggle.IsOn ? Visibility.Visible : Visibility.Collapsed;
    // When BatteryPlan is null the comparison is against null, no entry matches, and the combo is
    // cleared.
    BatteryProductCombo.SelectedItem = _batteryProducts.FirstOrDefault(b => b.Id == _current.BatteryPlan?.ProductBatteryId);
    RenewWithCombo.SelectedItem = _batteryPlanProducts.FirstOrDefault(b => b.Id == _current.BatteryPlan?.RenewWithProductId);
    // A missing plan shows 0 shipments and 0 months.
    ShipmentsBox.Value = _current.BatteryPlan?.NumberOfShipments ?? 0;
    FrequencyBox.Value = _current.BatteryPlan?.ShipmentFrequencyMonths ?? 0;
    RefreshSchedulesList();

    BundleToggle.IsOn = _current.Bundle != null;
    ExpandedByDefaultCheck.IsChecked = _current.Bundle?.ExpandedByDefault ?? false;
    SetBundleSectionVisibility(BundleToggle.IsOn);
    RefreshBundleItemsList();

    RefreshCommissionsList();
  }

  /// <summary>
  /// Collects the form into <see cref="_current"/>, including the selected company's
  /// settings and the advanced tabs.
  /// </summary>

  private void CollectProductFields()
  {
    if (_current == null)
    {
      return;
    }

    _current.Name = NameBox.Text;
    _current.Sku = NullIfEmpty(SkuBox.Text);
    // A cleared NumberBox reports NaN, which is stored as 0 instead of failing the decimal cast.
    _current.SuggestedRetailPrice = double.IsNaN(SrpBox.Value) ? 0 : (decimal)SrpBox.Value;
    // When no type is selected, the product keeps its previous id rather than being set to 0; the
    // next two lines work the same way.
    _current.ProductTypeId = (TypeCombo.SelectedItem as ProductTypeDto)?.Id ?? _current.ProductTypeId;
    _current.ProductCategoryId = (CategoryCombo.SelectedItem as ProductCategoryDto)?.Id ?? _current.ProductCategoryId;
    _current.ProductStatusId = (StatusCombo.SelectedItem as ProductStatusDto)?.Id ?? _current.ProductStatusId;
    _current.Description = NullIfEmpty(DescriptionBox.Text);
    _current.Note = NullIfEmpty(NoteBox.Text);
    _current.SerialNumberPrefix = NullIfEmpty(SerialPrefixBox.Text);
    _current.SerialNumberMask = NullIfEmpty(SerialMaskBox.Text);
    _current.IsVendorControlled = VendorControlledCheck.IsChecked ?? false;
    // Only checked boxes whose Tag holds an int contribute, so checking tags 3 and 7 out of five
    // stores [3, 7].
    _current.TagIds = _tagChecks
        .Where(c => (c.IsChecked ?? false) && c.Tag is int)
        .Select(c => (int)(c.Tag ?? 0))
        .ToList();

    // The company and advanced sections are collected after the general fields, into the same
    // instance.
    CollectCompanyFields();
    CollectAdvancedTabs();
  }

  private void CollectAdvancedTabs()
  {
    if (_current == null)
    {
      return;
    }

    // Battery and battery plan settings are rebuilt from the controls on every collect; a toggle
    // that is off removes the section entirely.
    _current.Battery = BatteryToggle.IsOn ? new ProductBatterySettingsDto { Symbol = BatterySymbolBox.Text } : null;

    _current.BatteryPlan = BatteryPlanToggle.IsOn
        ? new ProductBatteryPlanSettingsDto
        {
          ProductBatteryId = (BatteryProductCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
          RenewWithProductId = (RenewWithCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
          NumberOfShipments = double.IsNaN(ShipmentsBox.Value) ? 0 : (int)ShipmentsBox.Value,
          ShipmentFrequencyMonths = double.IsNaN(FrequencyBox.Value) ? 0 : (int)FrequencyBox.Value
        }
        : null;

    if (BundleToggle.IsOn)
    {
      // An existing bundle object is reused and only ExpandedByDefault is overwritten, so other
      // data on it survives the collect.
      _current.Bundle ??= new ProductBundleSettingsDto();
      _current.Bundle.ExpandedByDefault = ExpandedByDefaultCheck.IsChecked ?? false;
    }
    else
    {
      _current.Bundle = null;
    }
  }

  private static string? NullIfEmpty(string? s)
  {
    // Blank or whitespace-only input becomes null; any other text is returned as typed, including
    // surrounding spaces.
    return string.IsNullOrWhiteSpace(s) ? null : s;
  }

  private void OnFieldChanged(object sender, RoutedEventArgs e)
  {
    MarkDirty();
  }

  private void OnNumberChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
  {
    MarkDirty();
  }
}
