/*
 * Keeps an unfiltered snapshot of item rows, taken from ItemsSource or ReloadItems, and shows a
 * filtered subset of them in ItemsList. When there are rows, the four chart-of-accounts lists are
 * copied onto each one so the row's dropdowns have choices. The search box, the missing-only box
 * and the type filter rebuild the shown subset. Picks made in a row's ComboBox or through the bulk
 * apply are written straight onto the rows and reported through AccountsChanged. While the control
 * is loaded, capability changes from the company context are queued to the UI thread, where they
 * open or close a notice for plans without inventory.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Services;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// A reusable QBO-side item resolver: for each product about to be exported to a
/// client's QuickBooks Online company, this control asks the client to choose (or
/// correct) the Income account used for the QBO Item, and — for inventory items —
/// the COGS and Inventory Asset accounts.
/// </summary>
public sealed partial class QboItemsResolveControl : UserControl
{
    /// <summary>
    /// The one collection bound to ItemsList. It is cleared and refilled in place, never replaced,
    /// because the binding is assigned only once, in the constructor.
    /// </summary>
    private readonly ObservableCollection<QboItemRow> _visibleRows = new();
    /// <summary>
    /// Unfiltered snapshot, replaced as a whole by SnapshotRows. It starts empty so that filtering
    /// and account pushing work before any ItemsSource is set.
    /// </summary>
    private IReadOnlyList<QboItemRow> _allRows = Array.Empty<QboItemRow>();

    private readonly IQboCompanyContext _companyContext;

    public QboItemsResolveControl()
    {
        this.InitializeComponent();
        ItemsList.ItemsSource = _visibleRows;
        // With no rows yet, this leaves the summary empty, hides the no-matches text and disables
        // the bulk apply button.
        ApplyFilter();
        _companyContext = ServiceLocator.GetRequiredService<IQboCompanyContext>();
        // The capability subscription is tied to Loaded and Unloaded, so the handler is detached
        // whenever the control leaves the visual tree.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Detach first — this control can be Loaded more than once.
        _companyContext.CapabilitiesChanged -= OnCapabilitiesChanged;
        _companyContext.CapabilitiesChanged += OnCapabilitiesChanged;
        // Applied right away because capabilities may have changed while the control was unloaded
        // and unsubscribed.
        ApplyCapabilities();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
        => _companyContext.CapabilitiesChanged -= OnCapabilitiesChanged;

    private void OnCapabilitiesChanged(object? sender, EventArgs e)
        => DispatcherQueue.TryEnqueue(ApplyCapabilities);

    private void ApplyCapabilities()
    {
        var capabilities = _companyContext.Capabilities;
        // Null capabilities, which means not known yet, close the bar. Only a known plan without
        // inventory support opens it.
        if (capabilities is not null && !capabilities.SupportsInventory)
        {
            // A blank SKU falls back to a generic phrase, which gives the title "This QuickBooks
            // company's plan doesn't track inventory".
            string plan = string.IsNullOrWhiteSpace(capabilities.OfferingSku)
                ? "This QuickBooks company's plan"
                : capabilities.OfferingSku;
            NoInventoryInfoBar.Title = $"{plan} doesn't track inventory";
            NoInventoryInfoBar.Message = "Inventory and serialized products will be created " +
                "in QuickBooks as NON-INVENTORY items instead. They only need an Income " +
                "account — no COGS or Inventory Asset account is required, or possible, on " +
                "this plan.\n\nNothing changes in Galtaro: these products stay inventory items " +
                "here and keep their stock tracking. Only how they're represented in QuickBooks " +
                "differs.";
            NoInventoryInfoBar.IsOpen = true;
        }
        else
            NoInventoryInfoBar.IsOpen = false;
    }

    /// <summary>
    /// Raised when the client clicks the Resolve button.
    /// </summary>
    public event EventHandler? ResolveRequested;

    /// <summary>
    /// Raised whenever the client picks an account, from one of the per-row
    /// ComboBoxes or through the bulk apply. Persistence is left to the hosting view.
    /// </summary>
    public event EventHandler<IReadOnlyList<QboItemRow>>? AccountsChanged;

    /// <summary>
    /// The product-company ids of the rows currently shown in the list.
    /// </summary>
    public IReadOnlyList<int> VisibleItemProductCompanyIds
        => _visibleRows.Select(r => r.ProductCompanyId).ToList();

    #region ItemsSource DependencyProperty
    /// <summary>
    /// Typed as object so any enumerable can be bound. SnapshotRows drops any element that is not a
    /// QboItemRow.
    /// </summary>
    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(
            nameof(ItemsSource),
            typeof(object),
            typeof(QboItemsResolveControl),
            new PropertyMetadata(null, OnItemsSourceChanged));

    /// <summary>
    /// The unfiltered set of <see cref="QboItemRow"/>s for this resolver.
    /// </summary>
    public object ItemsSource
    {
        get => (object)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    /// <summary>
    /// The static callback forwards the new value to the instance. A value that is not enumerable
    /// becomes null, which gives an empty row list.
    /// </summary>
    private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((QboItemsResolveControl)d).SnapshotRows(e.NewValue as IEnumerable);
    }

    /// <summary>
    /// Replaces the candidate rows this resolver works against — intended for a
    /// host that finishes loading its items only after the resolver has initialized.
    /// Only rebuilds this control's own filtered/visible view of the rows.
    /// </summary>
    public void ReloadItems(IEnumerable items) => SnapshotRows(items);

    /// <summary>
    /// The source is copied, so changes made later to the bound collection are not seen until the
    /// next snapshot. Account sources are pushed before filtering so the rows get their dropdown
    /// lists before they are shown.
    /// </summary>
    private void SnapshotRows(IEnumerable? items)
    {
        _allRows = items is null ? new List<QboItemRow>() : items.OfType<QboItemRow>().ToList();
        PushAccountSources();
        ApplyFilter();
    }
    #endregion

    #region Shared Chart-of-Accounts DependencyProperties
    /// <summary>
    /// The client's company chart of accounts, split by the account types the
    /// dropdowns consume: <see cref="IncomeAccounts"/>, <see cref="CogsAccounts"/>,
    /// <see cref="AssetAccounts"/> and <see cref="ExpenseAccounts"/>. Whenever one of
    /// them or <see cref="ItemsSource"/> changes, all four are pushed onto every row,
    /// so they may be set in either order.
    /// </summary>
    public static readonly DependencyProperty IncomeAccountsProperty =
        DependencyProperty.Register(
            nameof(IncomeAccounts),
            typeof(object),
            typeof(QboItemsResolveControl),
            new PropertyMetadata(null, OnAccountSourceChanged));

    public object IncomeAccounts
    {
        get => (object)GetValue(IncomeAccountsProperty);
        set => SetValue(IncomeAccountsProperty, value);
    }

    public static readonly DependencyProperty CogsAccountsProperty =
        DependencyProperty.Register(
            nameof(CogsAccounts),
            typeof(object),
            typeof(QboItemsResolveControl),
            new PropertyMetadata(null, OnAccountSourceChanged));

    public object CogsAccounts
    {
        get => (object)GetValue(CogsAccountsProperty);
        set => SetValue(CogsAccountsProperty, value);
    }

    public static readonly DependencyProperty AssetAccountsProperty =
        DependencyProperty.Register(
            nameof(AssetAccounts),
            typeof(object),
            typeof(QboItemsResolveControl),
            new PropertyMetadata(null, OnAccountSourceChanged));

    public object AssetAccounts
    {
        get => (object)GetValue(AssetAccountsProperty);
        set => SetValue(AssetAccountsProperty, value);
    }

    public static readonly DependencyProperty ExpenseAccountsProperty =
        DependencyProperty.Register(
            nameof(ExpenseAccounts),
            typeof(object),
            typeof(QboItemsResolveControl),
            new PropertyMetadata(null, OnAccountSourceChanged));

    public object ExpenseAccounts
    {
        get => (object)GetValue(ExpenseAccountsProperty);
        set => SetValue(ExpenseAccountsProperty, value);
    }

    private static void OnAccountSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (QboItemsResolveControl)d;
        control.PushAccountSources();
    }

    /// <summary>
    /// Builds fresh lists from all four properties on every call, so setting any one property
    /// re-sends all four. For example, if IncomeAccounts is set before ItemsSource, the first call
    /// does nothing because there are no rows. The second call then pushes the income list, with
    /// empty lists for the three accounts not yet set.
    /// </summary>
    private void PushAccountSources()
    {
        if (_allRows.Count == 0)
            return;
        var income = AsAccounts(IncomeAccounts);
        var cogs = AsAccounts(CogsAccounts);
        var asset = AsAccounts(AssetAccounts);
        var expense = AsAccounts(ExpenseAccounts);
        foreach (var row in _allRows)
            row.SetAccountSources(income, cogs, asset, expense);
    }

    /// <summary>
    /// Null or non-enumerable values give an empty list, and elements that are not QboAccountDto
    /// are skipped.
    /// </summary>
    private static IReadOnlyList<QboAccountDto> AsAccounts(object? value)
        => (value as IEnumerable)?.OfType<QboAccountDto>().ToList() ?? new List<QboAccountDto>();
    #endregion

    #region IsResolving DependencyProperty
    /// <summary>
    /// Has no change callback. The value is only stored for bindings.
    /// </summary>
    public static readonly DependencyProperty ItemCountProperty =
        DependencyProperty.Register(
            nameof(ItemCount),
            typeof(object),
            typeof(QboItemsResolveControl),
            new PropertyMetadata(null));

    public static readonly DependencyProperty IsResolvingProperty =
        DependencyProperty.Register(
            nameof(IsResolving),
            typeof(bool),
            typeof(QboItemsResolveControl),
            new PropertyMetadata(false));

    public object ItemCount
    {
        get => (object)GetValue(ItemCountProperty);
        set => SetValue(ItemCountProperty, value);
    }

    public bool IsResolving
    {
        get => (bool)GetValue(IsResolvingProperty);
        set => SetValue(IsResolvingProperty, value);
    }
    #endregion

    private void Search_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only typing refilters. Text set from code or by choosing a suggestion leaves the view
        // unchanged.
        if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
            ApplyFilter();
    }

    private void MissingOnly_Changed(object sender, RoutedEventArgs e) => ApplyFilter();

    private void TypeFilter_SelectionChanged(object sender, SelectionChangedEventArgs e) => ApplyFilter();

    /// <summary>
    /// Each named element is null-checked, so a missing element skips only its own update. A row is
    /// shown only when it passes all three filters.
    /// </summary>
    private void ApplyFilter()
    {
        if (ItemsList is null)
            return;

        string search = SearchBox?.Text?.Trim() ?? string.Empty;
        bool missingOnly = MissingOnlyBox?.IsChecked == true;
        // A missing type filter counts as index 0, which matches every type.
        int typeIndex = TypeFilterBox?.SelectedIndex ?? 0;

        var visible = _allRows.Where(r =>
            MatchesSearch(r, search) &&
            MatchesType(r, typeIndex) &&
            (!missingOnly || r.HasMissingAccounts));

        _visibleRows.Clear();
        foreach (var row in visible)
            _visibleRows.Add(row);

        // For example, 10 rows with 4 shown gives "Showing 4 of 10", all 10 shown gives "Showing
        // all 10", and no rows gives an empty summary.
        if (FilterSummaryText is not null)
            FilterSummaryText.Text = _allRows.Count == 0
                ? string.Empty
                : _visibleRows.Count == _allRows.Count
                    ? $"Showing all {_allRows.Count}"
                    : $"Showing {_visibleRows.Count} of {_allRows.Count}";

        // Shown only when rows exist but the filters hide all of them, so an empty source does not
        // read as a failed search.
        if (NoMatchesText is not null)
            NoMatchesText.Visibility = _allRows.Count > 0 && _visibleRows.Count == 0
                ? Visibility.Visible
                : Visibility.Collapsed;

        if (ApplyToShownButton is not null)
        {
            ApplyToShownButton.IsEnabled = _visibleRows.Count > 0;
            ApplyToShownButton.Content = _visibleRows.Count > 0
                ? $"Apply to {_visibleRows.Count} shown item(s)"
                : "Apply to shown items";
        }
    }

    /// <summary>
    /// An empty search matches everything. Otherwise a row matches on a case-insensitive substring
    /// of its name or SKU, and a null field never matches.
    /// </summary>
    private static bool MatchesSearch(QboItemRow row, string search)
        => search.Length == 0 ||
           (row.Name?.Contains(search, StringComparison.OrdinalIgnoreCase) == true) ||
           (row.Sku?.Contains(search, StringComparison.OrdinalIgnoreCase) == true);

    /// <summary>
    /// Indexes follow the type filter's item order. Index 1 uses the IsInventory flag, indexes 2
    /// and 3 compare ProductType exactly, and any other index matches all rows.
    /// </summary>
    private static bool MatchesType(QboItemRow row, int typeIndex) => typeIndex switch
    {
        1 => row.IsInventory,
        2 => row.ProductType == "Non-Inventory",
        3 => row.ProductType == "Service",
        _ => true
    };

    /// <summary>
    /// Writes only to the rows now shown. Rows hidden by the filters keep their accounts.
    /// </summary>
    private void ApplyToShown_Click(object sender, RoutedEventArgs e)
    {
        var income = BulkIncomeBox.SelectedItem as QboAccountDto;
        var cogs = BulkCogsBox.SelectedItem as QboAccountDto;
        var asset = BulkAssetBox.SelectedItem as QboAccountDto;
        var expense = BulkExpenseBox.SelectedItem as QboAccountDto;

        // With nothing picked, no row is changed and no event is raised.
        if (income is null && cogs is null && asset is null && expense is null)
        {
            ApplyResultText.Text = "Pick at least one account above first.";
            return;
        }

        int incomeApplied = 0, cogsApplied = 0, assetApplied = 0, expenseApplied = 0;
        // Income goes on every shown row; COGS and asset on inventory rows only;
        // expense on every other row, into its COGS slot.
        foreach (var row in _visibleRows)
        {
            if (income is not null)
            {
                row.IncomeAccountId = income.Id;
                row.IncomeAccountName = NameOf(income);
                incomeApplied++;
            }
            // For example, with Income, COGS and Expense picked and three shown rows, two of them
            // inventory, the counts come to Income 3, COGS 2 and Expense 1. The result reads "Set
            // Income on 3, COGS on 2, Expense on 1 item(s)."
            if (row.IsInventory)
            {
                if (cogs is not null)
                {
                    row.CogsAccountId = cogs.Id;
                    row.CogsAccountName = NameOf(cogs);
                    cogsApplied++;
                }
                if (asset is not null)
                {
                    row.AssetAccountId = asset.Id;
                    row.AssetAccountName = NameOf(asset);
                    assetApplied++;
                }
            }
            else if (expense is not null)
            {
                // Rows that are not inventory store the expense account in their COGS slot.
                row.CogsAccountId = expense.Id;
                row.CogsAccountName = NameOf(expense);
                expenseApplied++;
            }
        }
        var parts = new List<string>();
        if (incomeApplied > 0) parts.Add($"Income on {incomeApplied}");
        if (cogsApplied > 0) parts.Add($"COGS on {cogsApplied}");
        if (assetApplied > 0) parts.Add($"Asset on {assetApplied}");
        if (expenseApplied > 0) parts.Add($"Expense on {expenseApplied}");
        ApplyResultText.Text = parts.Count > 0
            ? $"Set {string.Join(", ", parts)} item(s)."
            : "Nothing applied — the accounts picked don't apply to the shown item types.";

        // Re-filter so a "Missing only" view drops rows that are now complete.
        var shown = _visibleRows.ToList();
        // ApplyFilter clears and refills _visibleRows, so the rows that were shown are copied
        // first. The event can then report them even if the filter now hides them.
        ApplyFilter();
        // Raised only when at least one account was actually written.
        if (incomeApplied + cogsApplied + assetApplied + expenseApplied > 0)
            AccountsChanged?.Invoke(this, shown);
    }

    /// <summary>
    /// Uses the fully qualified name when there is one and falls back to Name when it is null.
    /// </summary>
    private static string NameOf(QboAccountDto account)
        => account.FullyQualifiedName ?? account.Name;

    private void ResolveItems_Click(object sender, RoutedEventArgs e)
        => ResolveRequested?.Invoke(this, EventArgs.Empty);

    private void IncomeAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The row comes from the templated ComboBox's DataContext. A selection that becomes null,
        // or that is not an account, writes nothing.
        if (sender is ComboBox combo &&
            combo.DataContext is QboItemRow row &&
            combo.SelectedItem is QboAccountDto account)
        {
            row.IncomeAccountId = account.Id;
            row.IncomeAccountName = NameOf(account);
            OnRowAccountPicked(row);
        }
    }

    private void CogsAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is ComboBox combo &&
            combo.DataContext is QboItemRow row &&
            combo.SelectedItem is QboAccountDto account)
        {
            row.CogsAccountId = account.Id;
            row.CogsAccountName = NameOf(account);
            OnRowAccountPicked(row);
        }
    }

    private void AssetAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is ComboBox combo &&
            combo.DataContext is QboItemRow row &&
            combo.SelectedItem is QboAccountDto account)
        {
            row.AssetAccountId = account.Id;
            row.AssetAccountName = NameOf(account);
            OnRowAccountPicked(row);
        }
    }

    private void OnRowAccountPicked(QboItemRow row)
    {
        // A new account was just picked, so the row's old error is cleared. The host then gets a
        // one-row list to persist.
        row.ErrorMessage = null;
        AccountsChanged?.Invoke(this, new[] { row });
    }
}
