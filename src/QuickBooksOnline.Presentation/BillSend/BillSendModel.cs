using System.Collections.ObjectModel;
using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Services.Hub;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.BillSend;

[ReactiveBindable]
public partial record BillSendModel
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<BillSendModel> _logger;
    private readonly IAppInstanceContext _appInstance;
    private readonly IQboCompanyContext _companyContext;

    /// <summary>
    /// Backs ActivityEntries. It is the same instance for the model's lifetime, and ResetAsync
    /// clears it in place.
    /// </summary>
    private readonly ObservableCollection<ActivityEntry> aap = [];

    public BillSendModel(
        IGaltaroClient client,
        ILogger<BillSendModel> logger,
        IAppInstanceContext appInstance,
        IQboCompanyContext companyContext)
    {
        _client = client;
        _logger = logger;
        _appInstance = appInstance;
        _companyContext = companyContext;
    }

    public ObservableCollection<ActivityEntry> ActivityEntries => aap;

    // ---------------- Model-driven metadata ----------------------------
    //
    // These states are written only by the model (in Refresh / Reset / the
    // Show* methods) and read by views via `^Model.X` directly. The view
    // layers never write to them.

    public IState<bool> HasActiveCompany => State.Value(this, () => false);
    public IState<bool> IsBusy => State.Value(this, () => false);
    public IState<bool> NotConnected => State.Value(this, () => false);
    public IState<string?> ErrorMessage => State<string?>.Value(this, () => null);

    public IState<ImmutableList<BillSendVendorRow>> VendorRows =>
        State.Value(this, () => ImmutableList<BillSendVendorRow>.Empty);
    public IState<ImmutableList<QboItemRow>> ItemRows =>
        State.Value(this, () => ImmutableList<QboItemRow>.Empty);
    public IState<ImmutableList<BillSendBillRow>> BillRows =>
        State.Value(this, () => ImmutableList<BillSendBillRow>.Empty);

    // ---------------- Bill list filter --------------------------------
    public IState<string> BillSearchText => State.Value(this, () => string.Empty);
    public IState<QboSendRowFilter> BillRowFilter => State.Value(this, () => QboSendRowFilter.All);

    // Filtered projection of BillRows. View iterates this, not the raw list.
    // Case-insensitive. Searches PackingSlipId + VendorName + BillIdentifier
    // + AccountingStatusMessage so error text is searchable too.
    public IFeed<ImmutableList<BillSendBillRow>> FilteredBillRows =>
        Feed.Combine(BillRows, BillSearchText, BillRowFilter)
            .Select(t =>
            {
                var (rows, rawQuery, filter) = t;
                if (rows is null)
                {
                    return ImmutableList<BillSendBillRow>.Empty;
                }

                // A null or whitespace-only query counts as no query.
                var query = rawQuery?.Trim() ?? string.Empty;
                if (string.IsNullOrEmpty(query) && filter == QboSendRowFilter.All)
                {
                    // With no query and the All filter, the same list instance is returned, not a
                    // copy.
                    return rows;
                }
                return rows
                    .Where(r => (string.IsNullOrEmpty(query) || MatchesBillSearch(r, query)) &&
                                filter.Matches(r.NeedsAttention))
                    .ToImmutableList();
            });

    // ---- Bill pagination --------------------------------------------
    //
    // Project the filtered list through CurrentPage/PageSize so the grid
    // only renders one page's rows at a time. Empty / all-filtered states
    // still flow through — `(0, …)` page works as "show nothing" rather
    // than throwing. The chevron displays "page N of M" using FilteredBillCount
    // so the user always sees the same total they'd see at "All".

    /// <summary>Current page index, 1-based.</summary>
    public IState<uint> BillCurrentPage => State.Value(this, () => 1u);

    /// <summary>Rows per page on the bill grid. Default 25.</summary>
    public IState<uint> BillPageSize => State.Value(this, () => 25u);

    /// <summary>Filtered count (before page slicing). Used for the chevron
    ///  "page N of M" + "showing X–Y of Z" copy + endpoint-disable logic.</summary>
    public IFeed<uint> FilteredBillCount =>
        FilteredBillRows.Select(r => r is null ? 0u : (uint)r.Count);

    /// <summary>
    /// What the BillGrid's ItemsSource binds to. One page's worth of rows
    /// off <see cref="FilteredBillRows"/>, sliced with
    /// <c>Skip((Page-1)*PageSize).Take(PageSize)</c>. Recomputes on every
    /// paginate / filter / search change.
    /// </summary>
    public IFeed<ImmutableList<BillSendBillRow>> PagedFilteredBillRows =>
        Feed.Combine(FilteredBillRows, BillCurrentPage, BillPageSize)
            .Select(t =>
            {
                var (rows, page, size) = t;
                if (rows is null || rows.Count == 0)
                {
                    return ImmutableList<BillSendBillRow>.Empty;
                }

                // Defensive fallbacks the bindable may surface during
                // pre-init — clamp page >= 1 and size >= 1 so we never
                // divide-by-zero or Skip(negative).
                if (size == 0) size = 25;
                if (page == 0) page = 1;

                // Pages are 1-based. For example, page 3 at size 25 skips 50 and shows rows 51–75.
                var skip = (int)((page - 1) * size);
                // BillCurrentPage itself isn't changed, so the state can still hold the
                // out-of-range page.
                if (skip >= rows.Count)
                {
                    // Out of range after a row removal — fall back to
                    // the first page so the grid isn't empty-only.
                    skip = 0;
                }

                // The last page can be short. For example, 60 rows at size 25 gives 10 rows on
                // page 3.
                return rows.Skip(skip).Take((int)size).ToImmutableList();
            });

    /// <summary>
    /// A match in any one of the four fields is enough.
    /// </summary>
    private static bool MatchesBillSearch(BillSendBillRow r, string q) =>
        Contains(r.PackingSlipId.ToString(), q) ||
        Contains(r.VendorName, q) ||
        Contains(r.BillIdentifier, q) ||
        Contains(r.AccountingStatusMessage, q);

    /// <summary>
    /// A null field never matches. PackingSlipId is searched as its decimal text, so "12" also
    /// matches slip 1234.
    /// </summary>
    private static bool Contains(string? s, string q) =>
        s is not null && s.Contains(q, StringComparison.OrdinalIgnoreCase);

    public IFeed<int> VendorCount => VendorRows.Select(v => v.Count);
    public IFeed<int> ItemCount => ItemRows.Select(i => i.Count);
    public IFeed<int> BillCount => BillRows.Select(b => b.Count);

    public IFeed<bool> HasVendors => VendorRows.Select(v => v.Count > 0);
    public IFeed<bool> HasItems => ItemRows.Select(i => i.Count > 0);
    public IFeed<bool> HasBills => BillRows.Select(b => b.Count > 0);
    public IFeed<string> VendorsTabLabel => VendorCount.Select(c => $"Vendors ({c})");
    public IFeed<string> ItemsTabLabel => ItemCount.Select(c => $"Items ({c})");
    /// <summary>
    /// These count the unfiltered lists, so the labels don't change with the search or row filter.
    /// For example, 3 vendor rows give "Vendors (3)".
    /// </summary>
    public IFeed<string> BillsTabLabel => BillCount.Select(c => $"Bills ({c})");

    // ---------------- Per-run state ------------------------------------
    //
    // ApAccountId / ApAccountName hold the saved accounts-payable setting
    // for the active company; ApAccounts is the live AP-only filtered
    // list shown in the Bills tab dropdown.

    public IState<ImmutableList<QboAccountDto>> ApAccounts =>
        State.Value(this, () => ImmutableList<QboAccountDto>.Empty);
    public IState<string?> ApAccountId => State<string?>.Value(this, () => null);
    public IState<string?> ApAccountName => State<string?>.Value(this, () => null);
    public IState<bool> IsResolvingVendors => State.Value(this, () => false);
    public IState<bool> IsResolvingItems => State.Value(this, () => false);
    public IState<bool> IsSending => State.Value(this, () => false);
    public IState<bool> HasLoaded => State.Value(this, () => false);


    /// <summary>
    /// Drives the Bills sub-item's badge. True once a load has finished
    /// and no fetch is currently running.
    /// </summary>
    public IFeed<bool> ShowBadge => Feed.Combine(HasLoaded, IsBusy).Select(t => t.Item1 && !t.Item2);

    /// <summary>Summary text from the last successful send ("Sent N bills").</summary>
    public IState<string?> LastSendSummary => State<string?>.Value(this, () => null);

    /// <summary>
    /// Holds the job id from the latest vendor or item resolve request; ResetAsync clears it.
    /// </summary>
    public IState<Guid?> CurrentJobId => State<Guid?>.Value(this, () => null);

    /// <summary>
    /// QBO accounts loaded by the bill load into <see cref="Accounts"/>.
    /// Filtered projections drive the per-item account comboboxes; each is
    /// a deterministic re-projection so the comboboxes pick up the new list
    /// whenever Accounts updates.
    /// </summary>
    public IState<ImmutableList<QboAccountDto>> Accounts =>
        State.Value(this, () => ImmutableList<QboAccountDto>.Empty);

    // Filtered projections (Active accounts only) — consumed by the
    // per-item Income / COGS dropdowns.
    public IFeed<ImmutableList<QboAccountDto>> IncomeAccounts =>
        Accounts.Select(a => a.Where(x => x.Active && x.AccountType == "Income").ToImmutableList());
    /// <summary>
    /// Both the spaced and the unspaced COGS AccountType spelling are accepted.
    /// </summary>
    public IFeed<ImmutableList<QboAccountDto>> CogsAccounts =>
        Accounts.Select(a => a.Where(x => x.Active
            && (x.AccountType == "Cost of Goods Sold" || x.AccountType == "CostOfGoodsSold"))
            .ToImmutableList());
    // Only a genuine Other Current Asset "Inventory asset" is valid; QBO
    // rejects an Expense "Cost of Goods Sold" here (code 6000).
    public IFeed<ImmutableList<QboAccountDto>> AssetAccounts =>
        Accounts.Select(a => a.Where(QboItemAccountRules.IsInventoryAsset).ToImmutableList());
    // True once the Accounts feed has loaded but the company has no
    // "Inventory asset" account — an Inventory item then can't be built,
    // so the view points the advisor at adding one.
    public IFeed<bool> HasNoInventoryAssetAccount =>
        Accounts.Select(a => a.Count > 0 && !a.Any(QboItemAccountRules.IsInventoryAsset));
    // Bills tab "Line account" pick list — Expense-type accounts only.
    public IFeed<ImmutableList<QboAccountDto>> ExpenseAccounts =>
        Accounts.Select(a => a.Where(x => x.Active && x.AccountType == "Expense").ToImmutableList());

    // ---- Load take (how many bills the next preflight loads) ----------

    /// <summary>
    /// Takes from the invoice API, Qbo only. Defaults to 200 — the grid
    /// virtualizes, so a large list stays responsive, and 200 clears a
    /// 10-bills-a-day backlog in a couple of month loads. Presets run
    /// from the <c>BillSendSettingsSheet</c>; this is its single home.
    /// </summary>
    public IState<int> LoadTake => State.Value(this, () => 200);

    /// <summary>Reset to false whenever a fresh batch is loaded.</summary>
    public IState<bool> SendCompleted => State.Value(this, () => false);
    public async ValueTask SetLoadTakeAsync(int take, CancellationToken ct = default)
    {
        // Picking the current take again does nothing, so it never triggers a reload.
        if (await LoadTake == take)
        {
            return;
        }

        await LoadTake.SetAsync(take, ct);
        // Reload at the new size so the grid matches the picked take at
        // once. RefreshAsync already replaces every list and paints the new
        // result as it lands -- clearing first here would just show a
        // second blank state for the same load.
        await RefreshAsync(ct);
    }

    /// <summary>
    /// Start a fresh batch: reset the send flag and the page, then load the
    /// next <see cref="LoadTake"/> bills. Takes only the newest LoadTake
    /// Qbo-only bills — it does not page to the end. Preexisting bills
    /// (AccountingId set) can't be sent, so a "Load all" would walk the
    /// whole history and read like a crash.
    /// </summary>
    public async ValueTask LoadNextBatchAsync(CancellationToken ct = default)
    {
        // Both resets happen before the reload, so the grid starts at page 1 of the new batch even
        // if the load fails.
        await SendCompleted.SetAsync(false, ct);
        await BillCurrentPage.SetAsync(1u, ct);
        await RefreshAsync(ct);
    }

    /// <summary>
    /// Re-fetch the next LoadTake bills from the preflight endpoint. Vendor
    /// + item resolution is a separate action (ResolveVendorsAsync /
    /// ResolveItemsAsync) so this stays quick.
    /// </summary>
    public async ValueTask RefreshAsync(CancellationToken ct = default)
    {
        // IsBusy goes true before the company check, so every exit path, including the no-company
        // one, must set it back to false.
        await IsBusy.SetAsync(true, ct);
        await NotConnected.SetAsync(false, ct);
        await State.UpdateAsync(ErrorMessage, _ => null, ct);

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            // With no active company the row lists are emptied, but HasLoaded, the accounts and
            // the AP selection keep their previous values.
            await ClearAllAsync(ct);
            await IsBusy.SetAsync(false, ct);
            return;
        }

        try
        {
            // Read the picked take while IsBusy is still true, so the load
            // uses the size the user just selected.
            var take = await LoadTake;

            // Fetch into locals first; only publish once the whole load
            // lands. Publishing each list as soon as its part returned let
            // the views bind to a half-built batch - a bill row whose vendor
            // id wasn't in VendorRows yet. Now nothing the view reads
            // changes until the batch is complete.
            //
            // The endpoint returns the newest unapproved top-level Qbo bills
            // first, so the newest take=<N> bills are available and there's
            // no need to keep calling until exhaustion.
            var response = await _client.GaltaroTenant.QuickBooksOnline.GetBillPreflightAsync(
                companyId.Value,
                QuickBooksOnlineInvoiceFilterEnum.Qbo,
                take);

            var loadedVendorRows = response.Vendors.Select(v => new BillSendVendorRow(v)).ToImmutableList();
            var loadedItemRows = response.Items.Select(i => new QboItemRow(i)).ToImmutableList();
            var loadedBillRows = response.Bills.Select(b => new BillSendBillRow(b)).ToImmutableList();

            // One complete, consistent snapshot, published together.
            await VendorRows.UpdateAsync(_ => loadedVendorRows, ct);
            await ItemRows.UpdateAsync(_ => loadedItemRows, ct);
            await BillRows.UpdateAsync(_ => loadedBillRows, ct);
            // HasLoaded flips only after all three lists are published. The checks below then
            // change those published rows in place (item links, vendor readiness) and may append
            // vendor rows.
            await HasLoaded.SetAsync(true, ct);

            // Pull the same AP-only filter the Bills tab dropdown uses.
            await LoadApAccountAsync(companyId.Value, ct);

            // Pre-flight checks then run in one shot — they happen
            // alongside the bill list load because by the time the user
            // opens the Vendors / Items / Bills tab the data is already
            // there. ResolveVendorsAsync / ResolveItemsAsync stay
            // available to re-check after creating inventory start items
            // or resolving vendors below.
            //
            // 1. QBO item-existence check. The local DB's AccountingId
            //    for an item is only "already in QBO" if the file still
            //    contains that item — a deleted one'd otherwise resurface
            //    as Init with no indication.
            await CheckItemsInQboAsync(companyId.Value, loadedItemRows, ct);

            // 2. QBO vendor realm-check. A vendor legitimately "exists in QBO"
            //    but can belong to another company's realm: the server only
            //    creates under the calling company's credentials, so a member
            //    shared between companies got synced under someone else's file.
            //    Such a vendor is wrongly marked ready and its bill then fails
            //    on send with "entity not found". Flip those back so the
            //    Vendors tab offers the create, and the status names the cause.
            await CheckVendorsInRealmAsync(companyId.Value, loadedBillRows, loadedVendorRows, ct);

            // 3. If we have items to show, also load the QBO accounts so
            //    the per-item account dropdowns can populate.
            if (loadedItemRows.Count > 0)
            {
                // Accounts is refetched only when there are items. With none, the accounts from an
                // earlier load stay in place.
                await FetchAccountsAsync(companyId.Value, ct);
            }

            // Reaching the take counts as truncated. For example, take 200 with exactly 200 bills
            // returned logs a warning even if no more exist.
            var truncated = loadedBillRows.Count >= take;
            var hint = truncated
                ? " — that's the current load limit, so there are probably more. Raise \"Rows to load\" in the filter panel, or send these and use Clear & load next batch."
                : string.Empty;
            AddActivity(
                $"Loaded {loadedBillRows.Count} bill(s), {loadedVendorRows.Count} vendor(s) to resolve, {loadedItemRows.Count} item(s) to resolve{hint}",
                truncated ? ActivityEntryStatus.Warning : ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            // Only the preflight fetch and the publishing steps end up here, because the later
            // checks catch their own failures. A failed fetch leaves the previous lists in place.
            _logger.LogError(ex, "Loading QBO bill preflight failed");
            await State.UpdateAsync(ErrorMessage, _ => ex.Message, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>Show the "not connected" state and drop all loaded rows.</summary>
    public async ValueTask ShowNotConnectedAsync(CancellationToken ct = default)
    {
        await IsBusy.SetAsync(false, ct);
        await NotConnected.SetAsync(true, ct);
        await HasLoaded.SetAsync(false, ct);
        await State.UpdateAsync(ErrorMessage, _ => null, ct);
        await ClearAllAsync(ct);
    }

    /// <summary>Show the "unsupported" state and drop all loaded rows.</summary>
    public async ValueTask ShowUnsupportedAsync(CancellationToken ct = default)
    {
        // Differs from ShowNotConnectedAsync only in leaving NotConnected false.
        await IsBusy.SetAsync(false, ct);
        await NotConnected.SetAsync(false, ct);
        await HasLoaded.SetAsync(false, ct);
        await State.UpdateAsync(ErrorMessage, _ => null, ct);
        await ClearAllAsync(ct);
    }

    /// <summary>Return every state to its initial value and clear the activity log.</summary>
    public async ValueTask ResetAsync(CancellationToken ct = default)
    {
        // LoadTake, page, page size, search text, row filter, SendCompleted and the AP list and
        // selection keep their values. ActivityEntries is emptied last.
        await IsBusy.SetAsync(false, ct);
        await NotConnected.SetAsync(false, ct);
        await HasLoaded.SetAsync(false, ct);
        await HasActiveCompany.SetAsync(false, ct);
        await State.UpdateAsync(ErrorMessage, _ => null, ct);
        await State.UpdateAsync(LastSendSummary, _ => null, ct);
        await CurrentJobId.SetAsync(null, ct);
        await IsResolvingVendors.SetAsync(false, ct);
        await IsResolvingItems.SetAsync(false, ct);
        await IsSending.SetAsync(false, ct);
        await ClearAllAsync(ct);
        await Accounts.UpdateAsync(_ => ImmutableList<QboAccountDto>.Empty, ct);
        ActivityEntries.Clear();
    }

    /// <summary>
    /// Resolve a single vendor row against QBO. On success the whole load
    /// is refreshed so the bills pick up the vendor's new state.
    /// </summary>
    public async Task ResolveVendorRowAsync(BillSendVendorRow row, CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        // Rows already resolved are skipped, so a repeated click sends nothing.
        if (companyId is null || row.IsResolved)
        {
            return;
        }

        row.IsResolving = true;
        row.ErrorMessage = null;
        var pending = AddActivity($"Resolving vendor: {row.Name}...");

        try
        {
            var response = await _client.GaltaroTenant.QuickBooksOnline.ResolveBillVendorAsync(
                new QboResolveVendorRequestDto(row.VendorId, companyId.Value));

            if (response.Success)
            {
                row.IsResolved = true;
                row.ResolvedAccountingId = response.AccountingId;
                pending.Status = ActivityEntryStatus.Completed;
                pending.Text = $"Resolved vendor: {row.Name} → {response.AccountingId}";
                // The reload builds new row objects from the response. The flags set on this row
                // only show until those are published, and finally still clears IsResolving on
                // this instance.
                await RefreshAsync(ct);
                return;
            }

            row.ErrorMessage = response.ErrorMessage;
            pending.Status = ActivityEntryStatus.Error;
            pending.Text = $"Failed to resolve vendor {row.Name}: {response.ErrorMessage}";
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to resolve vendor {VendorId}", row.VendorId);
            row.ErrorMessage = ex.Message;
            pending.Status = ActivityEntryStatus.Error;
            pending.Text = $"Failed to resolve vendor {row.Name}: {ex.Message}";
        }
        finally
        {
            row.IsResolving = false;
        }
    }

    /// <summary>
    /// Run the vendor stage of the sync for every loaded bill — no bills are
    /// sent — then apply the job's outcome to the vendor rows and re-check
    /// the bills those vendors were blocking.
    /// </summary>
    public async Task ResolveVendorsAsync(CancellationToken ct = default)
    {
        var vendors = await VendorRows;
        if (vendors is null || vendors.Count == 0)
        {
            return;
        }

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        await IsResolvingVendors.SetAsync(true, ct);
        var pending = AddActivity($"Resolving {vendors.Count} vendor(s)...");

        try
        {
            var bills = await BillRows;
            var slipIds = bills?.Select(b => b.PackingSlipId).ToList() ?? new List<int>();
            // This return is inside try, so finally still clears IsResolvingVendors. The rows are
            // untouched because they are only reset after this check.
            if (slipIds.Count == 0)
            {
                pending.Status = ActivityEntryStatus.Warning;
                pending.Text = "No bills loaded to resolve vendors for.";
                return;
            }

            // Every row is reset before the call so an earlier success doesn't stay marked while
            // the job runs.
            foreach (var row in vendors)
            {
                row.ErrorMessage = null;
                row.IsResolved = false;
                row.IsResolving = true;
            }

            // Only the Vendor stage is requested. The loaded bills go along as scope, but none of
            // them is sent.
            var response = await _client.GaltaroTenant.QuickBooksOnline.SendBillsAsync(
                new QuickBooksOnlineSendRequestDto(
                    companyId.Value,
                    slipIds,
                    _appInstance.InstanceId,
                    [(byte)QboBillSyncStageEnum.Vendor],
                    null,
                    null));
            await CurrentJobId.SetAsync(response.JobId, ct);

            pending.Status = ActivityEntryStatus.Completed;
            pending.Text = $"Resolving vendors for {slipIds.Count} bill(s) — no bills are sent (watch the status panel).";

            await ApplyResolveOutcomeAsync(vendors, response.JobId, QboBillSyncStageEnum.Vendor, "vendor", pending, ct);
            // Blockers are reconciled after the outcome is applied because the reconcile reads
            // IsResolved from the rows.
            await ReconcileBillBlockersAsync(QboBillSyncStageEnum.Vendor, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to resolve vendors");
            pending.Status = ActivityEntryStatus.Error;
            pending.Text = $"Failed to resolve vendors: {ex.Message}";

            foreach (var row in vendors)
            {
                row.IsResolving = false;
                row.ErrorMessage = ex.Message;
            }
        }
        finally
        {
            foreach (var row in vendors)
            {
                row.IsResolving = false;
            }

            await IsResolvingVendors.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Run the item stage of the sync for every loaded bill — no bills are
    /// sent. Items in <paramref name="itemScope"/> (or all items when it is
    /// null) are processed; those marked for a backdated inventory start go
    /// along so the server can apply it.
    /// </summary>
    public async Task ResolveItemsAsync(IReadOnlyList<int>? itemScope = null, CancellationToken ct = default)
    {
        var allItems = await ItemRows;
        if (allItems is null || allItems.Count == 0)
        {
            return;
        }

        // With a scope, only rows whose ProductCompanyId is listed take part. A scope that matches
        // no loaded row returns before anything is sent, and the scope itself goes to the server
        // unchanged.
        IReadOnlyList<QboItemRow> items = itemScope is not null
            ? allItems.Where(i => itemScope.Contains(i.ProductCompanyId)).ToList()
            : allItems;
        if (items.Count == 0)
        {
            return;
        }

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        await IsResolvingItems.SetAsync(true, ct);
        var pending = AddActivity($"Resolving {items.Count} item(s)...");

        try
        {
            var bills = await BillRows;
            var slipIds = bills?.Select(b => b.PackingSlipId).ToList() ?? new List<int>();
            if (slipIds.Count == 0)
            {
                pending.Status = ActivityEntryStatus.Warning;
                pending.Text = "No bills loaded to resolve items for.";
                return;
            }

            foreach (var row in items)
            {
                row.ErrorMessage = null;
                row.IsResolved = false;
                row.IsResolving = true;
            }

            // Only rows that both offer an inventory start date and have it ticked go as
            // backdated. An empty list is sent as null.
            var backdated = items
                .Where(i => i.HasInventoryStartDateOffer && i.BackdateInventoryStart)
                .Select(i => i.ProductCompanyId)
                .ToList();

            var response = await _client.GaltaroTenant.QuickBooksOnline.SendBillsAsync(
                new QuickBooksOnlineSendRequestDto(
                    companyId.Value,
                    slipIds,
                    _appInstance.InstanceId,
                    [(byte)QboBillSyncStageEnum.Item],
                    itemScope,
                    backdated.Count > 0 ? backdated : null));
            await CurrentJobId.SetAsync(response.JobId, ct);

            pending.Status = ActivityEntryStatus.Completed;
            pending.Text = $"Resolving items for {slipIds.Count} bill(s) — no bills are sent (watch the status panel).";

            await ApplyResolveOutcomeAsync(items, response.JobId, QboBillSyncStageEnum.Item, "item", pending, ct);
            // Runs after the outcome so the item rows already carry their final IsResolved and
            // error state.
            await ReconcileBillBlockersAsync(QboBillSyncStageEnum.Item, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to resolve items");
            pending.Status = ActivityEntryStatus.Error;
            pending.Text = $"Failed to resolve items: {ex.Message}";

            foreach (var row in items)
            {
                row.IsResolving = false;
                row.ErrorMessage = ex.Message;
            }
        }
        finally
        {
            foreach (var row in items)
            {
                row.IsResolving = false;
            }

            await IsResolvingItems.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Wait for the resolve job and apply its stage result to the rows: a
    /// row with a failure gets that message, the rest are marked resolved
    /// once the stage has handled them all. Failures that don't belong to a
    /// row are appended to the activity entry.
    /// </summary>
    private async Task ApplyResolveOutcomeAsync<TRow>(
        IEnumerable<TRow> rows,
        Guid? jobId,
        QboBillSyncStageEnum stage,
        string kind,
        ActivityEntry entry,
        CancellationToken ct)
        where TRow : IQboResolvableRow
    {
        // With no job id there is nothing to wait for. Rows only stop spinning and keep the
        // IsResolved false they were reset to.
        if (jobId is not Guid id)
        {
            foreach (var row in rows)
            {
                row.IsResolving = false;
            }
            return;
        }

        var snapshot = await PollJobUntilDoneAsync(id, ct);
        // A null snapshot means the poll gave up. Rows stay unresolved and the entry tells the
        // user to refresh.
        if (snapshot is null)
        {
            foreach (var row in rows)
            {
                row.IsResolving = false;
            }
            entry.Status = ActivityEntryStatus.Warning;
            entry.Text = $"Still resolving {kind}s — the job is taking longer than expected. Refresh to see the result.";
            return;
        }

        // A missing stage snapshot counts as zero handled and no failures, so no row is marked
        // resolved.
        var stageSnapshot = snapshot.Stages.FirstOrDefault(s => s.Stage == (int)stage);
        var failures = stageSnapshot?.Failures ?? Array.Empty<JobFailure>();

        var failureById = new Dictionary<int, string>();
        foreach (var failure in failures)
        {
            // A later failure for the same EntityId overwrites an earlier one, so a row shows only
            // the last message.
            failureById[failure.EntityId] = failure.Message;
        }

        var rowList = rows.ToList();
        var rowIds = rowList.Select(r => r.ResolveEntityId).ToHashSet();
        // The stage counts as finished once Processed + Failed covers every row passed in. For
        // example, 5 rows with 3 processed and 1 failed gives handled 4, so no row is marked
        // resolved, and the summary reports max(4 - failures, 0).
        var handled = (stageSnapshot?.Processed ?? 0) + (stageSnapshot?.Failed ?? 0);
        var stageFinished = handled >= rowList.Count;

        var resolvedCount = 0;
        foreach (var row in rowList)
        {
            row.IsResolving = false;
            // A row with a failure keeps IsResolved false. A row without one is marked resolved
            // only when the whole stage finished, so rows the job never reached stay unresolved
            // instead of looking done.
            if (failureById.TryGetValue(row.ResolveEntityId, out var message))
            {
                row.ErrorMessage = message;
            }
            else if (stageFinished)
            {
                row.IsResolved = true;
                resolvedCount++;
            }
        }

        // This counts distinct failing ids that belong to these rows. Failures for other ids are
        // reported by message instead, with blank and repeated messages dropped.
        var rowFailures = failureById.Keys.Count(rowIds.Contains);
        var otherFailures = failures
            .Where(f => !rowIds.Contains(f.EntityId))
            .Select(f => f.Message)
            .Where(m => !string.IsNullOrWhiteSpace(m))
            .Distinct()
            .ToList();
        var totalFailures = rowFailures + otherFailures.Count;
        // When the stage finished, this is the number of rows actually marked. Otherwise it is
        // estimated from the stage totals and floored at zero.
        var succeeded = stageFinished ? resolvedCount : Math.Max(handled - totalFailures, 0);

        // Order matters here. A job that handled nothing and reported nothing reads as "nothing
        // needed". Failures that fit no row make the entry an error only when no row failed;
        // otherwise they are appended to the warning or success text.
        if (handled == 0 && totalFailures == 0)
        {
            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = $"No {kind}s needed resolving.";
        }
        else if (rowFailures == 0 && otherFailures.Count > 0)
        {
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Resolving {kind}s failed: {string.Join(" ", otherFailures)}";
        }
        else
        {
            entry.Status = totalFailures == 0 ? ActivityEntryStatus.Completed : ActivityEntryStatus.Warning;
            entry.Text = totalFailures == 0
                ? $"Resolved {succeeded} {kind}(s)."
                : $"Resolved {succeeded} {kind}(s); {rowFailures} failed — see the row(s) for the reason.";
            if (otherFailures.Count > 0)
            {
                entry.Text += $" Also: {string.Join(" ", otherFailures)}";
            }
        }
    }

    /// <summary>
    /// Re-resolve each loaded bill's blocker flags against the edits the
    /// user just made in the Vendors and/or Items tab. Bill-side flags never
    /// update when those tabs settle, so without this an edit would strand a
    /// bill even after every blocker is fixed.
    ///
    /// Stage-aware on purpose. Creating vendors must not also flip bills that
    /// are blocked only by items: such a bill would be queued just as it
    /// errors against its still-missing item.
    /// </summary>
    private async Task ReconcileBillBlockersAsync(QboBillSyncStageEnum stage, CancellationToken ct)
    {
        // Bill rows are changed in place; the BillRows list itself is not republished.
        var bills = await BillRows;
        if (bills is null || bills.Count == 0)
        {
            return;
        }

        // Vendor VM rows land under their QBO id, the same key bills carry.
        if (stage == QboBillSyncStageEnum.Vendor)
        {
            // Only rows resolved without an error count. A bill whose vendor is among them becomes
            // ready, and no bill is ever flipped back to not ready here.
            var resolved = (await VendorRows)!
                .Where(r => r.IsResolved && !r.HasError)
                .Select(r => r.VendorId)
                .ToHashSet();
            if (resolved.Count == 0)
            {
                return;
            }

            foreach (var bill in bills)
            {
                if (!bill.VendorReady && resolved.Contains(bill.VendorId))
                {
                    bill.VendorReady = true;
                }
            }

            return;
        }

        // Any stage other than Vendor or Item changes no bill.
        if (stage != QboBillSyncStageEnum.Item)
        {
            return;
        }

        // Item side: the grid row that settled (and gets flagged resolved) is
        // keyed by ProductCompanyId, so that's what "still needs work" means
        // here — an item create resolves to a different id, keyed by
        // QboItemKey (V049).
        var stillNeedsWork = (await ItemRows)!
            .Where(i => !i.IsResolved || i.HasError)
            .Select(i => i.ProductCompanyId)
            .ToHashSet();
        // A bill becomes items-ready only when none of its detail lines uses a product that is
        // still unresolved or in error. Products with no row in ItemRows don't hold a bill back.
        foreach (var bill in bills)
        {
            if (bill.ItemsReady
                || bill.Details.Any(d => stillNeedsWork.Contains(d.ProductCompanyId)))
            {
                continue;
            }

            bill.ItemsReady = true;
        }
    }

    /// <summary>
    /// Persist the user's per-item Income / COGS / Asset picks via the
    /// API. Thin wrapper around <see cref="QboItemAccountPersistence"/>.
    /// </summary>
    public Task SaveItemAccountsAsync(IReadOnlyList<QboItemRow> rows, CancellationToken ct = default)
        => QboItemAccountPersistence.PersistItemAccountsAsync(_client, _companyContext, _logger, rows, ct);

    /// <summary>
    /// Null text is stored as empty, which the filtered feed treats as no search.
    /// </summary>
    public async ValueTask SetBillFilterAsync(string? text, QboSendRowFilter filter, CancellationToken ct = default)
    {
        await State.UpdateAsync(BillSearchText, _ => text ?? string.Empty, ct);
        await BillRowFilter.SetAsync(filter, ct);
        // Always snap back to page 1 on a new query — typing a vendor name
        // on page 7 should still show the matching rows from page 1, not nothing.
        await BillCurrentPage.SetAsync(1u, ct);
    }

    /// <summary>
    /// Toggle the per-pack send flag for the selected rows (the cross-company
    /// superset, plus an audit row per changed pack in each owning company).
    /// The server filters each id to what's eligible — only packs that carry
    /// a send-eligible transaction — so this is safe to fire on the whole
    /// selection; turning Send off removes packs from the next run.
    /// </summary>
    public async Task SetBillSendFlagAsync(
        IReadOnlyList<BillSendBillRow> rows,
        bool send,
        CancellationToken ct = default)
    {
        if (rows.Count == 0)
        {
            return;
        }

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        var verb = send ? "Turning on" : "Turning off";
        var pending = AddActivity($"{verb} Send for {rows.Count} bill(s)...");

        // Optimistic: reflect immediately; reverted below on a hard failure.
        // Keyed on the pack id (transaction ids are pack-scoped, so one id
        // can't stand for a cross-company row).
        foreach (var r in rows)
        {
            // The flag is applied before the request so the grid reacts at once. On any exception
            // the opposite flag is applied to every row in the list.
            r.ApplySendFlag(send);
        }

        try
        {
            var resp = await _client.GaltaroTenant.QuickBooksOnline.SetBillSendFlagAsync(
                new QboSetBillSendFlagRequestDto(companyId.Value, rows.Select(r => r.PackingSlipId).ToList(), send));

            // Updated comes from the server and can differ from rows.Count.
            pending.Status = ActivityEntryStatus.Completed;
            pending.Text = send
                ? $"Send turned on for {resp.Updated} bill(s)."
                : $"Send turned off for {resp.Updated} bill(s) — they stay listed until you Refresh.";
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to set the bill send flag");

            foreach (var r in rows)
            {
                r.ApplySendFlag(!send);
            }

            pending.Status = ActivityEntryStatus.Error;
            pending.Text = $"Failed to change Send on {rows.Count} bill(s): {ex.Message}";
        }
    }

    /// <summary>
    /// Send a single packing slip now by calling the per-ID send endpoint.
    /// The API server does the inline poll for this endpoint so by the
    /// time the response arrives the row is already settled.
    /// </summary>
    public async Task SendOneBillRowAsync(BillSendBillRow row, CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        // The row shows Sending until the call returns. Nothing is reloaded afterwards, so only
        // this row's status changes.
        row.SendStatus = QboRowSendStatus.Sending;
        row.SendErrorMessage = null;

        try
        {
            var response = await _client.GaltaroTenant.QuickBooksOnline.SendOneBillAsync(
                new QboSendOneBillRequestDto(companyId.Value, row.PackingSlipId));

            if (response.Success)
            {
                row.SendStatus = QboRowSendStatus.Sent;
                AddActivity($"Sent Slip #{row.PackingSlipId} → {response.AccountingId}",
                    ActivityEntryStatus.Completed);
            }
            else
            {
                row.SendStatus = QboRowSendStatus.Failed;
                row.SendErrorMessage = response.ErrorMessage;
                AddActivity($"Failed Slip #{row.PackingSlipId}: {response.ErrorMessage}",
                    ActivityEntryStatus.Error);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed sending bill {SlipId}", row.PackingSlipId);
            row.SendStatus = QboRowSendStatus.Failed;
            row.SendErrorMessage = ex.Message;
            AddActivity($"Failed Slip #{row.PackingSlipId}: {ex.Message}",
                ActivityEntryStatus.Error);
        }
    }

    /// <summary>
    /// Loads the QBO Accounts Payable account list and the currently saved
    /// accounts-payable setting for the active company. The list backs the
    /// Bills footer combo; the saved setting pre-selects it.
    /// </summary>
    private async Task LoadApAccountAsync(int companyId, CancellationToken ct)
    {
        try
        {
            var accounts = await _client.GaltaroTenant.QuickBooksOnline.GetQboAccountsAsync(companyId);
            // Only active accounts of type "Accounts Payable" are listed.
            await ApAccounts.UpdateAsync(
                _ => accounts.Where(a => a.Active && a.AccountType == "Accounts Payable").ToImmutableList(),
                ct);

            var settings = await _client.GaltaroTenant.QuickBooksOnline.GetAccountSettingsAsync(companyId);
            await ApAccountId.UpdateAsync(_ => settings.AccountsPayableId, ct);
            await ApAccountName.UpdateAsync(_ => settings.AccountsPayableName, ct);
        }
        catch (Exception ex)
        {
            // If the account list fails, the saved setting isn't read either. The previous values
            // stay, and nothing reaches the activity log.
            _logger.LogWarning(ex, "Loading the QBO Accounts Payable setting failed");
        }
    }

    /// <summary>
    /// Persist the chosen Accounts Payable account for the active company
    /// so a footer-only pick survives the next run (the Bills footer calls
    /// this on selection). Updates the state immediately so the UI reflects
    /// the change; a save failure is logged and surfaced on the activity
    /// log but doesn't roll the in-memory pick back.
    /// </summary>
    public async Task SetApAccountAsync(QboAccountDto account, CancellationToken ct = default)
    {
        // With no active company nothing changes, not even the in-memory pick.
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        // The pick is shown before the save and stays even if the save throws.
        await ApAccountId.UpdateAsync(_ => account.Id, ct);
        // Falls back to Name when FullyQualifiedName is null.
        await ApAccountName.UpdateAsync(_ => account.FullyQualifiedName ?? account.Name, ct);

        try
        {
            await _client.GaltaroTenant.QuickBooksOnline.SaveAccountSettingsAsync(
                companyId.Value,
                null,
                account.Id);
            AddActivity($"Accounts Payable set to {account.FullyQualifiedName ?? account.Name}.",
                ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Saving the QBO Accounts Payable setting failed");
            AddActivity($"Could not save the Accounts Payable account: {ex.Message}",
                ActivityEntryStatus.Error);
        }
    }

    private async Task CheckItemsInQboAsync(int companyId, IReadOnlyList<QboItemRow> itemRows, CancellationToken ct)
    {
        // Only rows still on the Init path are candidates to be found in QBO —
        // a row already known valid or needing work doesn't need re-checking.
        var candidates = itemRows.Where(i => i.NeedsCreate).ToList();
        if (candidates.Count == 0)
        {
            return;
        }

        try
        {
            // Keyed by the stable synthetic id — the server looks up by the
            // (name, type) QboItemKey, so it returns the same QBO id the write
            // path would for the same logical item (V049).
            var foundMatches = await _client.GaltaroTenant.QuickBooksOnline
                .CheckItemsInQboAsync(companyId, candidates.Select(i => i.ProductCompanyId).ToList());

            if (foundMatches.Count == 0)
            {
                return;
            }

            // ToDictionary throws on a repeated ProductCompanyId. The catch below then logs it,
            // and no row is linked.
            var byProduct = candidates.ToDictionary(i => i.ProductCompanyId);
            foreach (var match in foundMatches)
            {
                // Matches for ids that weren't candidates are skipped, but the activity count
                // below still includes them.
                if (byProduct.TryGetValue(match.ProductCompanyId, out var row))
                {
                    row.MarkFoundInQbo(match.QboItemId);
                }
            }

            AddActivity(
                $"{foundMatches.Count} item(s) already exist in QuickBooks and will be linked, not created.",
                ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            // A failed check leaves every candidate on the create path and adds nothing to the
            // activity log.
            _logger.LogWarning(ex, "QBO item existence check failed");
        }
    }

    /// <summary>
    /// Realm-check every distinct vendor the preflight bills resolve to —
    /// including vendors already in the Init list, which may carry a
    /// locally-persisted AccountingId from a previous company's realm.
    /// Vendors missing from this company's file flip their bills back to
    /// not-ready and get an Init-list row so they can be resolved here.
    /// </summary>
    private async Task CheckVendorsInRealmAsync(
        int companyId,
        IReadOnlyList<BillSendBillRow> billRows,
        ImmutableList<BillSendVendorRow> vendorRows,
        CancellationToken ct)
    {
        // Resolved ids OR ids already carrying an AccountingId (else a
        // wrongly-marked "ready" previous-realm vendor would never be
        // checked and fail later at send time).
        var candidates = billRows
            .Where(b => b.VendorReady)
            .Select(b => b.VendorId)
            .Concat(
                vendorRows
                    .Where(v => !string.IsNullOrEmpty(v.AccountingId))
                    .Select(v => v.VendorId))
            .Distinct()
            .ToList();
        if (candidates.Count == 0)
        {
            return;
        }

        try
        {
            var results = await _client.GaltaroTenant.QuickBooksOnline
                .CheckVendorsInQboAsync(companyId, candidates);

            // Vendors the server re-pointed carry a PreviousAccountingId —
            // they were linked to another company's file and now point at
            // this company's QuickBooks id.
            var fixedRows = results.Where(r => !string.IsNullOrEmpty(r.PreviousAccountingId)).ToList();
            if (fixedRows.Count > 0)
            {
                // The name comes from the bill first, then the vendor row, then "Vendor {id}".
                var vendorNames = fixedRows
                    .Select(r =>
                        billRows.FirstOrDefault(b => b.VendorId == r.VendorId)?.VendorName
                        ?? vendorRows.FirstOrDefault(v => v.VendorId == r.VendorId)?.Name
                        ?? $"Vendor {r.VendorId}")
                    .ToList();

                AddActivity(
                    $"Re-pointed {fixedRows.Count} vendor(s) to this company's QuickBooks id: " +
                        $"{string.Join(", ", vendorNames)}. They were linked to another company's file.",
                    ActivityEntryStatus.Completed);
            }

            // Vendors that aren't an entity of this realm at all: the server
            // returned no id for them. Mark the bills that use them not ready.
            var missing = results
                .Where(r => string.IsNullOrEmpty(r.QboVendorId))
                .Select(r => r.VendorId)
                .ToHashSet();
            // Re-pointed vendors alone change no bill; only vendors with no QBO id in this realm
            // do.
            if (missing.Count == 0)
            {
                return;
            }

            // These bill rows were already published, so clearing VendorReady here changes what
            // the grid shows without republishing BillRows.
            foreach (var bill in billRows.Where(b => missing.Contains(b.VendorId)))
            {
                bill.VendorReady = false;
            }

            // Vendors that don't already have an Init-list row need one so the
            // user can see and resolve them on the Vendors tab.
            var added = billRows
                .Where(b => missing.Contains(b.VendorId)
                    && !vendorRows.Any(v => v.VendorId == b.VendorId))
                .GroupBy(b => b.VendorId)
                .Select(g => new BillSendVendorRow(new QboBillPreflightVendorDto(
                    g.Key,
                    g.First().VendorName ?? $"Vendor {g.Key}",
                    null,
                    true,
                    false)))
                .ToList();
            // One row is added per missing vendor, named after its first bill. The append works on
            // the state's current value, and a null value is treated as empty.
            if (added.Count > 0)
            {
                await VendorRows.UpdateAsync(
                    existing => (existing ?? ImmutableList<BillSendVendorRow>.Empty).AddRange(added),
                    ct);
            }

            // The count covers every missing vendor, including those that already had a row.
            AddActivity(
                $"{missing.Count} vendor(s) aren't in this company's QuickBooks file — they were synced " +
                    $"under another company. Resolve them here before sending.",
                ActivityEntryStatus.Warning);
        }
        catch (Exception ex)
        {
            // Non-fatal: the send-time realm check is the final safeguard.
            _logger.LogWarning(ex, "QBO vendor realm check failed for company {CompanyId}", companyId);
        }
    }

    private async Task FetchAccountsAsync(int companyId, CancellationToken ct)
    {
        try
        {
            var accounts = await _client.GaltaroTenant.QuickBooksOnline.GetQboAccountsAsync(companyId);
            // Replaces the whole list. The Income, COGS, Asset and Expense feeds re-project from
            // it.
            await Accounts.UpdateAsync(_ => accounts.ToImmutableList(), ct);
            AddActivity(
                $"Loaded {accounts.Count} QBO account(s) for item configuration",
                ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to load QBO accounts");
            AddActivity(
                $"Failed to load QBO accounts: {ex.Message}",
                ActivityEntryStatus.Warning);
        }
    }

    // ---------------- Reset / helpers ----------------------------------

    /// <summary>Clear bill rows + vendor/item rows.</summary>
    private async ValueTask ClearAllAsync(CancellationToken ct)
    {
        // Only the three row lists are cleared. Accounts, AP settings, HasLoaded and paging are
        // left alone.
        await VendorRows.UpdateAsync(_ => ImmutableList<BillSendVendorRow>.Empty, ct);
        await ItemRows.UpdateAsync(_ => ImmutableList<QboItemRow>.Empty, ct);
        await BillRows.UpdateAsync(_ => ImmutableList<BillSendBillRow>.Empty, ct);
    }

    private static string FormatSummary(QuickBooksOnlineSendResponseDto response)
    {
        var sent = response.ClaimedIds.Count;
        var skipped = response.AlreadyInFlightIds.Count;

        if (sent == 0)
        {
            return $"Nothing claimed — {skipped} already in flight or no longer eligible.";
        }
        return skipped == 0
            ? $"Sent {sent} bill{(sent == 1 ? "" : "s")} to QuickBooks."
            : $"Sent {sent}; {skipped} skipped (already in flight or no longer eligible).";
    }

    /// <summary>
    /// Push an in-progress entry to the activity log (the
    /// <see cref="ActivityEntries"/> list that feeds the shell Status
    /// panel's "Current activity" section). Returns a mutable
    /// <see cref="ActivityEntry"/> the caller updates in place when the
    /// operation completes so the single row flips from "in progress" to
    /// "completed" without an append-and-replace dance.
    /// </summary>
    internal ActivityEntry AddActivity(string text)
        => AddActivity(text, ActivityEntryStatus.InProgress);

    /// <summary>
    /// Terminal-status overload. Use when the call knows the outcome at
    /// emission time (e.g. warnings about a partial failure).
    /// </summary>
    internal ActivityEntry AddActivity(string text, ActivityEntryStatus status)
    {
        // The returned entry is the one in ActivityEntries, so later changes to its Status and
        // Text update that row.
        var entry = new ActivityEntry(text, status);
        ActivityEntries.Add(entry);
        return entry;
    }

    /// <summary>
    /// Poll the job until it reaches a terminal state, every 2 s, for as
    /// long as the caller's token allows. As a backstop it gives up after
    /// a very long wait and returns null so the caller can surface "still
    /// running" instead of leaving rows spinning forever.
    /// </summary>
    private async Task<QuickBooksOnlineJobSnapshotDto?> PollJobUntilDoneAsync(Guid jobId, CancellationToken ct)
    {
        // No practical ceiling: 7,200 polls at 2 s is four hours.
        for (var attempt = 0; attempt < 7_200; attempt++)
        {
            // Up to 7,200 attempts with 2 s between them is about four hours, plus request time,
            // before null is returned.
            var snapshot = await _client.GaltaroTenant.QuickBooksOnline.GetJobAsync(jobId);
            // Any status other than Running ends the wait; a null snapshot keeps polling.
            if (snapshot is { Status: not Galtaro.Data.Dto.Jobs.JobStageStatusEnum.Running })
            {
                return snapshot;
            }
            // Cancelling ct makes the delay throw instead of returning null, so callers see
            // cancellation as an exception.
            await Task.Delay(2000, ct);
        }

        return null;
    }

}
