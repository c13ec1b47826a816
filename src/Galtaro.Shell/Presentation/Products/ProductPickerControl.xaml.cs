using System.Collections.ObjectModel;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.Enums;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Galtaro.Shell.Presentation.Products;

/// <summary>
/// The search-driven product picker: a query box, a configure override
/// panel for the dropdown filters, a filter-chip strip, and a results list
/// grouped by category.
///
/// Company context: <see cref="PricingCompanyId"/> is the selected company's
/// pricing company. When it is null, a single-company tenant falls back to
/// its own company and other tenants search unscoped; the Company filter
/// is hidden for single-company tenants.
/// </summary>
public sealed partial class ProductPickerControl : UserControl
{
    const int DebounceMs = 250;

    private CancellationTokenSource? _searchCts;
    private IGaltaroClient? _client;
    private ICacheService? _cache;
    private ProductSearchConfig? _config;
    private string? _persistKey;
    private int? _defaultTagId;
    private bool _singleCompany;
    private int? _soleCompanyId;
    private bool _lookupsReady;
    private ProductSearchResultDto? _lastSelectedProduct;
    private bool _suppressSelectionChanged;
    private ObservableCollection<object> _resultRows = [];
    private List<(ProductCategoryHeader Header,
        List<ProductSearchResultDto> Products)> _groups = [];
    private HashSet<string> _collapsedCategories = new(
        StringComparer.CurrentCultureIgnoreCase);

    // Option lists come from the cached Feeds and the vendor API (Id + Name slices).
    private IReadOnlyList<FilterOption> _categoryOptions = [];
    private IReadOnlyList<FilterOption> _tagOptions = [];
    private IReadOnlyList<FilterOption> _statusOptions = [];
    private IReadOnlyList<FilterOption> _companyOptions = [];
    private IReadOnlyList<FilterOption> _typeOptions = [];
    private IReadOnlyList<FilterOption> _vendorOptions = [];

    public static readonly DependencyProperty MaxResultsProperty =
        DependencyProperty.Register(
            nameof(MaxResults),
            typeof(int),
            typeof(ProductPickerControl),
            new PropertyMetadata(50));

    public static readonly DependencyProperty PricingCompanyIdProperty =
        DependencyProperty.Register(
            nameof(PricingCompanyId),
            typeof(int?),
            typeof(ProductPickerControl),
            new PropertyMetadata(null, OnPricingCompanyIdChanged));

    public static readonly DependencyProperty DefaultStatusProperty =
        DependencyProperty.Register(
            nameof(DefaultStatus),
            typeof(ProductStatusEnum),
            typeof(ProductPickerControl),
            new PropertyMetadata(ProductStatusEnum.All));

    public static readonly DependencyProperty DefaultTagTypeProperty =
        DependencyProperty.Register(
            nameof(DefaultTagType),
            typeof(ProductTagTypeEnum),
            typeof(ProductPickerControl),
            new PropertyMetadata(default(ProductTagTypeEnum)));

    public static readonly DependencyProperty PersistenceKeyProperty =
        DependencyProperty.Register(
            nameof(PersistenceKey),
            typeof(string),
            typeof(ProductPickerControl),
            new PropertyMetadata(null));

    public ProductPickerControl()
    {
        InitializeComponent();
        ResultsList.ItemsSource = _resultRows;
        Loaded += OnLoaded;
    }

    /// <summary>Maximum number of results returned from the server.</summary>
    public int MaxResults
    {
        get => (int)GetValue(MaxResultsProperty);
        set => SetValue(MaxResultsProperty, value);
    }

    /// <summary>
    /// The currently selected company's pricing company id (override or not).
    /// Null while the selector is cleared — a single-company tenant then
    /// searches its own company, other tenants search unscoped.
    /// </summary>
    public int? PricingCompanyId
    {
        get => (int?)GetValue(PricingCompanyIdProperty);
        set => SetValue(PricingCompanyIdProperty, value);
    }

    /// <summary>Default status filter; Any (-1) when unset.</summary>
    public ProductStatusEnum DefaultStatus
    {
        get => (ProductStatusEnum)GetValue(DefaultStatusProperty);
        set => SetValue(DefaultStatusProperty, value);
    }

    /// <summary>
    /// Default tag type to match against the tenant's tag list; when the
    /// tenant has a tag of that type it becomes the default tag filter.
    /// </summary>
    public ProductTagTypeEnum DefaultTagType
    {
        get => (ProductTagTypeEnum)GetValue(DefaultTagTypeProperty);
        set => SetValue(DefaultTagTypeProperty, value);
    }

    /// <summary>
    /// Persistence key namespace; the tenant + user keys are appended
    /// automatically. Null disables persistence.
    /// </summary>
    public string? PersistenceKey
    {
        get => (string?)GetValue(PersistenceKeyProperty);
        set => SetValue(PersistenceKeyProperty, value);
    }

    /// <summary>Fires when the keyboard-highlighted product changes.</summary>
    public event EventHandler<ProductSearchResultDto?>? SelectionChanged;

    /// <summary>Fires when a product is chosen (click or Enter).</summary>
    public event EventHandler<ProductSearchResultDto>? ProductChosen;

    private static async void OnPricingCompanyIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var me = (ProductPickerControl)d;
        // Changes that arrive before the lookups finish are ignored; OnLoaded applies the current
        // PricingCompanyId once they are ready.
        if (!me._lookupsReady || me._config is null)
            return;

        // Selection changed after the lookups bootstrapped — recompute the
        // company-dependent portion of the config and re-run the search.
        me.ApplyCompanyContext();
        me.UpdateFilterChips();
        await me.RunSearchAsync(me.SearchBox.Text ?? string.Empty);
    }

    /// <summary>Currently highlighted product (null when nothing found).</summary>
    public ProductSearchResultDto? SelectedProduct =>
        ResultsList.SelectedItem as ProductSearchResultDto;

    /// <summary>
    /// Preloads the search box with the given text.
    /// </summary>
    public void SetInitialSearch(string text) => SearchBox.Text = text ?? string.Empty;

    /// <summary>
    /// Puts keyboard focus on the search box.
    /// </summary>
    public void Focus(FocusState state) => SearchBox?.Focus(state);

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            _client = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this)
                ?.GetRequiredService<IGaltaroClient>()
                ?? ServiceLocator.ServiceProvider.GetRequiredService<IGaltaroClient>();
            // The cache service resolves from the root provider.
            _cache = ServiceLocator.ServiceProvider.GetService<ICacheService>();
        }
        catch
        {
            _client = null;
        }

        // This runs after the client is resolved, since the key reads the tenant and user from it.
        _persistKey = BuildPersistKey();

        await LoadLookupsAsync();
        // Built after the lookups, so a first-time default config gets the default tag id.
        BuildConfig();

        // The flag is set only after the lookups, because ApplyCompanyContext needs _singleCompany
        // and _soleCompanyId.
        _lookupsReady = true;
        ApplyCompanyContext();
        UpdateFilterChips();
        await RunSearchAsync(SearchBox.Text ?? string.Empty);
    }

    /// <summary>
    /// tenant.user-scoped settings key, or null when persistence is off.
    /// </summary>
    private string? BuildPersistKey()
    {
        if (string.IsNullOrWhiteSpace(PersistenceKey))
            return null;

        var tenant = _client?.GaltaroTenant?.TenantKey;
        var user = _client?.UserName;
        // Missing tenant or user gets a fixed placeholder, so persistence stays on. Example:
        // PersistenceKey "Picker", tenant "T1", user "u1" gives "Picker.T1:u1".
        tenant = string.IsNullOrWhiteSpace(tenant) ? "__notenant" : tenant;
        user = string.IsNullOrWhiteSpace(user) ? "__nouser" : user;
        return $"{PersistenceKey}.{tenant}:{user}";
    }

    /// <summary>
    /// Resolves the filter option lists from the cache's Feeds, works out
    /// whether the tenant has a single company, and picks the tenant's default
    /// tag of the configured type. Failures leave the lists as they were.
    /// </summary>
    private async Task LoadLookupsAsync()
    {
        if (_cache is not null)
        {
            try
            {
                var categories = await _cache.ProductCategories;
                var tags = await _cache.ProductTags;
                var statuses = await _cache.ProductStatuses;
                var companies = await _cache.Companies;

                var types = await _cache.ProductTypes;
                _categoryOptions = ToOptions(categories, c => c.Id, c => c.Name);
                _tagOptions = ToOptions(tags, t => t.Id, t => t.Name);
                _statusOptions = ToOptions(statuses, s => s.Id, s => s.Name);
                _companyOptions = ToOptions(companies, c => c.Id, c => c.Name);
                _typeOptions = ToOptions(types, t => t.Id, t => t.Name);

                // Only ids above zero count as real companies. Zero real companies also counts as
                // single-company, but then _soleCompanyId is null and no company is applied.
                var realCompanies = companies.Where(c => c.Id > 0).ToList();
                _singleCompany = realCompanies.Count <= 1;
                _soleCompanyId = realCompanies.Count == 1
                    ? realCompanies[0].Id
                    : null;

                // Tag types at or below zero mean no default tag. Otherwise the first tenant tag
                // of that type is used, or null if there is none.
                _defaultTagId = (int)DefaultTagType <= 0
                    ? null
                    : tags.FirstOrDefault(t => t.ProductTagTypeId == (int)DefaultTagType)?.Id;
            }
            catch
            {
            }
        }

        // Vendor list comes from the API (Id + Name is all the filter needs);
        // a failure leaves the Vendor filter unchanged.
        try
        {
            // Any failure, including a missing client, is caught and leaves the vendor options
            // unchanged.
            var vendors = await _client!.GaltaroTenant.Product.ListVendorsAsync();
            _vendorOptions = ToOptions(vendors, v => v.Id, v => v.Name);
        }
        catch
        {
        }
    }

    private static IReadOnlyList<FilterOption> ToOptions<T>(
        IEnumerable<T> items,
        Func<T, int> id,
        Func<T, string?> name)
    {
        // Each list starts with "(Any)" as -1. Ids at or below zero are dropped, and a null name
        // shows as "#" plus the id, e.g. "#7".
        var options = new List<FilterOption> { new(-1, "(Any)") };
        foreach (var item in items)
        {
            var nid = id(item);
            if (nid > 0)
                options.Add(new FilterOption(nid, name(item) ?? $"#{nid}"));
        }

        return options;
    }

    /// <summary>
    /// Loads the persisted state, or builds the defaults: status from
    /// <see cref="DefaultStatus"/>, tag from the tenant's tag matching
    /// <see cref="DefaultTagType"/>.
    /// </summary>
    private void BuildConfig()
    {
        _config = _persistKey is null
            ? null
            : ProductSearchConfig.Load(_persistKey);

        if (_config is null)
        {
            _config = CreateDefaultConfig();
            if (_persistKey is not null)
                _config.Save(_persistKey);
        }
    }

    private ProductSearchConfig CreateDefaultConfig() => new()
    {
        ProductStatusId = (int)DefaultStatus <= 0
            ? null
            : (int)DefaultStatus,
        ProductTagId = _defaultTagId
    };

    /// <summary>
    /// Recomputes the company-dependent config portion: an explicit pick wins,
    /// otherwise a single-company tenant searches its own company, otherwise
    /// the picker is unscoped.
    /// </summary>
    private void ApplyCompanyContext()
    {
        if (_config is null)
            return;

        // An explicit PricingCompanyId wins over the tenant's sole company.
        _config.CompanyId = ScopeToCompany ? PricingCompanyId ?? (_singleCompany ? _soleCompanyId : null) : null;
    }

    private async void ConfigureButton_Click(object sender, RoutedEventArgs e)
    {
        if (_config is null)
            return;

        // A second press while the panel is open commits and closes it.
        if (ConfigureOverlay.Visibility == Visibility.Visible)
        {
            await CommitConfigureAsync();
            return;
        }

        ConfigurePanel.Initialize(
            _config,
            _categoryOptions,
            _tagOptions,
            _statusOptions,
            _companyOptions,
            _typeOptions,
            _vendorOptions);
        ConfigurePanel.SetCompanyVisible(!_singleCompany);
        ConfigureOverlay.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Closing the panel commits the surface into the config and reruns the
    /// search.
    /// </summary>
    private async void OnConfigureClosed(object? sender, EventArgs e) =>
        await CommitConfigureAsync();

    private async Task CommitConfigureAsync()
    {
        _config = ConfigurePanel.GetConfig();
        // For a single-company tenant, any company from the panel is replaced by the context
        // company before the config is saved.
        if (_singleCompany)
        {
            // Single-company tenant: the company comes from the current
            // context, never from the stored config.
            ApplyCompanyContext();
        }

        if (_persistKey is not null)
            _config.Save(_persistKey);

        ConfigureOverlay.Visibility = Visibility.Collapsed;
        UpdateFilterChips();
        await RunSearchAsync(SearchBox.Text ?? string.Empty);
    }

    private void UpdateFilterChips()
    {
        var chips = new List<string>();
        var c = _config;
        if (c != null)
        {
            AddChip(chips, "Category", _categoryOptions, c.ProductCategoryId);
            AddChip(chips, "Filter", _tagOptions, c.ProductTagId);
            AddChip(chips, "Status", _statusOptions, c.ProductStatusId);
            // Single-company tenants never see a Company chip, matching the hidden Company filter
            // in the panel.
            if (!_singleCompany)
                AddChip(chips, "Company", _companyOptions, c.CompanyId);
            AddChip(chips, "Type", _typeOptions, c.ProductTypeId);
            AddChip(chips, "Vendor", _vendorOptions, c.VendorId);
        }

        FilterChips.ItemsSource = chips;
        FilterChips.Visibility = chips.Count > 0
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private static void AddChip(
        List<string> chips,
        string label,
        IReadOnlyList<FilterOption> options,
        int? id)
    {
        // No chip is shown for an unset or "(Any)" id, or for an id not in its option list, e.g.
        // when a lookup failed to load.
        if (id is null or <= 0)
            return;

        var name = options.FirstOrDefault(o => o.Id == id)?.Name;
        if (string.IsNullOrEmpty(name))
            return;

        chips.Add($"{label}: {name}");
    }

    /// <summary>
    /// Clear resets the configure surface to the defaults.
    /// </summary>
    private void OnConfigureCleared(object? sender, EventArgs e) =>
        ConfigurePanel.Initialize(
            CreateDefaultConfig(),
            _categoryOptions,
            _tagOptions,
            _statusOptions,
            _companyOptions,
            _typeOptions,
            _vendorOptions);

    private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e) =>
        await RunSearchAsync(SearchBox.Text ?? string.Empty);

    /// <summary>
    /// Each call cancels the previous search's token, so only the newest query can fill the list or
    /// hide the spinner. The field is cleared before Cancel so nothing reads the old source while
    /// it is cancelled and disposed.
    /// </summary>
    private async Task RunSearchAsync(string term)
    {
        var previous = _searchCts;
        _searchCts = null;
        previous?.Cancel();
        previous?.Dispose();

        var cts = new CancellationTokenSource();
        _searchCts = cts;
        var ct = cts.Token;

        term = term.Trim();
        var c = _config;
        var hasCriteria = c != null &&
                          (c.ProductCategoryId != null
                           || c.ProductTagId != null
                           || c.ProductStatusId != null
                           || c.CompanyId != null
                           || c.ProductTypeId != null
                           || c.VendorId != null);
        // An empty term with no filters clears the list without a server call. A single-company
        // tenant always has a CompanyId, so it still searches on an empty term.
        if (term.Length == 0 && !hasCriteria && !BrowseAll)
        {
            ClearResults();
            SearchSpinner.IsActive = false;
            SearchSpinner.Visibility = Visibility.Collapsed;
            SelectionChanged?.Invoke(this, null);
            return;
        }

        try
        {
            // Debounce: a keystroke within 250 ms cancels this delay with a TaskCanceledException,
            // so only the last term in a burst reaches the server.
            await Task.Delay(DebounceMs, ct);

            SearchSpinner.IsActive = true;
            SearchSpinner.Visibility = Visibility.Visible;

            // Resolved here when OnLoaded could not.
            _client ??= (Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this)
                    ?? ServiceLocator.ServiceProvider)
                .GetRequiredService<IGaltaroClient>();
            var results = await _client.GaltaroTenant.Product.SearchProductsAsync(
                term,
                c?.ProductCategoryId,
                c?.ProductStatusId,
                c?.ProductTypeId,
                c?.ProductTagId,
                c?.CompanyId,
                c?.VendorId,
                MaxResults);

            // The search call takes no token, so a newer query may have started while it ran;
            // without this check stale results would overwrite the newer ones.
            if (ct.IsCancellationRequested)
                return;

            RebuildGroups(results);
        }
        catch (TaskCanceledException)
        {
            // A newer query superseded this one.
        }
        catch
        {
            ClearResults();
        }
        finally
        {
            // A cancelled run leaves the spinner alone because the run that replaced it now owns
            // it.
            if (!ct.IsCancellationRequested)
            {
                SearchSpinner.IsActive = false;
                SearchSpinner.Visibility = Visibility.Collapsed;
            }
        }
    }

    private void RebuildGroups(IReadOnlyList<ProductSearchResultDto> results)
    {
        _groups.Clear();
        foreach (var grp in results
            .GroupBy(
                r => string.IsNullOrWhiteSpace(r.ProductCategoryName)
                    ? "Uncategorized"
                    : r.ProductCategoryName!)
            .OrderBy(
                g => g.Key,
                StringComparer.CurrentCultureIgnoreCase))
        {
            // A header starts expanded unless its name was collapsed earlier. The set ignores
            // case, so collapsing "Tools" also matches "tools".
            var header = new ProductCategoryHeader(
                grp.Key,
                !_collapsedCategories.Contains(grp.Key));
            _groups.Add((header, grp.ToList()));
        }

        RebuildVisibleRows();
    }

    private void RebuildVisibleRows()
    {
        _resultRows.Clear();
        foreach (var (header, products) in _groups)
        {
            _resultRows.Add(header);
            // A header row is always shown; its products appear only while it is expanded.
            if (!header.IsExpanded)
                continue;

            foreach (var product in products)
                _resultRows.Add(product);
        }
    }

    private void ClearResults()
    {
        _groups.Clear();
        _resultRows.Clear();
    }

    private void SearchBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Escape)
        {
            // Esc clears the query.
            e.Handled = true;
            // Setting Text raises TextChanged, which reruns the search with an empty term.
            SearchBox.Text = string.Empty;
            return;
        }

        if (e.Key != VirtualKey.Down && e.Key != VirtualKey.Up
            && e.Key != VirtualKey.Enter)
        {
            return;
        }

        var count = ResultsList.Items?.Count ?? 0;
        // With no rows, the arrow and Enter keys are left unhandled so the TextBox still gets
        // them.
        if (count == 0)
            return;

        switch (e.Key)
        {
            case VirtualKey.Down:
                e.Handled = true;
                MoveSelection(direction: 1);
                break;
            case VirtualKey.Up:
                e.Handled = true;
                MoveSelection(direction: -1);
                break;
            case VirtualKey.Enter:
                // Enter is marked handled only when a product, not a header, is selected.
                if (ResultsList.SelectedItem is ProductSearchResultDto chosen)
                {
                    e.Handled = true;
                    ProductChosen?.Invoke(this, chosen);
                }
                break;
        }
    }

    private void MoveSelection(int direction)
    {
        var items = ResultsList.Items;
        if (items == null || items.Count == 0)
            return;

        // With nothing selected, Down starts at the first row and Up at the last. The loop skips
        // header rows and stops at either end without wrapping.
        var start = ResultsList.SelectedIndex < 0
            ? (direction > 0 ? 0 : items.Count - 1)
            : ResultsList.SelectedIndex + direction;
        for (var i = start; i >= 0 && i < items.Count; i += direction)
        {
            if (items[i] is ProductSearchResultDto)
            {
                ResultsList.SelectedIndex = i;
                ResultsList.ScrollIntoView(ResultsList.SelectedItem);
                return;
            }
        }

        // No more product rows in that direction.
    }

    private void ResultsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Setting SelectedItem below raises this handler again; the flag stops that nested call
        // from reporting or reverting.
        if (_suppressSelectionChanged)
            return;

        // Headers are expand/collapse toggles; a category is never reported
        // as the active selection.
        if (ResultsList.SelectedItem is ProductCategoryHeader)
        {
            _suppressSelectionChanged = true;
            ResultsList.SelectedItem = _lastSelectedProduct;
            _suppressSelectionChanged = false;
            return;
        }

        _lastSelectedProduct = SelectedProduct;
        SelectionChanged?.Invoke(this, SelectedProduct);
    }

    private void ResultsList_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is ProductCategoryHeader header)
        {
            // The collapsed set is updated before IsExpanded flips, while IsExpanded still gives
            // the old state. Collapsed names survive later searches because RebuildGroups reads
            // this set.
            if (header.IsExpanded)
            {
                _collapsedCategories.Add(header.Name);
            }
            else
            {
                _collapsedCategories.Remove(header.Name);
            }

            header.IsExpanded = !header.IsExpanded;
            RebuildVisibleRows();
            return;
        }

        if (e.ClickedItem is ProductSearchResultDto product)
            ProductChosen?.Invoke(this, product);
    }
}
