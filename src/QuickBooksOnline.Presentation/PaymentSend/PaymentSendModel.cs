/*
 * Loads QuickBooks Online payment candidates and their customers for the active company, then lets
 * the user filter, page, switch Send on or off, resolve customers and submit the send.
 * RefreshAsync fills CustomerRows and PaymentRows from one preflight call. FilteredPaymentRows and
 * PagedFilteredPaymentRows work out the visible page from those rows plus the search text, filter,
 * page number and page size. ResolveCustomersAsync changes customer rows in place and then marks
 * matching payment rows customer-ready, so it depends on a prior load. Every server call reads the
 * active company id at call time and returns early when there is none. Operations log to
 * ActivityEntries, mostly by adding an in-progress entry and later rewriting its Status and Text.
 */
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Sources;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Services.Hub;

namespace QuickBooksOnline.Presentation.PaymentSend;

public partial record PaymentSendModel
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<PaymentSendModel> _logger;
    /// <summary>
    /// Only its InstanceId is used, and it is passed along with the bulk send request.
    /// </summary>
    private readonly IAppInstanceContext _appInstance;
    /// <summary>
    /// ActiveCompanyId is read again at the start of each operation rather than cached, so a
    /// company switch takes effect on the next call.
    /// </summary>
    private readonly IQboCompanyContext _companyContext;

    public PaymentSendModel(
        IGaltaroClient client,
        ILogger<PaymentSendModel> logger,
        IAppInstanceContext appInstance,
        IQboCompanyContext companyContext)
    {
        _client = client;
        _logger = logger;
        _appInstance = appInstance;
        _companyContext = companyContext;
    }

    /// <summary>
    /// Activity log shown to the user; AddActivity appends to it, and only ResetAsync clears it.
    /// </summary>
    public ObservableCollection<ActivityEntry> ActivityEntries { get; } = new();

    /// <summary>
    /// Set to false by ResetAsync; no other code here sets it.
    /// </summary>
    public IState<bool> HasActiveCompany => State.Value(this, () => false);

    public IState<bool> IsBusy => State.Value(this, () => false);

    public IState<bool> NotConnected => State.Value(this, () => false);

    public IState<string?> ErrorMessage => State<string?>.Value(this, () => null);

    public IState<ImmutableList<QboCustomerRow>> CustomerRows => State.Value(this, () => ImmutableList<QboCustomerRow>.Empty);

    public IState<ImmutableList<PaymentSendPaymentRow>> PaymentRows => State.Value(this, () => ImmutableList<PaymentSendPaymentRow>.Empty);

    public IState<string> PaymentSearchText => State.Value(this, () => string.Empty);

    public IState<QboSendRowFilter> PaymentRowFilter => State.Value(this, () => QboSendRowFilter.All);

    /// <summary>
    /// Recomputes whenever the rows, the search text or the filter changes. The search is trimmed
    /// and case-insensitive. The filter tests each row's NeedsAttention flag.
    /// </summary>
    public IFeed<ImmutableList<PaymentSendPaymentRow>> FilteredPaymentRows =>
        Feed.Combine(PaymentRows, PaymentSearchText, PaymentRowFilter)
            .Select(t =>
            {
                var (rows, text, filter) = t;
                if (rows is null)
                {
                    return ImmutableList<PaymentSendPaymentRow>.Empty;
                }

                var query = text?.Trim() ?? string.Empty;
                if (query.Length == 0 && filter == QboSendRowFilter.All)
                {
                    // With no search and the All filter, the same list instance is passed through
                    // without copying.
                    return rows;
                }

                return rows
                    .Where(r => (query.Length == 0 || MatchesPaymentSearch(r, query))
                        && filter.Matches(r.NeedsAttention))
                    .ToImmutableList();
            });

    public IState<uint> PaymentCurrentPage => State.Value(this, () => 1u);

    public IState<uint> PaymentPageSize => State.Value(this, () => 25u);

    public IFeed<uint> FilteredPaymentCount =>
        FilteredPaymentRows.Select(r => r is not null ? (uint)r.Count : 0u);

    /// <summary>
    /// The page number is 1-based. A page past the end falls back to the first page instead of
    /// showing an empty page.
    /// </summary>
    public IFeed<ImmutableList<PaymentSendPaymentRow>> PagedFilteredPaymentRows =>
        Feed.Combine(FilteredPaymentRows, PaymentCurrentPage, PaymentPageSize)
            .Select(t =>
            {
                var (rows, pageIndex, pageSize) = t;
                if (rows is null || rows.Count == 0)
                {
                    return ImmutableList<PaymentSendPaymentRow>.Empty;
                }

                // A zero page size would make Take return nothing, so it is treated as the default
                // of 25.
                if (pageSize == 0)
                {
                    pageSize = 25;
                }

                if (pageIndex == 0)
                {
                    pageIndex = 1;
                }

                // Example: with 60 rows, page 3 and size 25, skip is 50 and the last 10 rows show.
                // With 30 rows, page 3 gives skip 50, which is at least 30, so skip resets to 0
                // and rows 1 to 25 show.
                var skip = (int)((pageIndex - 1) * pageSize);
                if (skip >= rows.Count)
                {
                    skip = 0;
                }

                return rows.Skip(skip).Take((int)pageSize).ToImmutableList();
            });

    /// <summary>
    /// The payment id is matched as text, so the query "12" also matches payment 112 or 1200. Null
    /// fields never match.
    /// </summary>
    private static bool MatchesPaymentSearch(PaymentSendPaymentRow r, string q) =>
        Contains(r.PaymentId.ToString(), q) || Contains(r.CustomerName, q)
        || Contains(r.PaymentMethodName, q) || Contains(r.AccountingStatusMessage, q);

    private static bool Contains(string? s, string q) =>
        s is not null && s.Contains(q, StringComparison.OrdinalIgnoreCase);

    public IFeed<int> CustomerCount => CustomerRows.Select(c => c.Count);

    /// <summary>
    /// Counts all loaded payments, ignoring the search, the filter and the Send flag.
    /// </summary>
    public IFeed<int> CandidateCount => PaymentRows.Select(p => p.Count);

    public IFeed<bool> HasCustomers => CustomerRows.Select(c => c.Count > 0);

    public IFeed<string> CustomersTabLabel => CustomerCount.Select(c => $"Customers ({c})");

    public IFeed<string> PaymentsTabLabel => CandidateCount.Select(c => $"Payments ({c})");

    public IState<bool> IsResolvingCustomers => State.Value(this, () => false);

    public IState<bool> IsSending => State.Value(this, () => false);

    public IState<bool> HasLoaded => State.Value(this, () => false);

    /// <summary>
    /// Hides the badge before the first successful load and while a load is running.
    /// </summary>
    public IFeed<bool> ShowBadge =>
        Feed.Combine(HasLoaded, IsBusy)
            .Select(t =>
            {
                var (hasLoaded, busy) = t;
                return hasLoaded && !busy;
            });

    public IState<string?> LastSendSummary => State<string?>.Value(this, () => null);

    public IState<Guid?> CurrentJobId => State<Guid?>.Value(this, () => null);

    /// <summary>
    /// Passed to the preflight call as the maximum number of payments to return. RefreshAsync
    /// compares the result count with it to tell whether more rows probably exist.
    /// </summary>
    public IState<int> LoadTake => State.Value(this, () => 200);

    /// <summary>
    /// Only LoadNextBatchAsync sets it (to false) in this file.
    /// </summary>
    public IState<bool> SendCompleted => State.Value(this, () => false);

    /// <summary>Commits the Rows-to-load filter field and reloads when it changed.</summary>
    public async ValueTask SetLoadTakeAsync(int take, CancellationToken ct = default)
    {
        // Reading the state gives its current value. Committing an unchanged number does not
        // trigger a reload.
        if (await LoadTake != take)
        {
            await LoadTake.SetAsync(take, ct);
            await RefreshAsync(ct);
        }
    }

    public async ValueTask LoadNextBatchAsync(CancellationToken ct = default)
    {
        // The completed flag is cleared before reloading, so the next batch does not show the last
        // run as done.
        await SendCompleted.SetAsync(false, ct);
        // A fresh run starts on page 1.
        await PaymentCurrentPage.SetAsync(1u, ct);
        await RefreshAsync(ct);
    }

    /// <summary>
    /// Loads the active company's payments and their customers.
    /// </summary>
    public async ValueTask RefreshAsync(CancellationToken ct = default)
    {
        // Busy is raised and stale error and not-connected states are cleared before the company
        // check, so the early return must lower IsBusy itself.
        await IsBusy.SetAsync(true, ct);
        await NotConnected.SetAsync(false, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            // Without a company the lists are emptied, but HasLoaded keeps its previous value.
            await ClearAllAsync(ct);
            await IsBusy.SetAsync(false, ct);
            return;
        }

        try
        {
            // Example: with take 200, a response of exactly 200 payments counts as at the limit
            // and gets the Info message telling the user to raise the limit or load the next
            // batch.
            var take = await LoadTake;
            var response = await _client.GaltaroTenant.QuickBooksOnline
                .GetPaymentPreflightAsync(companyId.Value, QuickBooksOnlineInvoiceFilterEnum.OnlyNonSent, take);

            // ONE call returns both lists — so the customers and the payments match by
            // construction.
            var customerRows = response.Customers.Select(c =>
                new QboCustomerRow(c.CustomerId, c.Name, c.AccountingId, c.NeedsCreate, c.NeedsUpdate)).ToImmutableList();
            var paymentRows = response.Payments.Select(p => new PaymentSendPaymentRow(p)).ToImmutableList();
            // Customers are set before payments, and HasLoaded is only set after both are in
            // place.
            await CustomerRows.UpdateAsync(_ => customerRows, ct);
            await PaymentRows.UpdateAsync(_ => paymentRows, ct);
            await HasLoaded.SetAsync(true, ct);
            var atLimit = paymentRows.Count >= take;
            AddActivity(atLimit
                ? $"Loaded {paymentRows.Count} payment(s) — that's the current load limit, so there " +
                  "are probably more. Raise \"Rows to load\" in the filter panel, or send these and use Clear & load next batch."
                : $"Loaded {paymentRows.Count} payment(s), {customerRows.Count} customer(s)",
                atLimit ? ActivityEntryStatus.Info : ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            // On failure the message is shown and the previous rows stay as they were. The finally
            // block still lowers IsBusy.
            _logger.LogError(ex, "Loading QBO payment preflight failed");
            await ErrorMessage.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Shows the not-connected page state and clears the table.
    /// </summary>
    public async ValueTask ShowNotConnectedAsync(CancellationToken ct = default)
    {
        // Clears the rows and the error but leaves the activity log, the send summary and the job
        // id as they were.
        await IsBusy.SetAsync(false, ct);
        await NotConnected.SetAsync(true, ct);
        await HasLoaded.SetAsync(false, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);
        await ClearAllAsync(ct);
    }

    /// <summary>
    /// Returns the page to its initial state, including an empty activity log. LoadTake, the
    /// search, the filter and the current page are not reset.
    /// </summary>
    public async ValueTask ResetAsync(CancellationToken ct = default)
    {
        await IsBusy.SetAsync(false, ct);
        await NotConnected.SetAsync(false, ct);
        await HasLoaded.SetAsync(false, ct);
        await HasActiveCompany.SetAsync(false, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);
        await LastSendSummary.UpdateAsync(_ => null, ct);
        await CurrentJobId.SetAsync(null, ct);
        await IsResolvingCustomers.SetAsync(false, ct);
        await IsSending.SetAsync(false, ct);
        await ClearAllAsync(ct);
        ActivityEntries.Clear();
    }

    /// <summary>
    /// Replaces both lists with empty ones. The derived feeds, counts and tab labels follow from
    /// this.
    /// </summary>
    private async ValueTask ClearAllAsync(CancellationToken ct)
    {
        await CustomerRows.UpdateAsync(_ => ImmutableList<QboCustomerRow>.Empty, ct);
        await PaymentRows.UpdateAsync(_ => ImmutableList<PaymentSendPaymentRow>.Empty, ct);
    }

    /// <summary>
    /// The engine — the customer half: resolves every loaded customer to an Accounting
    /// Customer that actually exists, creating missing ones and refreshing drifted ones.
    /// </summary>
    public async Task ResolveCustomersAsync(CancellationToken ct = default)
    {
        // Works on the row objects already loaded. It changes their flags in place instead of
        // replacing the list.
        var customers = await CustomerRows;
        if (customers is null || customers.Count == 0)
        {
            return;
        }

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        await IsResolvingCustomers.SetAsync(true, ct);
        var entry = AddActivity($"Resolving {customers.Count} customer(s)...");

        // Each row is put into the resolving state before the call, so the UI shows progress and
        // earlier errors disappear.
        foreach (var c in customers)
        {
            c.ErrorMessage = null;
            c.IsResolved = false;
            c.IsResolving = true;
        }

        try
        {
            var response = await _client.GaltaroTenant.QuickBooksOnline
                .ResolveCustomersAsync(new QboResolveCustomersRequestDto(
                    companyId.Value, [.. customers.Select(c => c.CustomerId)]));

            // Results are matched to rows by CustomerId. A duplicate id in the results makes
            // ToDictionary throw, which ends in the catch block and marks every row as failed.
            var results = response.Results.ToDictionary(r => r.CustomerId);
            var okCount = 0;
            var failCount = 0;
            foreach (var c in customers)
            {
                c.IsResolving = false;
                if (!results.TryGetValue(c.CustomerId, out var result))
                {
                    // A customer with no result is left neither resolved nor failed, and it is not
                    // counted either way.
                    continue;
                }

                if (result.Success)
                {
                    c.IsResolved = true;
                    okCount++;
                }
                else
                {
                    c.ErrorMessage = result.Message;
                    failCount++;
                }
            }

            entry.Status = failCount == 0 ? ActivityEntryStatus.Completed : ActivityEntryStatus.Info;
            entry.Text = failCount == 0
                ? $"Resolved {okCount} customer(s)."
                : $"Resolved {okCount} customer(s); {failCount} failed — see the row(s) for the reason.";

            // Resolving customers is what un-greys a payment whose only problem
            // was a missing Accounting Customer — re-derive payment readiness now.
            await ReconcilePaymentBlockersAsync(QboPaymentSyncStageEnum.ResolveCustomers, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to resolve customers");
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Failed to resolve customers: {ex.Message}";
            // A transport failure puts the same exception message on every row in the batch.
            foreach (var c in customers)
            {
                c.IsResolving = false;
                c.ErrorMessage = ex.Message;
            }
        }
        finally
        {
            // Runs on both paths, so no row is left showing a spinner even if an exception happens
            // partway through the loop.
            foreach (var c in customers)
            {
                c.IsResolving = false;
            }

            await IsResolvingCustomers.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Waits for the detached job to finish, then marks only the rows it actually
    /// resolved as resolved.
    /// </summary>
    private async Task ApplyResolveOutcomeAsync<TRow>(
        IEnumerable<TRow> rows,
        Guid? jobId,
        QboPaymentSyncStageEnum stage,
        string kind,
        ActivityEntry entry,
        CancellationToken ct)
        where TRow : IQboResolvableRow
    {
        // Without a job id there is nothing to wait on. The spinners are cleared and the activity
        // entry is left unchanged.
        if (jobId is not Guid id)
        {
            foreach (var row in rows)
            {
                row.IsResolving = false;
            }

            return;
        }

        var job = await PollJobUntilDoneAsync(id, ct);
        // A null job is reported as still running, with a Warning. No row is marked resolved or
        // failed.
        if (job is null)
        {
            foreach (var row in rows)
            {
                row.IsResolving = false;
            }

            entry.Status = ActivityEntryStatus.Warning;
            entry.Text = $"Still resolving {kind}s — the job is taking longer than expected. Refresh to see the result.";
            return;
        }

        // Only the snapshot for the requested stage is read. A missing stage gives no failures and
        // a total of zero.
        var stageSnapshot = job.Stages.FirstOrDefault(s => s.Stage == (int)stage);
        var failures = stageSnapshot?.Failures ?? Array.Empty<JobFailure>();
        var failureByRow = new Dictionary<int, string>();
        foreach (var failure in failures)
        {
            // When one entity has several failures, the last message wins.
            failureByRow[failure.EntityId] = failure.Message;
        }

        var batch = rows.ToList();
        var rowIds = batch.Select(r => r.ResolveEntityId).ToHashSet();

        // `Processed`/`Failed` are batch-wide with no way to demux by row — all-resolved only when their SUM reaches the batch size.
        var total = (stageSnapshot?.Processed ?? 0) + (stageSnapshot?.Failed ?? 0);
        // Example: for a batch of 4, Processed 3 plus Failed 1 gives 4, so the job counts as
        // complete. Processed 2 plus Failed 0 gives 2, so no row is marked resolved.
        var jobComplete = total >= batch.Count;

        var okCount = 0;
        foreach (var row in batch)
        {
            row.IsResolving = false;
            // A row with a recorded failure gets its message. A row without one is marked resolved
            // only when the stage is complete; otherwise it stays unresolved with no error.
            if (failureByRow.TryGetValue(row.ResolveEntityId, out var failureMessage))
            {
                row.ErrorMessage = failureMessage;
            }
            else if (jobComplete)
            {
                row.IsResolved = true;
                okCount++;
            }
        }

        // Failures for entities outside this batch are surfaced too, so the activity can't read "nothing needed resolving" while the UI shows a red X.
        var journalsByRow = failureByRow.Keys.Count(rowIds.Contains);
        // Distinct, non-blank messages for entities outside the batch, each counted as one
        // failure.
        var juncturalFailureMessages = failures
            .Where(f => !rowIds.Contains(f.EntityId))
            .Select(f => f.Message)
            .Where(m => !string.IsNullOrWhiteSpace(m))
            .Distinct()
            .ToList();
        var failCount = journalsByRow + juncturalFailureMessages.Count;

        // When the stage is not complete, the resolved count is estimated from the stage total.
        // Example: total 5 with 2 failures gives 3, and the estimate never goes below zero.
        var okTotal = jobComplete ? okCount : Math.Max(total - failCount, 0);
        if (total == 0 && failCount == 0)
        {
            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = $"No {kind}s needed resolving.";
        }
        else if (journalsByRow == 0 && juncturalFailureMessages.Count > 0)
        {
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Resolving {kind}s failed: {string.Join(" ", juncturalFailureMessages)}";
        }
        else
        {
            entry.Status = failCount == 0 ? ActivityEntryStatus.Completed : ActivityEntryStatus.Info;
            // The "failed" figure names only the in-batch failures. Out-of-batch messages are
            // added after "Also:".
            entry.Text = failCount == 0
                ? $"Resolved {okTotal} {kind}(s)."
                : $"Resolved {okTotal} {kind}(s); {journalsByRow} failed — see the row(s) for the reason.";

            if (juncturalFailureMessages.Count > 0)
            {
                entry.Text += " Also: " + string.Join(" ", juncturalFailureMessages);
            }
        }
    }

    /// <summary>
    /// After customers resolve, marks the loaded payments whose customer is now
    /// resolved as customer-ready.
    /// </summary>
    private async Task ReconcilePaymentBlockersAsync(QboPaymentSyncStageEnum stage, CancellationToken ct)
    {
        // Only the customer-resolve stage can unblock payments, so any other stage returns
        // straight away.
        if (stage != QboPaymentSyncStageEnum.ResolveCustomers)
        {
            return;
        }

        var loaded = await PaymentRows;
        if (loaded is null || loaded.Count == 0)
        {
            return;
        }

        // A customer counts only if it resolved and has no error. A partial or failed resolve does
        // not unblock its payments.
        var resolvedIds = (await CustomerRows)
            .Where(r => r.IsResolved && !r.HasError)
            .Select(r => r.CustomerId)
            .ToHashSet();
        if (resolvedIds.Count == 0)
        {
            return;
        }

        foreach (var row in loaded)
        {
            // Readiness only moves from false to true here. Payments whose customer failed keep
            // their current value.
            if (!row.CustomerReady && resolvedIds.Contains(row.CustomerId))
            {
                row.CustomerReady = true;
            }
        }
    }

    public async ValueTask SetPaymentFilterAsync(string? text, QboSendRowFilter filter, CancellationToken ct = default)
    {
        await PaymentSearchText.UpdateAsync(_ => text ?? string.Empty, ct);
        await PaymentRowFilter.SetAsync(filter, ct);
        // Changing the search or filter goes back to page 1, so the user is not left on a page
        // past the end of the shorter list.
        await PaymentCurrentPage.SetAsync(1u, ct);
    }

    /// <summary>
    /// Flips the Send flag for one or many payments. Optimistic with rollback: the
    /// rows change at once and are switched back if the call fails. The rows stay
    /// listed until the next refresh.
    /// </summary>
    public async Task SetPaymentSendFlagAsync(
        IReadOnlyList<PaymentSendPaymentRow> rows, bool send, CancellationToken ct = default)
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
        var entry = AddActivity($"{verb} Send for {rows.Count} payment(s)...");

        foreach (var row in rows)
        {
            // The flag is applied before the server call so the switch reacts at once.
            row.ApplySendFlag(send);
        }

        try
        {
            var response = await _client.GaltaroTenant.QuickBooksOnline.SetPaymentSendFlagAsync(new QboSetPaymentSendFlagRequestDto(
                companyId.Value,
                PaymentIds: [.. rows.Select(r => r.PaymentId)],
                SendToAccounting: send));

            entry.Status = ActivityEntryStatus.Completed;
            // The response's Updated count is reported as order links, which can differ from the
            // number of payments.
            entry.Text = send
                ? $"Send turned on for {rows.Count} payment(s) ({response.Updated} order link(s))."
                : $"Send turned off for {rows.Count} payment(s) ({response.Updated} order link(s)) — they stay listed until you Refresh.";
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to set the payment send flag");
            foreach (var row in rows)
            {
                // On failure each row gets the opposite of the requested flag, and the entry shows
                // the error.
                row.ApplySendFlag(!send);
            }

            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Failed to change Send on {rows.Count} payment(s): {ex.Message}";
        }
    }

    /// <summary>Sends one payment now.</summary>
    public async Task SendOnePaymentRowAsync(PaymentSendPaymentRow row, CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        // Marks only this row. IsSending and the other rows stay as they are, so single sends can
        // run alongside the list.
        row.SendStatus = QboRowSendStatus.Sending;
        row.SendErrorMessage = null;
        try
        {
            var response = await _client.GaltaroTenant.QuickBooksOnline
                .SendOnePaymentAsync(new QboSendOnePaymentRequestDto(companyId.Value, row.PaymentId));

            // A response that is not successful and a thrown exception both end with the row
            // marked Failed. Only the message source differs.
            if (response.Success)
            {
                row.SendStatus = QboRowSendStatus.Sent;
                AddActivity($"Sent Payment #{row.PaymentId} → {response.AccountingId}", ActivityEntryStatus.Completed);
            }
            else
            {
                row.SendStatus = QboRowSendStatus.Failed;
                row.SendErrorMessage = response.ErrorMessage;
                AddActivity($"Failed Payment #{row.PaymentId}: {response.ErrorMessage}", ActivityEntryStatus.Error);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed sending payment {PaymentId}", row.PaymentId);
            row.SendStatus = QboRowSendStatus.Failed;
            row.SendErrorMessage = ex.Message;
            AddActivity($"Failed Payment #{row.PaymentId}: {ex.Message}", ActivityEntryStatus.Error);
        }
    }

    /// <summary>
    /// Sends every payment whose Send flag is on as one job and returns the job id,
    /// or null when nothing was sent.
    /// </summary>
    public async Task<Guid?> SendPaymentsAsync(CancellationToken ct = default)
    {
        var loaded = await PaymentRows;
        if (loaded is null || loaded.Count == 0)
        {
            return null;
        }

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return null;
        }

        // The send set is the switched-on payments, nothing else.
        var candidateIds = loaded
            .Where(p => p.SendToAccounting)
            .Select(p => p.PaymentId)
            .ToList();
        if (candidateIds.Count == 0)
        {
            // Nothing is sent and IsSending is never raised. The user sees an error instead.
            await ErrorMessage.UpdateAsync(_ => "Every payment has Send switched off — turn at least one on.", ct);
            return null;
        }

        Guid? submittedJobId = null;
        await IsSending.SetAsync(true, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);
        await LastSendSummary.UpdateAsync(_ => null, ct);
        // The entry is created in the in-progress state and rewritten below with the result.
        var entry = AddActivity($"Sending {candidateIds.Count} payment(s) to QuickBooks...");
        try
        {
            var summary = await _client.GaltaroTenant.QuickBooksOnline.SendPaymentsAsync(new QuickBooksOnlineSendRequestDto(
                companyId.Value,
                candidateIds,
                _appInstance.InstanceId));

            // The job id and summary are stored before the reload. RefreshAsync catches its own
            // failures, so a reload error does not make the send look failed.
            await CurrentJobId.SetAsync(summary.JobId, ct);
            await LastSendSummary.UpdateAsync(_ => FormatSummary(summary), ct);
            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = FormatSummary(summary);
            // Reloads the candidate list so payments that were claimed no longer appear. The
            // reload asks for OnlyNonSent.
            await RefreshAsync(ct);
            submittedJobId = summary.JobId;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "QBO payment send failed");
            await ErrorMessage.UpdateAsync(_ => ex.Message, ct);
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Send failed: {ex.Message}";
        }
        finally
        {
            await IsSending.SetAsync(false, ct);
        }

        // Stays null when the send call throws, so callers can tell that no job was submitted.
        return submittedJobId;
    }

    private static string FormatSummary(QuickBooksOnlineSendResponseDto r)
    {
        var claimed = r.ClaimedIds.Count;
        var skipped = r.AlreadyInFlightIds.Count;

        // Example: 0 claimed with 3 in flight gives "Nothing claimed — 3 already in flight or no
        // longer eligible." 1 claimed with 0 skipped gives "Sent 1 payment to QuickBooks.", while
        // 4 claimed gives "payments".
        if (claimed == 0)
        {
            return $"Nothing claimed — {skipped} already in flight or no longer eligible.";
        }

        return skipped == 0
            ? $"Sent {claimed} payment{(claimed == 1 ? "" : "s")} to QuickBooks."
            : $"Sent {claimed}; {skipped} skipped (already in flight or no longer eligible).";
    }

    /// <summary>
    /// The default status is InProgress, for entries whose outcome is filled in later.
    /// </summary>
    internal ActivityEntry AddActivity(string text) => AddActivity(text, ActivityEntryStatus.InProgress);

    /// <summary>
    /// Returns the entry so the caller can rewrite its Status and Text when the work finishes.
    /// </summary>
    internal ActivityEntry AddActivity(string text, ActivityEntryStatus status)
    {
        var entry = new ActivityEntry(text, status);
        ActivityEntries.Add(entry);
        return entry;
    }
}
