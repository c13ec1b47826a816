namespace QuickBooksOnline.Presentation.InvoiceSend;

using System.Collections.Immutable;
using System.Collections.ObjectModel;
using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Services.Hub;

public partial record InvoiceSendModel
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<InvoiceSendModel> _logger;
    private readonly IAppInstanceContext _appInstance;
    private readonly IQboCompanyContext _companyContext;

    public InvoiceSendModel(
        IGaltaroClient client,
        ILogger<InvoiceSendModel> logger,
        IAppInstanceContext appInstance,
        IQboCompanyContext companyContext)
    {
        _client = client;
        _logger = logger;
        _appInstance = appInstance;
        _companyContext = companyContext;
    }

    // Working list. Plain ObservableCollection rather than a State of an
    // immutable list.
    public ObservableCollection<ActivityEntry> ActivityEntries { get; } = new();

    // Active-company state.
    public IState<bool> HasActiveCompany => State.Value(this, () => false);

    // Local busy/error state.
    public IState<bool> IsBusy => State.Value(this, () => false);

    // Company context state. NotConnected vs HasActiveCompany distinguishes
    // "no permit" from "permit but no active company" — the two empty-state
    // copy paths.
    public IState<bool> NotConnected => State.Value(this, () => false);

    public IState<string?> ErrorMessage => State.Value(this, () => (string?)null);

    // Reference data. Rows are the presentation-layer projection of the
    // customers, items and tax codes.
    public IState<ImmutableList<QboCustomerRow>> CustomerRows => State.Value(this, () => ImmutableList<QboCustomerRow>.Empty);

    public IState<ImmutableList<QboItemRow>> ItemRows => State.Value(this, () => ImmutableList<QboItemRow>.Empty);

    public IState<ImmutableList<InvoiceSendTaxCodeRow>> TaxCodeRows => State.Value(this, () => ImmutableList<InvoiceSendTaxCodeRow>.Empty);

    // Invoice rows with bound search, status filter and paging.
    public IState<ImmutableList<InvoiceSendInvoiceRow>> InvoiceRows => State.Value(this, () => ImmutableList<InvoiceSendInvoiceRow>.Empty);

    public IState<string> InvoiceSearchText => State.Value(this, () => string.Empty);

    public IState<QboSendRowFilter> InvoiceRowFilter => State.Value(this, () => QboSendRowFilter.All);

    // Combined feed: search → status filter.
    public IFeed<ImmutableList<InvoiceSendInvoiceRow>> FilteredInvoiceRows
        => Feed
            .Combine(InvoiceRows, InvoiceSearchText, InvoiceRowFilter)
            .Select(t =>
            {
                var (rows, search, filter) = t;
                // A null list becomes empty, so downstream counts and paging never see null.
                if (rows is null) return ImmutableList<InvoiceSendInvoiceRow>.Empty;
                // Trimming means a search of only whitespace counts as no search.
                var q = (search ?? string.Empty).Trim();
                // With no search and the All filter, the incoming list instance is returned
                // unchanged and no copy is made.
                if (q.Length == 0 && filter == QboSendRowFilter.All) return rows;
                return rows
                    .Where(r => (q.Length == 0 || MatchesInvoiceSearch(r, q)) && filter.Matches(r.NeedsAttention))
                    .ToImmutableList();
            });

    // Page state for the invoices table.
    public IState<uint> InvoiceCurrentPage => State.Value(this, () => (uint)1);
    public IState<uint> InvoicePageSize => State.Value(this, () => (uint)25);

    /// <summary>
    /// This counts filtered rows, not the current page, so the pager total follows search and
    /// filter.
    /// </summary>
    public IFeed<uint> FilteredInvoiceCount
        => FilteredInvoiceRows.Select(rows => (uint)(rows?.Count ?? 0));

    public IFeed<ImmutableList<InvoiceSendInvoiceRow>> PagedFilteredInvoiceRows
        => Feed
            .Combine(FilteredInvoiceRows, InvoiceCurrentPage, InvoicePageSize)
            .Select(t =>
            {
                var (rows, page, size) = t;
                // Empty input returns the shared empty list and skips the paging math.
                if (rows is null || rows.Count == 0) return ImmutableList<InvoiceSendInvoiceRow>.Empty;
                // A zero page size would give empty pages, so it falls back to the same default of
                // 25 that InvoicePageSize starts with.
                if (size == 0) size = 25;
                // Page 0 is treated as page 1. Without this, (page - 1) would wrap around in uint
                // arithmetic.
                if (page == 0) page = 1;
                // Page is 1-based, so skip is (page - 1) * size. With page 3 and size 25, skip is
                // 50 and rows 51 to 75 are shown.
                var skip = (int)((page - 1) * size);
                // A page past the end falls back to the first page instead of showing an empty
                // table. With 40 filtered rows, page 3 of size 25 gives skip 50, which is reset to
                // 0.
                if (skip >= rows.Count) skip = 0;
                return rows.Skip(skip).Take((int)size).ToImmutableList();
            });

    /// <summary>
    /// OrderId is matched as text, so a partial number such as "12" also matches 1234.
    /// </summary>
    private static bool MatchesInvoiceSearch(InvoiceSendInvoiceRow r, string q)
        => Contains(r.OrderId.ToString(), q)
            || Contains(r.CustomerName, q)
            || Contains(r.TaxCodeName, q)
            || Contains(r.AccountingStatusMessage, q);

    /// <summary>
    /// Null fields never match. The comparison ignores case and does not depend on culture.
    /// </summary>
    private static bool Contains(string? s, string q)
        => s is not null && s.Contains(q, StringComparison.OrdinalIgnoreCase);

    // Per-tab counts feed the TabOption labels (Customers (12), Items (34),
    // etc.). Cheap projections, no extra IO.
    public IFeed<int> CustomerCount => CustomerRows.Select(c => c.Count);

    public IFeed<int> ItemCount => ItemRows.Select(i => i.Count);

    public IFeed<int> TaxCodeCount => TaxCodeRows.Select(t => t.Count);

    /// <summary>
    /// This counts unfiltered rows, so the Invoices tab label stays the same while searching or
    /// filtering.
    /// </summary>
    public IFeed<int> CandidateCount => InvoiceRows.Select(b => b.Count);

    // Per-surface has-any-rows flags.
    public IFeed<bool> HasCustomers => CustomerRows.Select(c => c.Count > 0);

    public IFeed<bool> HasItems => ItemRows.Select(i => i.Count > 0);

    public IFeed<bool> HasTaxCodes => TaxCodeRows.Select(t => t.Count > 0);

    // Per-tab labels with the count in the label text, e.g. "Customers (12)".
    public IFeed<string> CustomersTabLabel => CustomerCount.Select(c => $"Customers ({c})");

    public IFeed<string> ItemsTabLabel => ItemCount.Select(i => $"Items ({i})");

    public IFeed<string> TaxCodesTabLabel => TaxCodeCount.Select(t => $"Tax Codes ({t})");

    public IFeed<string> InvoicesTabLabel => CandidateCount.Select(b => $"Invoices ({b})");

    // A/R accounts for the active company.
    public IState<ImmutableList<QboAccountDto>> ArAccounts
        => State.Value(this, () => ImmutableList<QboAccountDto>.Empty);

    // A/R account fallback.
    public IState<string?> ArAccountId => State.Value(this, () => (string?)null);

    public IState<string?> ArAccountName => State.Value(this, () => (string?)null);

    public IState<ImmutableList<QboTaxAgencyDto>> TaxAgencies
        => State.Value(this, () => ImmutableList<QboTaxAgencyDto>.Empty);

    // Per-table loading flags.
    public IState<bool> IsResolvingCustomers => State.Value(this, () => false);

    public IState<bool> IsResolvingItems => State.Value(this, () => false);

    public IState<bool> IsResolvingTaxCodes => State.Value(this, () => false);

    // Bulk-send loop state.
    public IState<bool> IsSending => State.Value(this, () => false);

    // True once at least one refresh pass has completed.
    public IState<bool> HasLoaded => State.Value(this, () => false);

    // Badge shows once a refresh has completed and nothing is busy.
    public IFeed<bool> ShowBadge
        => Feed.Combine(HasLoaded, IsBusy)
               .Select(t => t.Item1 && !t.Item2);

    // Status banner copy after the bulk-send loop finishes.
    public IState<string?> LastSendSummary => State.Value(this, () => (string?)null);

    // The active job, if any.
    public IState<Guid?> CurrentJobId => State.Value(this, () => (Guid?)null);

    // Chart of accounts for the active QBO company.
    public IState<ImmutableList<QboAccountDto>> Accounts
        => State.Value(this, () => ImmutableList<QboAccountDto>.Empty);

    // Filtered account subsets for the account pickers.
    public IFeed<ImmutableList<QboAccountDto>> IncomeAccounts
        => Accounts.Select(a => (ImmutableList<QboAccountDto>)[.. a.Where(x => x.Active && x.AccountType == "Income")]);

    /// <summary>
    /// Both the spaced and the unspaced spelling of the account type are accepted. Inactive
    /// accounts are left out.
    /// </summary>
    public IFeed<ImmutableList<QboAccountDto>> CogsAccounts
        => Accounts.Select(a => (ImmutableList<QboAccountDto>)[.. a.Where(x => x.Active && (x.AccountType == "Cost of Goods Sold" || x.AccountType == "CostOfGoodsSold"))]);

    /// <summary>
    /// Which accounts qualify is decided by QboItemAccountRules.IsInventoryAsset, the same rule
    /// HasNoInventoryAssetAccount uses.
    /// </summary>
    public IFeed<ImmutableList<QboAccountDto>> AssetAccounts
        => Accounts.Select(a => (ImmutableList<QboAccountDto>)[.. a.Where(QboItemAccountRules.IsInventoryAsset)]);

    // True when accounts are loaded and none of them is an inventory asset
    // account.
    public IFeed<bool> HasNoInventoryAssetAccount
        => Accounts.Select(a => a.Count > 0 && !a.Any(QboItemAccountRules.IsInventoryAsset));
}
