/*
 * Backs a cleanup screen that reconciles Galtaro records with their QuickBooks Online
 * counterparts. Per-entity-type match reports are fetched lazily into _allRows. ApplyFilterAsync
 * narrows them into _filteredFull, and RefreshSliceAsync cuts one page from that into VisibleRows.
 * Resolve actions, single-row or bulk, pass through ExecuteAsync, which groups them by entity type
 * and calls each type's apply, clear or confirm endpoint. The invoice tools must run in order: the
 * sequence check records _invoiceBreakOn, verification reads it and fills _clearableOrderIds, and
 * unlinking consumes that list. A separate tool checks or backdates inventory start dates, and
 * every operation writes progress into ActivityEntries.
 */
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Threading;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Core;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Services.Caching;

namespace QuickBooksOnline.Presentation.Cleanup;

public partial record CleanupModel
{
    /// <summary>
    /// Every server call, for reports, resolves, invoice checks and start-date repairs, goes
    /// through the tenant QuickBooksOnline client reached from here.
    /// </summary>
    private readonly IGaltaroClient _client;
    private readonly ILogger<CleanupModel> _logger;
    /// <summary>
    /// ActiveCompanyId is read afresh at the start of each operation. Report and resolve paths
    /// treat null or 0 as "no company", while the invoice and start-date tools only reject null.
    /// </summary>
    private readonly IQboCompanyContext _companyContext;
    /// <summary>
    /// Used only to load product statuses, which feed the Items row builder and ProductStatusName.
    /// </summary>
    private readonly ICacheService _cacheService;

    /// <summary>
    /// Published to AvailableEntityTypes by ConfirmWarningAsync, in this order: items, customers,
    /// vendors, tax codes.
    /// </summary>
    private static readonly IReadOnlyList<CleanupEntityType> AllSupportedTypes = new[]
    {
        CleanupEntityType.Items,
        CleanupEntityType.Customers,
        CleanupEntityType.Vendors,
        CleanupEntityType.TaxCodes
    };

    /// <summary>
    /// Only stores dependencies; no report is fetched until a type is selected through
    /// SetActiveEntityTypeAsync.
    /// </summary>
    public CleanupModel(IGaltaroClient client, ILogger<CleanupModel> logger, IQboCompanyContext companyContext, ICacheService cacheService)
    {
        _client = client;
        _logger = logger;
        _companyContext = companyContext;
        _cacheService = cacheService;
    }

    // Full unfiltered set; ApplyFilterAsync narrows it into a single page slice so the UI never
    // holds more rows than it will render at once.
    private List<CleanupRow> _allRows = new();
    /// <summary>
    /// Rows of the active type that pass every filter, across all pages; rebuilt by
    /// ApplyFilterAsync and paged by RefreshSliceAsync.
    /// </summary>
    private List<CleanupRow> _filteredFull = new();
    /// <summary>
    /// Status id to name map handed to the Items row builder. It stays empty until
    /// EnsureProductStatusNamesAsync succeeds, in which case ProductStatusName returns "—".
    /// </summary>
    private IReadOnlyDictionary<int, string> _productStatusNames = new Dictionary<int, string>();

    // Per-entity-type lazy fetch: a type joins this set once its report has been downloaded and merged.
    // Cleared on reset; switching back to an already-fetched tab doesn't pay a second round-trip.
    private readonly HashSet<CleanupEntityType> _fetchedTypes = new();

    /// <summary>
    /// Entries returned by AddActivity are kept by the caller and mutated in place (Status, Text)
    /// once the operation finishes, so one line moves from in-progress to its outcome.
    /// </summary>
    public ObservableCollection<ActivityEntry> ActivityEntries { get; } = new();
    /// <summary>
    /// Gates ShowWarning, ShowWorkArea and ShowNoCompany. State.Value attaches each state to this
    /// model, so repeated getter reads reach the same state rather than a fresh one.
    /// </summary>
    public IState<bool> HasActiveCompany => State<bool>.Value(this, () => false);
    /// <summary>
    /// Warning until ConfirmWarningAsync moves to Working; ResetAsync returns it to Warning.
    /// </summary>
    public IState<CleanupStep> CurrentStep => State<CleanupStep>.Value(this, () => CleanupStep.Warning);
    public IState<bool> ShowingInstructions => State<bool>.Value(this, () => true);
    /// <summary>
    /// Set only around the initial fetch in EnsureFetchedAsync; the refetch after a bulk resolve
    /// does not raise it.
    /// </summary>
    public IState<bool> IsFetching => State<bool>.Value(this, () => false);
    /// <summary>
    /// Becomes true on the first SetActiveEntityTypeAsync even if that fetch failed, in which case
    /// the report shows an empty table.
    /// </summary>
    public IState<bool> HasReport => State<bool>.Value(this, () => false);
    /// <summary>
    /// Raised only by the bulk runner; the single-row path marks progress on the row through
    /// IsResolving instead.
    /// </summary>
    public IState<bool> IsApplying => State<bool>.Value(this, () => false);
    /// <summary>
    /// Holds one page at most (PageSize rows), never the whole filtered set.
    /// </summary>
    public IState<ImmutableList<CleanupRow>> VisibleRows => State<ImmutableList<CleanupRow>>.Value(this, () => ImmutableList<CleanupRow>.Empty);
    /// <summary>
    /// Defaults to Matched alone, so the report opens on matched rows and BulkActions already has a
    /// status-specific catalog.
    /// </summary>
    public IState<MatchStatusFilter> Filter => State<MatchStatusFilter>.Value(this, () => MatchStatusFilter.Sole(MatchStatus.Matched));
    public IState<MatchQualityFilter> QualityFilter => State<MatchQualityFilter>.Value(this, () => MatchQualityFilter.All);
    public IState<string> SearchText => State<string>.Value(this, () => string.Empty);

    // Entity types available in this session — they drive the entity-type selector on the report toolbar.
    public IState<CleanupEntityType> ActiveEntityType => State<CleanupEntityType>.Value(this, () => CleanupEntityType.Items);
    /// <summary>
    /// Empty until ConfirmWarningAsync, which keeps the selector hidden through the warning step.
    /// </summary>
    public IState<ImmutableList<CleanupEntityType>> AvailableEntityTypes => State<ImmutableList<CleanupEntityType>>.Value(this, () => ImmutableList<CleanupEntityType>.Empty);
    /// <summary>
    /// A null list counts as empty, so the selector stays hidden.
    /// </summary>
    public IFeed<bool> ShowEntityTypeSelector => AvailableEntityTypes.Select(list => list is not null && list.Count > 0);

    // Visible-page view of Resolve Counts — counts only rows that are loaded in the
    // current page, so the bulk toolbar reflects what the user can actually act on right now.
    public IState<int> VisibleResolveCount => State<int>.Value(this, () => 0);

    // Bulk catalog — derived from the current filter. Empty list when the filter does not have
    // exactly one status selected (catalogs are status-specific).
    public IFeed<IReadOnlyList<BulkActionDef>> BulkActions =>
        Filter.Select(f =>
        {
            var sole = f?.SoleSelected();
            // The cast gives both branches of the conditional the same type. A null SoleSelected
            // result yields an empty catalog.
            return sole is null ? (IReadOnlyList<BulkActionDef>)Array.Empty<BulkActionDef>() : BulkActionCatalog.For(sole.Value);
        });

    /// <summary>
    /// The property pattern is false for a null list as well as for an empty one.
    /// </summary>
    public IFeed<bool> HasBulkActions => BulkActions.Select(a => a is { Count: > 0 });

    /// <summary>
    /// All three must hold. Example: not applying, two catalog actions, but 0 resolvable rows on
    /// the page gives false.
    /// </summary>
    public IFeed<bool> CanBulkResolve =>
        Feed.Combine(IsApplying, HasBulkActions, VisibleResolveCount)
            .Select(t => !t.Item1 && t.Item2 && t.Item3 > 0);

    // Pagination keeps reports responsive and gives the user a defined slice to walk through.
    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1u);
    /// <summary>
    /// RefreshSliceAsync treats 0 as 50, so a zero page size never produces an empty page.
    /// </summary>
    public IState<uint> PageSize => State<uint>.Value(this, () => 50u);
    /// <summary>
    /// Size of _filteredFull across all pages, not the page, used for the "of N" pagination text.
    /// </summary>
    public IState<uint> FilteredCount => State<uint>.Value(this, () => 0u);

    // Status counts surfaced on the toolbar filter tiles.
    public IState<int> CountMatched => State<int>.Value(this, () => 0);
    /// <summary>
    /// UpdateStatusCountsAsync fills these tiles from every row of the active type in _allRows,
    /// resolved and dismissed rows included, so a tile can exceed FilteredCount.
    /// </summary>
    public IState<int> CountMismatched => State<int>.Value(this, () => 0);
    public IState<int> CountNeedsLink => State<int>.Value(this, () => 0);
    public IState<int> CountAmbiguous => State<int>.Value(this, () => 0);
    public IState<int> CountStaleLink => State<int>.Value(this, () => 0);
    public IState<int> CountInactiveInQbo => State<int>.Value(this, () => 0);
    public IState<int> CountNotInQbo => State<int>.Value(this, () => 0);
    public IState<int> CountNotInGaltaro => State<int>.Value(this, () => 0);

    // Step state
    public IFeed<bool> ShowWarning => Feed.Combine(HasActiveCompany, CurrentStep).Select(t => t.Item1 && t.Item2 == CleanupStep.Warning);
    /// <summary>
    /// Both this and ShowWarning compare against a single step value, so the warning and the work
    /// area never show together.
    /// </summary>
    public IFeed<bool> ShowWorkArea => Feed.Combine(HasActiveCompany, CurrentStep).Select(t => t.Item1 && t.Item2 == CleanupStep.Working);
    public IFeed<bool> ShowNoCompany => HasActiveCompany.Select(has => !has);
    /// <summary>
    /// The table shows only once a report exists and neither side panel (instructions or invoices)
    /// is open.
    /// </summary>
    public IFeed<bool> ShowReport => Feed.Combine(HasReport, ShowingInstructions, ShowingInvoices).Select(t => t.Item1 && !t.Item2 && !t.Item3);
    /// <summary>
    /// Shown only when nothing else is: not fetching, no report, no side panel. Because
    /// ShowingInstructions starts true, the placeholder stays hidden until the user leaves the
    /// instructions.
    /// </summary>
    public IFeed<bool> ShowWaitingPlaceholder => Feed.Combine(IsFetching, HasReport, ShowingInstructions, ShowingInvoices).Select(t => !t.Item1 && !t.Item2 && !t.Item3 && !t.Item4);

    // Enable/disable on resolution actions
    // Input is the *loaded page*, not the whole report — apply operates on whatever rows the user
    // can currently see, which is exactly what they expect after paging.
    public IFeed<bool> CanResolveAll => Feed.Combine(IsApplying, VisibleResolveCount).Select(t => !t.Item1 && t.Item2 > 0);

    /// <summary>
    /// Publishes the supported types before switching steps, so the selector is already populated
    /// when the work area appears. No report is fetched here.
    /// </summary>
    public async ValueTask ConfirmWarningAsync(CancellationToken ct = default)
    {
        await AvailableEntityTypes.UpdateAsync(_ => AllSupportedTypes.ToImmutableList(), ct);
        await CurrentStep.SetAsync(CleanupStep.Working, ct);
    }

    public async ValueTask ShowInstructionsAsync(CancellationToken ct = default)
    {
        await ShowingInvoices.SetAsync(false, ct);
        // The two panels are mutually exclusive; the other one is cleared first so there is no
        // moment where both flags are true.
        await ShowingInstructions.SetAsync(true, ct);
    }

    public async ValueTask ShowInvoicesAsync(CancellationToken ct = default)
    {
        await ShowingInstructions.SetAsync(false, ct);
        // Same ordering as ShowInstructionsAsync, with the roles swapped.
        await ShowingInvoices.SetAsync(true, ct);
    }

    /// <summary>
    /// Order matters: close both panels, switch the type, blank the table if the type is new,
    /// fetch, then recount tiles and refilter. Filtering runs after the counts so both reflect the
    /// freshly merged rows, and it resets to page 1.
    /// </summary>
    public async ValueTask SetActiveEntityTypeAsync(CleanupEntityType entityType, CancellationToken ct = default)
    {
        // Leave whichever non-report panel is showing and reveal the table for this type's data.
        await ShowingInstructions.SetAsync(false, ct);
        await ShowingInvoices.SetAsync(false, ct);
        await ActiveEntityType.SetAsync(entityType, ct);
        if (!_fetchedTypes.Contains(entityType))
        {
            // Clearing here stops the previous tab's page from staying on screen while the new
            // type is still downloading.
            await VisibleRows.UpdateAsync(_ => ImmutableList<CleanupRow>.Empty, ct);
            await FilteredCount.SetAsync(0u, ct);
        }
        // A no-op for a type already in _fetchedTypes, so returning to a tab costs no round-trip.
        await EnsureFetchedAsync(entityType, ct);
        // Set regardless of fetch outcome; a failed fetch leaves no rows for this type, so the
        // filtered view is empty.
        await HasReport.SetAsync(true, ct);
        await UpdateStatusCountsAsync(ct);
        await ApplyFilterAsync(ct);
    }

    /// <summary>
    /// Claims the type in _fetchedTypes before any await, so a second call made while this one is
    /// in flight returns at once. The claim is withdrawn when there is no company or the fetch
    /// throws, so the next selection retries.
    /// </summary>
    private async Task EnsureFetchedAsync(CleanupEntityType entityType, CancellationToken ct)
    {
        // HashSet.Add returns false when the type is already present (fetched, or being fetched).
        if (!_fetchedTypes.Add(entityType)) return;

        var companyId = _companyContext.ActiveCompanyId;
        // Null or 0 means no company; dropping the claim lets a later selection try again once a
        // company is active.
        if (companyId is null or 0)
        {
            _fetchedTypes.Remove(entityType);
            return;
        }

        // Reloaded before every fetch because only the Items builder consumes the names and they
        // must be ready before rows are built.
        await EnsureProductStatusNamesAsync(ct);

        var fetchEntry = AddActivity($"Fetching {entityType} match report...");
        await IsFetching.SetAsync(true, ct);
        try
        {
            var rows = await FetchEntityReportAsync(companyId.Value, entityType, ct);
            // The type had no rows in _allRows before this point, so appending creates no
            // duplicates. A throw above skips this line entirely.
            _allRows.AddRange(rows);
            fetchEntry.Status = ActivityEntryStatus.Completed;
            fetchEntry.Text = $"Fetched {entityType}: {rows.Count} row(s)";
            // Appends one line per non-empty status for this type after the fetch entry is marked
            // done.
            LogReportSummaryForEntity(entityType);
        }
        catch (Exception ex)
        {
            _fetchedTypes.Remove(entityType);
            _logger.LogError(ex, "Failed to fetch {EntityType} cleanup report", entityType);
            fetchEntry.Status = ActivityEntryStatus.Error;
            fetchEntry.Text = $"Failed to fetch {entityType}: {ex.Message}";
        }
        finally { await IsFetching.SetAsync(false, ct); }
    }

    /// <summary>
    /// Only Items receives the status-name map. An unknown type yields an empty list, which
    /// EnsureFetchedAsync still records as fetched with 0 rows.
    /// </summary>
    private async Task<IReadOnlyList<CleanupRow>> FetchEntityReportAsync(int companyId, CleanupEntityType entityType, CancellationToken ct) => entityType switch
    {
        CleanupEntityType.Items => CleanupRowBuilder.Build(await _client.GaltaroTenant.QuickBooksOnline.GetCleanupItemReportAsync(companyId), _productStatusNames),
        CleanupEntityType.Customers => CleanupRowBuilder.Build(await _client.GaltaroTenant.QuickBooksOnline.GetCleanupCustomerReportAsync(companyId)),
        CleanupEntityType.Vendors => CleanupRowBuilder.Build(await _client.GaltaroTenant.QuickBooksOnline.GetCleanupVendorReportAsync(companyId)),
        CleanupEntityType.TaxCodes => CleanupRowBuilder.Build(await _client.GaltaroTenant.QuickBooksOnline.GetCleanupTaxCodeReportAsync(companyId)),
        _ => Array.Empty<CleanupRow>()
    };

    // Invoice-id sequence — local read only, no QuickBooks queries spent.
    public IState<bool> ShowingInvoices => State<bool>.Value(this, () => false);
    /// <summary>
    /// One busy flag shared by the check, verify and unlink actions, so only one of them is active
    /// at a time from the UI's point of view.
    /// </summary>
    public IState<bool> IsCheckingInvoices => State<bool>.Value(this, () => false);
    /// <summary>
    /// Null until the first invoice action runs; afterwards it holds that action's summary or error
    /// text.
    /// </summary>
    public IState<string> InvoiceSummary => State<string>.Value(this, () => null);
    public IState<bool> HasInvoiceBreak => State<bool>.Value(this, () => false);
    /// <summary>
    /// True only after a verification found orders whose id points at no invoice; it enables the
    /// Unlink action.
    /// </summary>
    public IState<bool> HasClearableInvoices => State<bool>.Value(this, () => false);

    // When the most recent sequence break happened — the QuickBooks file change that caused it.
    // The verification pass reads only linked orders framed after this point: orders framed earlier
    // hold ids from the old file, which are expected to resolve to nothing. Null when there is no break.
    private DateTime? _invoiceBreakOn;

    // Orders whose stored id the verification pass found wrong, for the Unlink action to clear.
    private IReadOnlyList<int> _clearableOrderIds = Array.Empty<int>();

    /// <summary>
    /// Performs the local sequence read only. It records the newest break for
    /// VerifyInvoiceLinksAsync and wipes any clearable candidates left from an earlier
    /// verification. A null company returns without touching any state.
    /// </summary>
    public async ValueTask CheckInvoiceSequenceAsync(CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null) return;

        await IsCheckingInvoices.SetAsync(true, ct);
        var entry = AddActivity("Checking the invoice-id sequence for a QuickBooks file change...");
        try
        {
            var report = await _client.GaltaroTenant.QuickBooksOnline.GetCleanupInvoiceSequenceAsync(companyId.Value);
            // Takes the last entry of Breaks (^1 indexes from the end); with no breaks the marker
            // becomes null.
            _invoiceBreakOn = report.Breaks.Count > 0 ? report.Breaks[^1].OnUtc : null;
            // With no breaks the summary gains a count suffix, for example "... (12 linked
            // order(s) checked, no QuickBooks queries used.)". With breaks it instead prompts a
            // verification.
            var summary = report.Breaks.Count == 0
                ? $"{report.Summary} ({report.LinkedOrders} linked order(s) checked, no QuickBooks queries used.)"
                : report.Summary + " Verify them against QuickBooks to see which ids still resolve.";
            await InvoiceSummary.UpdateAsync(_ => summary, ct);
            await HasInvoiceBreak.SetAsync(report.Breaks.Count > 0, ct);
            // A fresh check supersedes any candidates the last verification produced.
            await HasClearableInvoices.SetAsync(false, ct);
            _clearableOrderIds = Array.Empty<int>();
            // A detected break is flagged as a warning rather than an error, since the check
            // itself succeeded.
            entry.Status = report.Breaks.Count > 0 ? ActivityEntryStatus.Warning : ActivityEntryStatus.Completed;
            entry.Text = summary;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "QBO invoice-sequence check failed");
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = "Invoice-sequence check failed: " + ex.Message;
            // The error text also replaces the summary, so the panel shows why the check failed.
            await InvoiceSummary.UpdateAsync(_ => entry.Text, ct);
        }
        finally
        {
            await IsCheckingInvoices.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Depends on CheckInvoiceSequenceAsync having set _invoiceBreakOn. If the check never ran or
    /// found no break, FramedSince is sent as null.
    /// </summary>
    public async ValueTask VerifyInvoiceLinksAsync(CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null) return;

        await IsCheckingInvoices.SetAsync(true, ct);
        var entry = AddActivity("Verifying stored invoice ids against QuickBooks...");
        try
        {
            // Bounded to orders framed after the last sequence break, so the check spends no
            // QuickBooks queries on rows whose expected not-found would drown out a real signal.
            var report = await _client.GaltaroTenant.QuickBooksOnline.GetCleanupInvoiceLinkReportAsync(
                new QboInvoiceLinkReportRequestDto(companyId.Value, FramedSince: _invoiceBreakOn));

            // Only NotAnInvoice verdicts become unlink candidates; orders pointing at another
            // customer's invoice are counted in the summary but not cleared.
            _clearableOrderIds = report.Problems
                .Where(p => p.Verdict == QboInvoiceLinkVerdict.NotAnInvoice)
                .Select(p => p.OrderId)
                .ToList();

            // Example: Verified 40, Candidates 50, Healthy 35, NotAnInvoice 3, DifferentCustomer 2
            // reads "Verified 40 of 50 order(s): 35 still valid, 3 pointing at no invoice, 2
            // pointing at another customer's invoice."
            var summary = $"Verified {report.Verified} of {report.Candidates} order(s): {report.Healthy} still valid, "
                          + $"{report.NotAnInvoice} pointing at no invoice, {report.DifferentCustomer} pointing at "
                          + "another customer's invoice."
                          + (report.Truncated ? $" Stopped at the {report.Verified}-order cap — run it again to continue." : string.Empty);

            await InvoiceSummary.UpdateAsync(_ => summary, ct);
            await HasClearableInvoices.SetAsync(_clearableOrderIds.Count > 0, ct);
            // Either kind of bad link makes the log entry a warning, even though only one kind can
            // be unlinked.
            entry.Status = report.NotAnInvoice > 0 || report.DifferentCustomer > 0
                ? ActivityEntryStatus.Warning
                : ActivityEntryStatus.Completed;
            entry.Text = summary;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "QBO invoice-link verification failed");
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = "Invoice-link verification failed: " + ex.Message;
            await InvoiceSummary.UpdateAsync(_ => entry.Text, ct);
        }
        finally
        {
            await IsCheckingInvoices.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Consumes the list built by VerifyInvoiceLinksAsync and does nothing without a company or
    /// with no candidates. Success empties the list so Unlink cannot repeat. A failure keeps the
    /// list, so the user can try again.
    /// </summary>
    public async ValueTask ClearStaleInvoiceLinksAsync(CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null || _clearableOrderIds.Count == 0) return;

        await IsCheckingInvoices.SetAsync(true, ct);
        var entry = AddActivity($"Unlinking {_clearableOrderIds.Count} order(s) from QuickBooks...");
        try
        {
            // The count shown comes from the server's return value, which can differ from the
            // number of ids sent.
            var cleared = await _client.GaltaroTenant.QuickBooksOnline.ClearCleanupInvoiceLinksAsync(
                new QboInvoiceClearLinksRequestDto(companyId.Value, _clearableOrderIds));

            var summary = $"Unlinked {cleared} order(s). They are no longer tied to the old QuickBooks "
                          + "file and will create new invoices the next time they are sent.";
            await InvoiceSummary.UpdateAsync(_ => summary, ct);
            await HasClearableInvoices.SetAsync(false, ct);
            _clearableOrderIds = Array.Empty<int>();
            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = summary;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "QBO invoice-link clear failed");
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = "Unlinking orders failed: " + ex.Message;
            await InvoiceSummary.UpdateAsync(_ => entry.Text, ct);
        }
        finally
        {
            await IsCheckingInvoices.SetAsync(false, ct);
        }
    }

    // The start-date guard is item-specific, so those controls only belong on the Items tab.
    public IFeed<bool> IsItemsArea => ActiveEntityType.Select(t => t == CleanupEntityType.Items);

    // Inventory start dates, checked and backdated in QuickBooks.
    public IState<bool> IsRepairingStartDates => State<bool>.Value(this, () => false);
    /// <summary>
    /// Null until the first check or repair; afterwards holds the latest summary or error text.
    /// </summary>
    public IState<string> StartDateSummary => State<string>.Value(this, () => null);
    /// <summary>
    /// True only after a dry run found items needing repair. A real repair run sets it back to
    /// false, hiding the fix button again.
    /// </summary>
    public IState<bool> HasStartDateRepairs => State<bool>.Value(this, () => false);

    /// <summary>
    /// One endpoint serves both modes: dryRun true only checks, false backdates in QuickBooks. The
    /// summary and button state depend on which mode ran.
    /// </summary>
    public async ValueTask RepairItemStartDatesAsync(bool dryRun, CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null) return;

        await IsRepairingStartDates.SetAsync(true, ct);
        var entry = AddActivity(dryRun
            ? "Checking inventory start dates in QuickBooks..."
            : "Backdating inventory start dates in QuickBooks...");

        try
        {
            var report = await _client.GaltaroTenant.QuickBooksOnline.RepairCleanupItemStartDatesAsync(
                new QboItemStartDateRepairRequestDto(companyId.Value, dryRun));

            var summary = DescribeStartDateReport(report, dryRun);
            await StartDateSummary.UpdateAsync(_ => summary, ct);
            await HasStartDateRepairs.SetAsync(dryRun && report.NeedingRepair > 0, ct);
            // Items QuickBooks refused make the entry a warning; the summary then asks the user to
            // set those by hand.
            entry.Status = report.Rejected > 0 ? ActivityEntryStatus.Warning : ActivityEntryStatus.Completed;
            entry.Text = summary;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "QBO inventory start-date repair failed (dryRun={DryRun})", dryRun);
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = "Inventory start-date check failed: " + ex.Message;
            await StartDateSummary.UpdateAsync(_ => entry.Text, ct);
        }
        finally
        {
            await IsRepairingStartDates.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Builds the user-facing sentence. All three counts at zero means nothing needed fixing.
    /// Otherwise it lists up to three unhealthy items with the most blocked orders first, then a
    /// dry-run prompt or a repair result.
    /// </summary>
    private static string DescribeStartDateReport(QboItemStartDateReportDto report, bool dryRun)
    {
        if (report.NeedingRepair == 0 && report.Repaired == 0 && report.Rejected == 0)
        {
            return $"Checked {report.Examined} linked item(s) — every inventory start date already "
                   + "reaches back far enough. Nothing to fix.";
        }

        // Naming the first few items tells the user which ones they may want to set by hand afterwards.
        var examples = report.Rows
            .Where(r => r.Outcome != QboItemStartDateOutcome.AlreadyHealthy)
            .OrderByDescending(r => r.BlockedOrderCount)
            .Take(3)
            .Select(r => $"{r.ProductName} ({r.CurrentStartDate:yyyy-MM-dd} → {r.RequiredStartDate:yyyy-MM-dd}"
                         + (r.BlockedOrderCount > 0 ? $", {r.BlockedOrderCount} blocked order(s)" : "") + ")")
            .ToList();

        // With no unhealthy rows in Rows the list part is omitted, leaving just the counts.
        var listed = examples.Count > 0 ? " — " + string.Join("; ", examples) : string.Empty;

        if (dryRun)
        {
            return $"{report.NeedingRepair} of {report.Examined} inventory item(s) start too late{listed}. "
                   + "Press \"Fix start dates\" to backdate them in QuickBooks.";
        }

        // Example: Repaired 4, Rejected 1 gives "Backdated 4 inventory item(s) in QuickBooks... 1
        // refused by QuickBooks — see the activity log and set those by hand."
        var rejected = report.Rejected > 0
            ? $" {report.Rejected} refused by QuickBooks — see the activity log and set those by hand."
            : string.Empty;

        return $"Backdated {report.Repaired} inventory item(s) in QuickBooks{listed}.{rejected}";
    }

    /// <summary>
    /// Re-slices and recounts from the existing _filteredFull without re-running the filters.
    /// </summary>
    public ValueTask RefreshVisibleCountAsync(CancellationToken ct = default) => RefreshSliceAsync(ct);

    public async ValueTask ToggleFilterAsync(MatchStatus status, bool enabled, CancellationToken ct = default)
    {
        // The current value is read first because With builds the new filter from it. Filter
        // changes reset to page 1 through ApplyFilterAsync.
        var current = await Filter;
        await Filter.UpdateAsync(_ => current.With(status, enabled), ct);
        await ApplyFilterAsync(ct);
    }

    public async ValueTask SetAllFiltersAsync(bool enabled, CancellationToken ct = default)
    {
        // All(true) or All(false) selects or clears every status at once; the status-specific bulk
        // catalog exists only when exactly one is selected.
        await Filter.UpdateAsync(_ => MatchStatusFilter.All(enabled), ct);
        await ApplyFilterAsync(ct);
    }

    // Tiles on the result screen are radio-style: clicking one isolates that status.
    public async ValueTask SetSoleFilterAsync(MatchStatus status, CancellationToken ct = default)
    {
        await Filter.UpdateAsync(_ => MatchStatusFilter.Sole(status), ct);
        await ApplyFilterAsync(ct);
    }

    public async ValueTask SetQualityFilterAsync(MatchQualityFilter quality, CancellationToken ct = default)
    {
        // Quality applies on top of the status filter; both must pass for a row to show.
        await QualityFilter.UpdateAsync(_ => quality, ct);
        await ApplyFilterAsync(ct);
    }

    public async ValueTask SetSearchTextAsync(string text, CancellationToken ct = default)
    {
        // Null becomes empty, meaning "no search". Trimming happens in ApplyFilterAsync.
        await SearchText.UpdateAsync(_ => text ?? string.Empty, ct);
        await ApplyFilterAsync(ct);
    }

    /// <summary>
    /// Applies the row's SelectedOption through the shared ExecuteAsync pipeline, then patches the
    /// row locally instead of refetching. The row becomes resolved and ConfirmMatch moves it to
    /// Matched. Because resolved rows are filtered out, it leaves the table while the page is kept.
    /// On failure the row stays unresolved and only the log shows the error.
    /// </summary>
    public async Task ResolveRowAsync(CleanupRow row, CancellationToken ct = default)
    {
        var option = row.SelectedOption;
        // "None" options are handled by ResolveRowOptionAsync as local mark-resolved and never
        // reach this path.
        if (option is null || !option.Enabled || option.Kind == ResolveActionKind.None) return;

        // SearchGaltaro options carry no operation of their own — they're a launcher into the
        // picker, which drives the commit end-to-end.
        if (option.Kind == ResolveActionKind.SearchGaltaro) return;

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null or 0) return;

        row.IsResolving = true;
        var entry = AddActivity($"Applying: {DescribeRow(row)} → {option.Label}");

        try
        {
            // Sent as a one-item batch; a Dismiss option is marked on the row locally inside
            // ExecuteAsync with no server call.
            await ExecuteAsync(companyId.Value, new[] { (row, option) }, ct);

            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = $"Resolved: {DescribeRow(row)} → {option.Label}";

            if (option.Kind == ResolveActionKind.ConfirmMatch)
                row.Status = MatchStatus.Matched;
            row.IsResolved = true;

            // Tiles are recounted because ConfirmMatch changed the row's status.
            await UpdateStatusCountsAsync(ct);
            // false keeps the current page. If the page is now past the end, RefreshSliceAsync
            // falls back to the first rows.
            await ApplyFilterAsync(false, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to resolve row");
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Failed: {ex.Message}";
        }
        finally { row.IsResolving = false; }
    }

    public async Task<IReadOnlyList<BulkActionDef>> GetCurrentBulkActionsAsync()
        => await BulkActions ?? Array.Empty<BulkActionDef>();

    public async Task<IReadOnlyList<QboCustomerGaltaroCandidateDto>> SearchGaltaroCustomersAsync(CleanupRow row, string query)
    {
        var companyId = _companyContext.ActiveCompanyId;
        // A blank query or missing company returns empty without a server call.
        if (companyId is null or 0 || string.IsNullOrWhiteSpace(query)) return Array.Empty<QboCustomerGaltaroCandidateDto>();
        try
        {
            // The row's QuickBooks name, phone, email and address go along with the query as extra
            // context for the server-side search.
            return await _client.GaltaroTenant.QuickBooksOnline.SearchCleanupCustomersAsync(
                new QboCustomerSearchRequestDto(companyId.Value, query, row.QboItemName, row.QboPhone, row.QboEmail, row.QboAddress));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Customer search failed for query {Query}", query);
            // Failures are logged and surfaced in the activity log, and the picker gets an empty
            // list rather than an exception.
            AddActivity($"Search failed: {ex.Message}", ActivityEntryStatus.Error);
            return Array.Empty<QboCustomerGaltaroCandidateDto>();
        }
    }

    public Task LinkSearchResultAsync(CleanupRow row, QboCustomerGaltaroCandidateDto candidate, CancellationToken ct = default)
    {
        // Without a QuickBooks id there is nothing to link, so the call completes immediately.
        if (string.IsNullOrEmpty(row.QboItemId)) return Task.CompletedTask;
        // Builds an Apply option pairing the row's QuickBooks id with the picked customer id
        // (label, kind, QuickBooks id, Galtaro id), then runs it like a dropdown choice.
        var option = new ResolveOption(
            $"Link to Galtaro: {candidate.CustomerName ?? "—"}",
            ResolveActionKind.Apply,
            row.QboItemId,
            candidate.CustomerId);
        return ResolveRowOptionAsync(row, option, ct);
    }

    public async Task ResolveRowOptionAsync(CleanupRow row, ResolveOption option, CancellationToken ct = default)
    {
        // A null or disabled option is ignored.
        if (option is null || !option.Enabled) return;
        // "Mark resolved" is client-local — there's nothing to apply server-side, so we patch
        // the row's IsResolved flag directly and refresh the filtered view.
        if (option.Kind == ResolveActionKind.None)
        {
            row.IsResolved = true;
            AddActivity($"Marked resolved: {DescribeRow(row)} — {option.Label}", ActivityEntryStatus.Completed);
            await ApplyFilterAsync(false, ct);
            return;
        }
        // Move the caller's chosen option onto the row so the apply pipeline picks it up
        // (mirrors the per-row UI flow where the user picks a candidate from the dropdown).
        row.SelectedOption = option;
        // ResolveRowAsync reads SelectedOption, which is why the option is stored on the row
        // first.
        await ResolveRowAsync(row, ct);
    }

    // Bulk runner — re-uses the single-row apply pipeline (ExecuteAsync) so server-side semantics
    // match the per-row resolve buttons exactly. Skips rows that are already resolved or dismissed,
    // or that lack the ids the action needs.
    public async Task ResolveBulkAsync(BulkActionDef def, CancellationToken ct = default)
    {
        // Without a company (null or 0) the bulk run does nothing.
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null or 0) return;

        // Works only on the current page slice, never on rows on other pages.
        var slice = await VisibleRows;
        if (slice is null || slice.Count == 0) return;

        var work = new List<(CleanupRow row, ResolveOption option)>();
        var skipped = 0;
        // Galtaro ids already queued for Clear or ConfirmMatch, used to drop repeats.
        var seen = new HashSet<int>();
        foreach (var r in slice)
        {
            // Resolved or dismissed rows are passed over silently and do not count toward skipped.
            if (r.IsResolved || r.IsDismissed) continue;
            // A catalog entry may omit either selector, in which case that id is null and the
            // checks below decide.
            var qid = def.QboItemIdSelector?.Invoke(r);
            var companyIdForRow = def.ProductCompanyIdSelector?.Invoke(r);
            // Apply needs both the QBO link id AND the existing Galtaro id; Clear just needs the
            // existing Galtaro id. Rows missing either are skipped — never invent a target.
            switch (def.Kind)
            {
                // Both case labels share one body. The continue inside the switch moves on to the
                // next row of the foreach.
                case ResolveActionKind.Apply when string.IsNullOrEmpty(qid) || companyIdForRow is null:
                case ResolveActionKind.Clear when companyIdForRow is null:
                    skipped++; continue;
            }
            // Dedup per company id — multiple visible rows could imply the same single intent,
            // but the server would treat each as a separate operation.
            if (companyIdForRow is int companyKey && def.Kind is ResolveActionKind.Clear or ResolveActionKind.ConfirmMatch && !seen.Add(companyKey))
            {
                // Reached only for Clear or ConfirmMatch when the id was seen before. Example: two
                // visible rows with Galtaro id 42 under Clear, so the first is queued and the
                // second skipped. Apply rows never enter the seen set.
                skipped++; continue;
            }
            // Each queued row gets an option built from the catalog entry plus that row's own ids.
            work.Add((r, new ResolveOption(def.Label, def.Kind, qid, companyIdForRow)));
        }

        // When every row was filtered out, a warning is logged and no server call is made.
        if (work.Count == 0)
        {
            AddActivity($"Bulk '{def.Label}': nothing actionable across {slice.Count} visible row(s)", ActivityEntryStatus.Warning);
            return;
        }

        // Raising IsApplying disables CanBulkResolve and CanResolveAll for the whole run.
        await IsApplying.SetAsync(true, ct);
        foreach (var (w, _) in work) { w.IsResolving = true; }

        var entry = AddActivity($"Bulk '{def.Label}': applying to {work.Count} of {slice.Count} visible row(s)...");
        try
        {
            // One pipeline call for the whole batch. If any endpoint throws, the remaining calls
            // are not made and the report is not refetched.
            await ExecuteAsync(companyId.Value, work, ct);
            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = skipped == 0
                ? $"Bulk '{def.Label}': resolved {work.Count} row(s)"
                : $"Bulk '{def.Label}': resolved {work.Count} row(s); {skipped} skipped (action not applicable)";
            // Bulk refetches the active type from the server, replacing its row objects, except
            // for Dismiss, which is local only and just refreshes the filtered view. The
            // single-row path patches the row locally instead.
            if (def.Kind == ResolveActionKind.Dismiss) await ApplyFilterAsync(false, ct);
            else await RefreshReportAfterResolveAsync(ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to apply bulk action");
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Bulk '{def.Label}' failed: {ex.Message}";
        }
        finally
        {
            // Clears the busy flag on every queued row object, including ones a refetch has
            // already replaced in _allRows.
            foreach (var (w, _) in work) { w.IsResolving = false; }
            await IsApplying.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Splits the batch by the row's entity type. Within each group it collects Galtaro ids per
    /// action kind, then sends applies first, clears second and confirms last. Confirmation has an
    /// endpoint only for customers; confirm ids of other types are collected but never sent.
    /// </summary>
    private async Task ExecuteAsync(int companyId, IEnumerable<(CleanupRow row, ResolveOption option)> work, CancellationToken ct)
    {
        // Group by entity type because each area has its own server endpoint.
        var groups = work.GroupBy(w => w.row.EntityType).ToDictionary(g => g.Key, g => g.ToList());

        // The dictionary iterates as key/list pairs, one group per entity type present in the
        // batch.
        foreach (var (entityType, list) in groups)
        {
            var clears = new List<int>();
            var confirms = new List<int>();
            var applies = new List<(int productCompanyId, string qboItemId)>();

            foreach (var (row, option) in list)
            {
                switch (option.Kind)
                {
                    // Apply needs both a Galtaro id and a non-empty QuickBooks id; an option
                    // missing either matches no case and is dropped without a call.
                    case ResolveActionKind.Apply when option.ProductCompanyId is int pid && !string.IsNullOrEmpty(option.QboItemId):
                        applies.Add((pid, option.QboItemId));
                        break;
                    case ResolveActionKind.Clear when option.ProductCompanyId is int pid:
                        clears.Add(pid);
                        break;
                    case ResolveActionKind.ConfirmMatch when option.ProductCompanyId is int pid:
                        confirms.Add(pid);
                        break;
                    case ResolveActionKind.Dismiss:
                        // Dismissal is local and takes effect immediately, even if a later server
                        // call in this group throws.
                        row.IsDismissed = true;
                        break;
                }
            }

            var qbo = _client.GaltaroTenant.QuickBooksOnline;
            if (applies.Count > 0)
            {
                switch (entityType)
                {
                    case CleanupEntityType.Items:
                        // Example: applies [(7, "12")] sends one request holding one resolution
                        // that pairs Galtaro id 7 with QuickBooks id "12".
                        await qbo.ApplyCleanupItemMatchesAsync(new QboItemApplyRequestDto(companyId, applies.Select(a => new QboItemMatchResolutionDto(a.productCompanyId, a.qboItemId)).ToList()));
                        break;
                    case CleanupEntityType.Customers:
                        await qbo.ApplyCleanupCustomerMatchesAsync(new QboCustomerApplyRequestDto(companyId, applies.Select(a => new QboCustomerMatchResolutionDto(a.productCompanyId, a.qboItemId)).ToList()));
                        break;
                    case CleanupEntityType.Vendors:
                        await qbo.ApplyCleanupVendorMatchesAsync(new QboVendorApplyRequestDto(companyId, applies.Select(a => new QboVendorMatchResolutionDto(a.productCompanyId, a.qboItemId)).ToList()));
                        break;
                    case CleanupEntityType.TaxCodes:
                        await qbo.ApplyCleanupTaxCodeMatchesAsync(new QboTaxCodeApplyRequestDto(companyId, applies.Select(a => new QboTaxCodeMatchResolutionDto(a.productCompanyId, a.qboItemId)).ToList()));
                        break;
                }
            }
            if (clears.Count > 0)
            {
                switch (entityType)
                {
                    // Clear requests carry only Galtaro ids; the server removes their stored
                    // QuickBooks links.
                    case CleanupEntityType.Items:     await qbo.ClearCleanupItemLinksAsync(new QboItemClearLinksRequestDto(companyId, clears)); break;
                    case CleanupEntityType.Customers: await qbo.ClearCleanupCustomerLinksAsync(new QboCustomerClearLinksRequestDto(companyId, clears)); break;
                    case CleanupEntityType.Vendors:   await qbo.ClearCleanupVendorLinksAsync(new QboVendorClearLinksRequestDto(companyId, clears)); break;
                    case CleanupEntityType.TaxCodes:  await qbo.ClearCleanupTaxCodeLinksAsync(new QboTaxCodeClearLinksRequestDto(companyId, clears)); break;
                }
            }
            // Only customers have a confirm endpoint, so confirm ids collected for other types
            // produce no call.
            if (confirms.Count > 0 && entityType == CleanupEntityType.Customers)
            {
                await qbo.ConfirmCleanupCustomerMatchesAsync(new QboCustomerConfirmMatchRequestDto(companyId, confirms));
            }
        }
    }

    // ---- Helpers ----
    private async ValueTask UpdateStatusCountsAsync(CancellationToken ct = default)
    {
        var active = await ActiveEntityType;
        // Counts rows of the active type by status. Example: Matched, Matched, NeedsLink gives
        // Matched 2 and NeedsLink 1; every absent status is set to 0.
        var counts = _allRows.Where(r => r.EntityType == active).GroupBy(r => r.Status).ToDictionary(g => g.Key, g => g.Count());
        await CountMatched.SetAsync(counts.TryGetValue(MatchStatus.Matched, out var m) ? m : 0, ct);
        await CountMismatched.SetAsync(counts.TryGetValue(MatchStatus.Mismatched, out var mm) ? mm : 0, ct);
        await CountNeedsLink.SetAsync(counts.TryGetValue(MatchStatus.NeedsLink, out var nl) ? nl : 0, ct);
        await CountAmbiguous.SetAsync(counts.TryGetValue(MatchStatus.Ambiguous, out var am) ? am : 0, ct);
        await CountStaleLink.SetAsync(counts.TryGetValue(MatchStatus.StaleLink, out var sl) ? sl : 0, ct);
        await CountInactiveInQbo.SetAsync(counts.TryGetValue(MatchStatus.InactiveInQbo, out var ii) ? ii : 0, ct);
        await CountNotInQbo.SetAsync(counts.TryGetValue(MatchStatus.NotInQbo, out var nq) ? nq : 0, ct);
        await CountNotInGaltaro.SetAsync(counts.TryGetValue(MatchStatus.NotInGaltaro, out var nx) ? nx : 0, ct);
    }

    /// <summary>
    /// The parameterless form resets to page 1, as after any filter change.
    /// </summary>
    private async ValueTask ApplyFilterAsync(CancellationToken ct = default) => await ApplyFilterAsync(true, ct);

    private async ValueTask ApplyFilterAsync(bool resetPage, CancellationToken ct = default)
    {
        var filter = await Filter;
        var quality = await QualityFilter;
        // A null search becomes empty and surrounding spaces are dropped before matching.
        var search = (await SearchText)?.Trim() ?? string.Empty;
        var active = await ActiveEntityType;

        // Whole filtered set is kept so the pagination row can show "Showing X–Y of N" and let the
        // user page through large QBO datasets. All predicates are AND'd: status, match-quality,
        // and free-text search across every displayed field. Only rows for the active entity type
        // (items/customers/…) participate, so tabs feel independent.
        _filteredFull = _allRows.Where(r => r.EntityType == active && filter.Matches(r.Status) && MatchesQuality(quality, r.BestMatchQuality) && MatchesSearch(r, search) && !r.IsDismissed && !r.IsResolved).ToList();
        // Stores the full filtered size before paging so the footer can show the total.
        await FilteredCount.SetAsync((uint)_filteredFull.Count, ct);
        // Filter edits pass true to return to page 1; resolves pass false so the user stays where
        // they were.
        if (resetPage) await CurrentPage.SetAsync(1u, ct);
        await RefreshSliceAsync(ct);
    }

    /// <summary>
    /// Any quality filter value without its own arm lets every row through.
    /// </summary>
    private static bool MatchesQuality(MatchQualityFilter filter, MatchQuality rowQuality) => filter switch
    {
        MatchQualityFilter.All => true,
        MatchQualityFilter.ExactOnly => rowQuality == MatchQuality.Exact,
        MatchQualityFilter.PartialOnly => rowQuality == MatchQuality.Partial,
        _ => true
    };

    // Single source of truth for the search predicate — pagination and resolve count all funnel
    // through ApplyFilterAsync so the displayed numbers never drift out of sync.
    private static bool MatchesSearch(CleanupRow r, string query)
    {
        // An empty query matches every row; the query is already trimmed by ApplyFilterAsync.
        if (string.IsNullOrEmpty(query)) return true;
        return Contains(r.ProductName, query)
            || Contains(r.ProductSku, query)
            || Contains(r.ProductDescription, query)
            || Contains(r.PartNumber, query)
            || Contains(r.ParentPartNumber, query)
            || Contains(r.QboItemName, query)
            || Contains(r.QboItemSku, query)
            || Contains(r.QboItemDescription, query)
            || Contains(r.QboItemId, query)
            || Contains(r.LinkedAccountingId, query);
    }

    /// <summary>
    /// A null field never matches; the comparison ignores case using ordinal rules.
    /// </summary>
    private static bool Contains(string value, string query) =>
        value is not null && value.Contains(query, StringComparison.OrdinalIgnoreCase);

    // Invalidate report after a resolve so counts and the filtered set update.
    private async Task RefreshReportAfterResolveAsync(CancellationToken ct = default)
    {
        // Without a company the refresh returns silently and the old rows stay in place.
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null or 0) return;
        var active = await ActiveEntityType;

        try
        {
            // Fetches before removing anything, so a failed refetch leaves the previous rows for
            // this type untouched.
            var fresh = await FetchEntityReportAsync(companyId.Value, active, ct);
            // Drops every old row object of this type, including ones the current page still
            // references, then appends the fresh ones.
            _allRows.RemoveAll(r => r.EntityType == active);
            _allRows.AddRange(fresh);
            // Marks the type as fetched so selecting its tab later doesn't fetch it again.
            _fetchedTypes.Add(active);
            await UpdateStatusCountsAsync(ct);
            // Keeps the current page after the refetch rather than jumping back to page 1.
            await ApplyFilterAsync(false, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to refresh cleanup report after resolve");
            AddActivity($"Failed to refresh report: {ex.Message}", ActivityEntryStatus.Error);
        }
    }

    // Cuts the current page out of the filtered set and recomputes the resolvable count from that
    // slice, so paging updates the bulk toolbar in lockstep.
    public async ValueTask RefreshSliceAsync(CancellationToken ct = default)
    {
        var page = await CurrentPage;
        var size = await PageSize;
        // Guards against zero values: page size 0 becomes 50 and page 0 becomes 1.
        if (size == 0) size = 50u;
        if (page == 0) page = 1u;
        // Example: page 3 with size 50 skips 100 rows and shows rows 101–150.
        var skip = (int)((page - 1) * size);
        // A page past the end falls back to the first rows. Example: 120 rows, page 4 gives skip
        // 150, reset to 0, while CurrentPage itself stays 4. An empty set yields an empty slice.
        if (skip >= _filteredFull.Count && _filteredFull.Count > 0) skip = 0;
        var slice = _filteredFull.Skip(skip).Take((int)size).ToImmutableList();
        await VisibleRows.UpdateAsync(_ => slice, ct);

        // Only rows offering resolve options count, and only on this page, feeding CanResolveAll
        // and CanBulkResolve.
        var resolvable = slice.Count(r => r.HasResolveOptions);
        await VisibleResolveCount.SetAsync(resolvable, ct);
    }

    private async ValueTask EnsureProductStatusNamesAsync(CancellationToken ct)
    {
        try
        {
            // Loaded through the shared cache; failures are caught and logged as warnings, so the
            // report can still be fetched without names.
            var statuses = await _cacheService.ProductStatuses;
            if (statuses is not null)
            {
                // Replaces the map only on a non-null result. A duplicate id makes ToDictionary
                // throw, which lands in the catch and keeps the previous map.
                _productStatusNames = statuses.ToDictionary(s => s.Id, s => s.Name);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to load ProductStatus cache");
        }
    }

    /// <summary>
    /// Null ids and unknown ids both display as "—".
    /// </summary>
    public string ProductStatusName(int? id) => id is int i && _productStatusNames.TryGetValue(i, out var name) ? name : "—";

    private void LogReportSummaryForEntity(CleanupEntityType entityType)
    {
        // Writes one indented line per status with rows, in enum order; statuses with zero rows
        // are omitted.
        var counts = _allRows.Where(r => r.EntityType == entityType).GroupBy(r => r.Status).ToDictionary(g => g.Key, g => g.Count());
        foreach (var s in Enum.GetValues<MatchStatus>())
        {
            if (counts.TryGetValue(s, out var c) && c > 0)
            {
                ActivityEntries.Add(new ActivityEntry($"  {entityType} / {Label(s)}: {c}", ActivityEntryStatus.Completed));
            }
        }
    }

    /// <summary>
    /// Statuses without a label here fall back to their enum name.
    /// </summary>
    private static string Label(MatchStatus s) => s switch
    {
        MatchStatus.Matched => "Matched",
        MatchStatus.Mismatched => "Mismatched",
        MatchStatus.NeedsLink => "Needs Link",
        MatchStatus.Ambiguous => "Ambiguous",
        MatchStatus.NotInQbo => "Not in QBO",
        MatchStatus.NotInGaltaro => "Not in Galtaro",
        MatchStatus.StaleLink => "Stale Link",
        MatchStatus.InactiveInQbo => "Inactive in QBO",
        _ => s.ToString()
    };

    private static string DescribeRow(CleanupRow r)
    {
        var id = r.GaltaroIdentifier;
        // QuickBooks side falls back from name to SKU to "#" plus id to "—". Example: no name, no
        // SKU, id "55" gives "#55".
        var qb = r.QboItemName ?? r.QboItemSku ?? (r.QboItemId is not null ? "#" + r.QboItemId : "—");
        return $"{id} / {qb}";
    }

    /// <summary>
    /// Entries start in progress; callers set the outcome on the returned entry when their work
    /// ends.
    /// </summary>
    internal ActivityEntry AddActivity(string text) => AddActivity(text, ActivityEntryStatus.InProgress);

    internal ActivityEntry AddActivity(string text, ActivityEntryStatus status)
    {
        var entry = new ActivityEntry(text, status);
        // Appends to the shared log collection and hands the entry back for later updates.
        ActivityEntries.Add(entry);
        return entry;
    }

    /// <summary>
    /// Returns the report and step states to their defaults and empties all rows and the fetched
    /// set, so the next company starts clean. Confirmation must run again to repopulate the types.
    /// The panel flags, invoice and start-date states, tile counts and product status names are
    /// left unchanged.
    /// </summary>
    public async ValueTask ResetAsync(CancellationToken ct = default)
    {
        await HasActiveCompany.SetAsync(false, ct);
        await CurrentStep.SetAsync(CleanupStep.Warning, ct);
        await HasReport.SetAsync(false, ct);
        await IsFetching.SetAsync(false, ct);
        await IsApplying.SetAsync(false, ct);
        await VisibleRows.UpdateAsync(_ => ImmutableList<CleanupRow>.Empty, ct);
        await VisibleResolveCount.SetAsync(0, ct);
        await FilteredCount.SetAsync(0u, ct);
        await CurrentPage.SetAsync(1u, ct);
        await Filter.UpdateAsync(_ => MatchStatusFilter.Sole(MatchStatus.Matched), ct);
        await QualityFilter.UpdateAsync(_ => MatchQualityFilter.All, ct);
        await SearchText.UpdateAsync(_ => string.Empty, ct);
        // Fresh lists are assigned rather than cleared in place.
        _allRows = new();
        _filteredFull = new();
        // Emptying the set makes every type fetch again on its next selection.
        _fetchedTypes.Clear();
        await ActiveEntityType.SetAsync(CleanupEntityType.Items, ct);
        await AvailableEntityTypes.UpdateAsync(_ => ImmutableList<CleanupEntityType>.Empty, ct);
        // The activity log is emptied last, after all state has been reset.
        ActivityEntries.Clear();
    }
}
