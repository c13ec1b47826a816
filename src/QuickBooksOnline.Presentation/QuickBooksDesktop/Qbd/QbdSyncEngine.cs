using System.Threading;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Runs the QuickBooks Desktop sync for one company: gathers the unsent/failed
/// candidates from the API, claims them (Sending), fetches their QBD payloads,
/// loads them into QuickBooks via QBFC, and reports the results back.
/// </summary>
public static class QbdSyncEngine
{
    /// <summary>
    /// Flags so kinds combine; All is 7 (1 | 2 | 4).
    /// </summary>
    [Flags]
    public enum QbdSyncScope
    {
        None = 0,
        Invoices = 1,
        Bills = 2,
        Payments = 4,
        All = Invoices | Bills | Payments,
    }

    /// <summary>
    /// The counts, and the per-record rows that were posted (null when nothing was claimed).
    /// </summary>
    public sealed record QbdSyncSummary(int Succeeded, int Failed,
        IReadOnlyList<QuickBooksDesktopSyncResultItemDto>? Results = null);

    /// <param name="askCcFeeAccount">
    /// Asked, with the chart of accounts and the number of payments that carry a card fee, for the
    /// account the fees come out of when the company has none yet; without it such fees are not booked.
    /// </param>
    /// <param name="ids">The records to send, instead of every unsent and failed one of the scope.</param>
    public static async Task<QbdSyncSummary> RunSyncAsync(
        IGaltaroClient client,
        int companyId,
        QbdSyncScope scope,
        IProgress<string> progress,
        CancellationToken ct = default,
        Func<IReadOnlyList<QbdAccount>, int, Task<string>>? askCcFeeAccount = null,
        IReadOnlyList<int>? ids = null)
    {
        var accounting = client.GaltaroTenant.Accounting;

        // ----- Collect candidates (unsent + failed) -----
        progress.Report("Collecting unsent and failed records…");
        // An empty list stands for a kind outside the scope, and the claim and payload steps below
        // skip any kind whose list is empty.
        var invoiceIds = scope.HasFlag(QbdSyncScope.Invoices) && ids is not null
            ? ids.Distinct().ToList()
            : scope.HasFlag(QbdSyncScope.Invoices)
            ? await CollectCandidateIdsAsync(
                f => accounting.GetInvoiceCandidatesAsync(companyId, f, 500),
                c => c.OrderId)
            : [];
        var billIds = scope.HasFlag(QbdSyncScope.Bills) && ids is not null
            ? ids.Distinct().ToList()
            : scope.HasFlag(QbdSyncScope.Bills)
            ? await CollectCandidateIdsAsync(
                f => accounting.GetBillCandidatesAsync(companyId, f, 500),
                c => c.PackingSlipId)
            : [];
        var paymentIds = scope.HasFlag(QbdSyncScope.Payments) && ids is not null
            ? ids.Distinct().ToList()
            : scope.HasFlag(QbdSyncScope.Payments)
            ? await CollectCandidateIdsAsync(
                f => accounting.GetPaymentCandidatesAsync(companyId, f, 500),
                c => c.PaymentId)
            : [];

        if (invoiceIds.Count == 0 && billIds.Count == 0 && paymentIds.Count == 0)
        {
            progress.Report("Nothing to sync.");
            return new QbdSyncSummary(0, 0);
        }

        progress.Report("Checking QuickBooks Desktop connection…");
        // Checked before any claim, so an unreachable QuickBooks leaves the records Unsent/Failed
        // instead of stuck in Sending.
        await QbdOps.GetOpenCompanyNameAsync(ct); // fail fast before claiming

        // ----- Claim (Unsent/Failed -> Sending) -----
        var claimedInvoices = invoiceIds.Count == 0
            ? Array.Empty<int>()
            : (await accounting.SendInvoicesAsync(new AccountingSendRequestDto(companyId, invoiceIds))).ClaimedIds;
        var claimedBills = billIds.Count == 0
            ? Array.Empty<int>()
            : (await accounting.SendBillsAsync(new AccountingSendRequestDto(companyId, billIds))).ClaimedIds;
        var claimedPayments = paymentIds.Count == 0
            ? Array.Empty<int>()
            : (await accounting.SendPaymentsAsync(new AccountingSendRequestDto(companyId, paymentIds))).ClaimedIds;

        // The API may claim nothing (for example, records already taken by another run); returning
        // here skips opening QuickBooks at all.
        if (claimedInvoices.Count == 0 && claimedBills.Count == 0 && claimedPayments.Count == 0)
        {
            progress.Report("Nothing to sync.");
            return new QbdSyncSummary(0, 0);
        }
        progress.Report($"Claimed {claimedInvoices.Count} invoice(s), {claimedBills.Count} bill(s), {claimedPayments.Count} payment(s).");

        // ----- Fetch payloads + sync to QuickBooks -----
        List<QuickBooksDesktopSyncResultItemDto> results;
        // Everything from here until results exist is covered by the release-on-failure handler.
        try
        {
            // Payloads are fetched only for claimed IDs; a fetch failure here goes to the release
            // path below.
            var invoices = claimedInvoices.Count == 0
                ? []
                : await accounting.GetQbdInvoicePayloadsAsync(
                    new QuickBooksDesktopPayloadRequestDto(companyId, claimedInvoices));
            var bills = claimedBills.Count == 0
                ? []
                : await accounting.GetQbdBillPayloadsAsync(
                    new QuickBooksDesktopPayloadRequestDto(companyId, claimedBills));
            var payments = claimedPayments.Count == 0
                ? []
                : await accounting.GetQbdPaymentPayloadsAsync(
                    new QuickBooksDesktopPayloadRequestDto(companyId, claimedPayments));

            var feeAccount = payments.Any(p => p.CcFee > 0)
                ? await EnsureCcFeeAccountAsync(client, companyId, claimedPayments, askCcFeeAccount, ct)
                : null;

            // The wait is not cancelled: a cancel would end it while the thread still adds records.
            // The work sees the token itself, stops between records and reports each one.
            results = await QbdOps.RunAsync(companyId,
                (qb, _) => SyncToQuickBooks(qb, invoices, bills, payments, progress, ct, feeAccount));
        }
        catch (Exception ex)
        {
            // Anything failed before/while running: release every claimed record
            // so it isn't stranded in Sending by reporting each as failed.
            progress.Report($"Sync aborted: {ex.Message} — releasing claimed records…");
            // Every claimed ID is reported as failed. None has been added to QuickBooks: once the
            // load runs, each record's outcome, cancellation included, is caught and kept as its own row.
            var releaseResults = BuildFailedResults(claimedInvoices, claimedBills, claimedPayments,
                $"Sync aborted before this record was attempted: {ex.Message}");
            // If this post itself throws, the original exception is replaced and the claimed
            // records stay in Sending.
            await accounting.PostQbdSyncResultsAsync(
                new QuickBooksDesktopSyncResultsRequestDto(companyId, releaseResults));
            throw; // surface the error to the UI
        }

        // ----- Report per-record results -----
        progress.Report("Saving results…");
        // Posting results moves each claimed record out of Sending to its final state.
        await accounting.PostQbdSyncResultsAsync(new QuickBooksDesktopSyncResultsRequestDto(companyId, results));

        // Every claimed record with a payload yields exactly one row, so succeeded plus failed
        // equals the rows posted, e.g. 7 rows with 5 successes gives (5, 2).
        var succeeded = results.Count(r => r.Success);
        return new QbdSyncSummary(succeeded, results.Count - succeeded, results);
    }

    /// <summary>
    /// The company's credit card fee account: the stored one, else the one the user picks from the
    /// open file's chart of accounts, which is then stored. Null when there is none and nobody to ask.
    /// </summary>
    private static async Task<string?> EnsureCcFeeAccountAsync(
        IGaltaroClient client,
        int companyId,
        IReadOnlyList<int> paymentIds,
        Func<IReadOnlyList<QbdAccount>, int, Task<string>>? askCcFeeAccount,
        CancellationToken ct)
    {
        var accounting = client.GaltaroTenant.Accounting;
        var status = await accounting.GetQbdCcFeeAccountStatusAsync(
            new QuickBooksDesktopPayloadRequestDto(companyId, paymentIds));
        if (!string.IsNullOrWhiteSpace(status.CcFeeAccount) || status.FeePaymentCount == 0 || askCcFeeAccount is null)
            return string.IsNullOrWhiteSpace(status.CcFeeAccount) ? null : status.CcFeeAccount;

        var accounts = await QbdOps.RunAsync(companyId, (qb, _) => qb.GetAccounts(), ct);
        var chosen = await askCcFeeAccount(accounts, status.FeePaymentCount);
        if (string.IsNullOrWhiteSpace(chosen))
            return null;

        await accounting.SetQbdCcFeeAccountAsync(new QuickBooksDesktopSetCcFeeAccountRequestDto(companyId, chosen));
        return chosen;
    }

    private static async Task<List<int>> CollectCandidateIdsAsync<T>(
        Func<AccountingCandidateFilterEnum, Task<List<T>>> fetch,
        Func<T, int> id)
    {
        var unsent = await fetch(AccountingCandidateFilterEnum.Unsent);
        var failed = await fetch(AccountingCandidateFilterEnum.Failed);
        // A record that is both Unsent and Failed is listed once. Each filter fetches at most 500,
        // so up to 1000 IDs per kind per run.
        return unsent.Select(id).Concat(failed.Select(id)).Distinct().ToList();
    }

    /// <summary>One failure result per claimed record of each kind (used to release a failed batch).</summary>
    private static List<QuickBooksDesktopSyncResultItemDto> BuildFailedResults(
        IReadOnlyList<int> invoiceIds,
        IReadOnlyList<int> billIds,
        IReadOnlyList<int> paymentIds,
        string message)
        => invoiceIds.Select(i => new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Invoice, i, false, null, message))
            .Concat(billIds.Select(i => new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Bill, i, false, null, message)))
            .Concat(paymentIds.Select(i => new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Payment, i, false, null, message)))
            .ToList();

    // Loads every payload into QuickBooks and builds the result rows.
    internal static List<QuickBooksDesktopSyncResultItemDto> SyncToQuickBooks(
        IQbdSession qb,
        List<QbInvoiceDto> invoices,
        List<QbBillDto> bills,
        List<QbPaymentDto> payments,
        IProgress<string> progress,
        CancellationToken ct,
        string? ccFeeAccount = null)
    {
        var results = new List<QuickBooksDesktopSyncResultItemDto>();
        var orderTxnIds = new Dictionary<int, string>(); // OrderId -> QB invoice TxnID (for payment links)

        // Invoices run before bills and payments so their TxnIDs exist in orderTxnIds when
        // payments are linked.
        foreach (var inv in invoices)
        {
            // Each record fails on its own: one bad invoice is recorded and the loop continues.
            // Cancellation is checked before each record inside that handler, so the records not
            // yet tried are reported failed and those already added keep their success.
            try
            {
                ct.ThrowIfCancellationRequested();
                qb.EnsureCustomer(inv.CustomerFullName);
                // Blank item names are skipped; only named items must already exist. Customers are
                // created on demand, items never are.
                var missingItem = inv.Details.Select(d => d.ItemFullName).FirstOrDefault(name => !string.IsNullOrEmpty(name) && !qb.ItemExists(name));
                if (missingItem is not null) throw new QbdException($"Item '{missingItem}' does not exist in QuickBooks. Create it there first.");
                var txnId = qb.AddInvoice(inv);
                orderTxnIds[inv.Id] = txnId;
                results.Add(new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Invoice, inv.Id, true, txnId, null));
                progress.Report($"Invoice {inv.Id} → {txnId}");
            }
            catch (Exception ex)
            {
                results.Add(new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Invoice, inv.Id, false, null, ex.Message));
                progress.Report($"Invoice {inv.Id} FAILED: {ex.Message}");
            }
        }

        foreach (var bill in bills)
        {
            try
            {
                ct.ThrowIfCancellationRequested();
                qb.EnsureVendor(bill.Name);
                // Item names are NOT auto-created.
                var missingItem = bill.Details.Select(d => d.ItemFullName).FirstOrDefault(name => !string.IsNullOrEmpty(name) && !qb.ItemExists(name));
                if (missingItem is not null) throw new QbdException($"Item '{missingItem}' does not exist in QuickBooks. Create it there first.");
                var txnId = qb.AddBill(bill);
                results.Add(new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Bill, bill.Id, true, txnId, null));
                progress.Report($"Bill {bill.Id} → {txnId}");
            }
            catch (Exception ex)
            {
                results.Add(new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Bill, bill.Id, false, null, ex.Message));
                progress.Report($"Bill {bill.Id} FAILED: {ex.Message}");
            }
        }

        foreach (var payment in payments)
        {
            try
            {
                ct.ThrowIfCancellationRequested();
                // Link to the invoice synced just above; the API never saw its QB TxnID.
                foreach (var d in payment.Details.Where(d => string.IsNullOrEmpty(d.OrderAccountingId)))
                {
                    // Payment details are keyed by OrderId, and invoices are stored by their Id in
                    // the same map, so a payment can only link to an invoice that succeeded
                    // earlier in this same run; a failed invoice leaves no entry.
                    if (orderTxnIds.TryGetValue(d.OrderId, out var invoiceTxnId))
                        d.OrderAccountingId = invoiceTxnId;
                }
                // Any detail still without a TxnID fails the whole payment rather than posting a
                // partial one; details already filled in above stay mutated on the payload object.
                if (payment.Details.Where(d => string.IsNullOrEmpty(d.OrderAccountingId)).ToList().Count > 0)
                    throw new QbdException("Send the linked invoice(s) to QuickBooks first.");

                qb.EnsureCustomer(payment.CustomerFullName);
                var txnId = qb.AddPayment(payment);
                results.Add(new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Payment, payment.Id, true, txnId, null));
                progress.Report($"Payment {payment.Id} → {txnId}");
                // The card fee is booked out of the fee account against the receivable; the payment is
                // already in QuickBooks, so a fee that fails is reported and the payment stays sent.
                if (payment.CcFee > 0 && ccFeeAccount is not null)
                {
                    try
                    {
                        var receivable = qb.GetAccounts().FirstOrDefault(a => a.AccountType == "Accounts Receivable")
                            ?? throw new QbdException("QuickBooks has no Accounts Receivable account to book the card fee against.");
                        qb.AddFeeJournalEntry(payment, receivable.FullName, ccFeeAccount);
                    }
                    catch (Exception feeEx)
                    {
                        progress.Report($"Payment {payment.Id} card fee FAILED: {feeEx.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                results.Add(new QuickBooksDesktopSyncResultItemDto(QuickBooksDesktopRecordKindEnum.Payment, payment.Id, false, null, ex.Message));
                progress.Report($"Payment {payment.Id} FAILED: {ex.Message}");
            }
        }

        return results;
    }
}
