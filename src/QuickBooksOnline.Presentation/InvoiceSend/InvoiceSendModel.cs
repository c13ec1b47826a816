/*
 * Drives sending POS sales orders to QuickBooks Online: it resets and loads page states, runs the
 * item and tax-code resolve jobs, toggles each invoice's Send flag, sends single invoices, and
 * fills the Accounts Receivable and tax agency pick lists. Public actions write reactive states
 * and add entries to the activity transcript. Resolve jobs are polled, and their stage results are
 * mapped back onto the rows that started them. Errors are caught, logged and shown in the
 * transcript, and the Send flag change is undone on the rows when saving it fails.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>Send POS sales orders to QuickBooks Online.</summary>
public partial record InvoiceSendModel
{
    /// <summary>Active expense accounts alone.</summary>
    public IFeed<ImmutableList<QboAccountDto>> ExpenseAccounts =>
        Accounts.Select(a => a.Where(x => x.Active && x.AccountType == "Expense").ToImmutableList());

    /// <summary>The newest orders to load per search.</summary>
    public IState<int> LoadTake => State.Value(this, () => 200);

    /// <summary>True after a send completes.</summary>
    public IState<bool> SendCompleted => State.Value(this, () => false);

    /// <summary>Clears SendCompleted and reloads from the first page.</summary>
    public async ValueTask LoadNextBatchAsync(CancellationToken ct = default)
    {
        // SendCompleted is cleared first so the view leaves its completed state, and the page is
        // reset to 1 so the refresh starts from the first page, not the page last viewed.
        await SendCompleted.SetAsync(false, ct);
        await InvoiceCurrentPage.SetAsync(1u, ct);
        await RefreshAsync(ct);
    }

    /// <summary>Shows the not-connected state and clears the loaded rows.</summary>
    public async ValueTask ShowNotConnectedAsync(CancellationToken ct = default)
    {
        // Busy is cleared so no progress indicator stays up behind the not-connected view, and
        // HasLoaded goes false because the rows are about to be cleared.
        await IsBusy.SetAsync(false, ct);
        await NotConnected.SetAsync(true, ct);
        await HasLoaded.SetAsync(false, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);
        await ClearAllAsync(ct);
    }

    /// <summary>Returns every state to its initial value and clears the activity transcript.</summary>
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
        await IsResolvingItems.SetAsync(false, ct);
        await IsResolvingTaxCodes.SetAsync(false, ct);
        await IsSending.SetAsync(false, ct);
        await ClearAllAsync(ct);
        // Emptying Accounts also empties the derived ExpenseAccounts feed, since that feed is a
        // filter over Accounts.
        await Accounts.UpdateAsync(_ => ImmutableList<QboAccountDto>.Empty, ct);
        // ActivityEntries is a plain collection, not a state, so it is cleared directly after the
        // awaited state resets.
        ActivityEntries.Clear();
    }

    /// <summary>Applies the bundle link choices, then resolves QBO Items for the catalog (or the given items).</summary>
    public async Task ResolveItemsAsync(IReadOnlyList<int>? itemScope = null, CancellationToken ct = default)
    {
        // The bundle link choices need a company id, so that step is skipped when no company is
        // active, but the item resolve still runs.
        int? companyId = _companyContext.ActiveCompanyId;
        if (companyId.HasValue)
        {
            await ApplyBundleLinkChoicesAsync(companyId.Value, itemScope, ct);
        }

        // A null itemScope asks for the whole catalog; a list limits both the bundle step and the
        // resolve to those item ids.
        await RunResolveAsync(IsResolvingItems, ItemRows, "item", QboInvoiceSyncStageEnum.Items, itemScope, ct);
    }

    /// <summary>Saves the income/expense accounts chosen on the item rows.</summary>
    public Task SaveItemAccountsAsync(IReadOnlyList<QboItemRow> rows, CancellationToken ct = default) =>
        QboItemAccountPersistence.PersistItemAccountsAsync(_client, _companyContext, _logger, rows, ct);

    /// <summary>Resolves QBO tax codes for the POS order tax codes.</summary>
    public Task ResolveTaxCodesAsync(CancellationToken ct = default) =>
        RunResolveAsync(IsResolvingTaxCodes, TaxCodeRows, "tax code", QboInvoiceSyncStageEnum.TaxCodes, null, ct);

    /// <summary>Waits for a resolve job and marks each row resolved or failed from the job's stage result.</summary>
    private async Task ApplyResolveOutcomeAsync<TRow>(
        IEnumerable<TRow> rows, Guid? jobId, QboInvoiceSyncStageEnum stage, string kind, ActivityEntry entry,
        CancellationToken ct)
        where TRow : IQboResolvableRow
    {
        // With no job id there is nothing to poll, so the rows only stop showing as resolving and
        // the activity entry is left unchanged.
        if (jobId is not Guid id)
        {
            foreach (TRow row in rows)
            {
                row.IsResolving = false;
            }

            return;
        }

        // A null snapshot is reported as a job still running: rows stop spinning but are marked
        // neither resolved nor failed.
        QuickBooksOnlineJobSnapshotDto? snapshot = await PollJobUntilDoneAsync(id, ct);
        if (snapshot is null)
        {
            foreach (TRow row in rows)
            {
                row.IsResolving = false;
            }

            entry.Status = ActivityEntryStatus.Warning;
            entry.Text = $"Still resolving {kind}s — the job is taking longer than expected. Refresh to see the result.";
            return;
        }

        // The stage is matched by the enum's integer value. If that stage is absent, the counts
        // are read as zero and the failure list is empty.
        QuickBooksOnlineJobStageSnapshotDto? stageSnapshot = snapshot.Stages.FirstOrDefault(s => s.Stage == (int)stage);
        IReadOnlyList<JobFailure> failures = stageSnapshot?.Failures ?? Array.Empty<JobFailure>();

        Dictionary<int, string> failureByEntity = new();
        foreach (JobFailure failure in failures)
        {
            // If one entity has several failures, the last message wins.
            failureByEntity[failure.EntityId] = failure.Message;
        }

        List<TRow> rowList = rows.ToList();
        HashSet<int> rowIds = rowList.Select(r => r.ResolveEntityId).ToHashSet();
        // Rows with no failure are marked resolved only when processed plus failed covers every
        // row. For example, with 5 rows, Processed 3 and Failed 1, handled is 4, which is less
        // than 5, so only the failed row changes.
        int handled = (stageSnapshot?.Processed ?? 0) + (stageSnapshot?.Failed ?? 0);
        bool allHandled = handled >= rowList.Count;

        int resolvedRows = 0;
        foreach (TRow row in rowList)
        {
            row.IsResolving = false;
            if (failureByEntity.TryGetValue(row.ResolveEntityId, out string? message))
            {
                row.ErrorMessage = message;
            }
            else if (allHandled)
            {
                row.IsResolved = true;
                resolvedRows++;
            }
        }

        // Row failures are the ones whose entity id belongs to a row. Any other failures are not
        // tied to a row, so their messages are deduplicated, blanks are dropped, and they are
        // reported in the entry text.
        int rowFailures = failureByEntity.Keys.Count(rowIds.Contains);
        List<string> otherFailures = failures
            .Where(f => !rowIds.Contains(f.EntityId))
            .Select(f => f.Message)
            .Where(m => !string.IsNullOrWhiteSpace(m))
            .Distinct()
            .ToList();
        int totalFailures = rowFailures + otherFailures.Count;
        // When not every row was handled, the resolved count is estimated. For example, handled 4,
        // one row failure and one other failure give 4 - 2 = 2, and the result is clamped so it
        // never goes below 0.
        int resolved = allHandled ? resolvedRows : Math.Max(handled - totalFailures, 0);

        if (handled == 0 && totalFailures == 0)
        {
            // Reached only when the stage reported no work and no failures at all.
            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = $"No {kind}s needed resolving.";
        }
        else if (rowFailures == 0 && otherFailures.Count > 0)
        {
            // Failures that touch none of the rows are treated as an outright error, since no row
            // can show the reason.
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Resolving {kind}s failed: {string.Join(" ", otherFailures)}";
        }
        else
        {
            // Any failure, on a row or elsewhere, turns the entry into a warning. The row-failure
            // count points the user to the rows' own messages.
            entry.Status = totalFailures == 0 ? ActivityEntryStatus.Completed : ActivityEntryStatus.Warning;
            entry.Text = totalFailures == 0
                ? $"Resolved {resolved} {kind}(s)."
                : $"Resolved {resolved} {kind}(s); {rowFailures} failed — see the row(s) for the reason.";
            if (otherFailures.Count > 0)
            {
                // Failures not tied to a row are appended so they are not lost when some rows also
                // failed.
                entry.Text += " Also: " + string.Join(" ", otherFailures);
            }
        }
    }

    /// <summary>Applies the search text and row filter to the invoice list and returns to the first page.</summary>
    public async ValueTask SetInvoiceFilterAsync(string? text, QboSendRowFilter filter, CancellationToken ct = default)
    {
        // A null search text is stored as an empty string.
        await InvoiceSearchText.UpdateAsync(_ => text ?? string.Empty, ct);
        await InvoiceRowFilter.SetAsync(filter, ct);
        // The page goes back to 1 because the filtered list may have fewer pages than the current
        // page number.
        await InvoiceCurrentPage.SetAsync(1u, ct);
    }

    /// <summary>Turns Send on or off for the given invoices, reverting the rows if saving fails.</summary>
    public async Task SetInvoiceSendFlagAsync(
        IReadOnlyList<InvoiceSendInvoiceRow> rows, bool send, CancellationToken ct = default)
    {
        if (rows.Count == 0)
        {
            // An empty selection returns before any activity entry or server call.
            return;
        }

        int? companyId = _companyContext.ActiveCompanyId;
        if (!companyId.HasValue)
        {
            return;
        }

        string verb = send ? "Turning on" : "Turning off";
        ActivityEntry entry = AddActivity($"{verb} Send for {rows.Count} invoice(s)...");
        // The flag is applied to the rows before saving so the view updates at once; the catch
        // block flips it back if the call throws.
        foreach (InvoiceSendInvoiceRow row in rows)
        {
            row.ApplySendFlag(send);
        }

        try
        {
            QboSetSendFlagResponseDto response = await _client.GaltaroTenant.QuickBooksOnline.SetInvoiceSendFlagAsync(
                new QboSetInvoiceSendFlagRequestDto(companyId.Value, rows.Select(r => r.OrderId).ToList(), send));
            entry.Status = ActivityEntryStatus.Completed;
            // The message uses the server's Updated count, which can differ from the number of
            // rows sent.
            entry.Text = send
                ? $"Send turned on for {response.Updated} invoice(s)."
                : $"Send turned off for {response.Updated} invoice(s) — they stay listed until you Refresh.";
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to set the invoice send flag");
            // Undoes the change made before the call, so the rows show the flag as it was before
            // the toggle.
            foreach (InvoiceSendInvoiceRow row in rows)
            {
                row.ApplySendFlag(!send);
            }

            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Failed to change Send on {rows.Count} invoice(s): {ex.Message}";
        }
    }

    /// <summary>Sends a single invoice row right away and shows the outcome on the row.</summary>
    public async Task SendOneInvoiceRowAsync(InvoiceSendInvoiceRow row, CancellationToken ct = default)
    {
        int? companyId = _companyContext.ActiveCompanyId;
        if (!companyId.HasValue)
        {
            return;
        }

        // The row shows Sending and loses any earlier error before the call, so a retry does not
        // keep the old message.
        row.SendStatus = QboRowSendStatus.Sending;
        row.SendErrorMessage = null;

        try
        {
            QboSendOneResponseDto response = await _client.GaltaroTenant.QuickBooksOnline.SendOneInvoiceAsync(
                new QboSendOneInvoiceRequestDto(companyId.Value, row.OrderId));
            if (response.Success)
            {
                row.SendStatus = QboRowSendStatus.Sent;
                AddActivity($"Sent Order #{row.OrderId} → {response.AccountingId}", ActivityEntryStatus.Completed);
                return;
            }

            // A response that reports failure and a thrown exception both leave the row Failed,
            // with the message on the row and in the transcript.
            row.SendStatus = QboRowSendStatus.Failed;
            row.SendErrorMessage = response.ErrorMessage;
            AddActivity($"Failed Order #{row.OrderId}: {response.ErrorMessage}", ActivityEntryStatus.Error);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed sending invoice {OrderId}", row.OrderId);
            row.SendStatus = QboRowSendStatus.Failed;
            row.SendErrorMessage = ex.Message;
            AddActivity($"Failed Order #{row.OrderId}: {ex.Message}", ActivityEntryStatus.Error);
        }
    }

    /// <summary>Fills the AR account pick list and the current AR setting, for the Send Setup picker.</summary>
    private async Task LoadArAccountAsync(int companyId, CancellationToken ct)
    {
        try
        {
            List<QboAccountDto> accounts = await _client.GaltaroTenant.QuickBooksOnline.GetQboAccountsAsync(companyId);
            // Only active accounts of type "Accounts Receivable" go into the pick list.
            await ArAccounts.UpdateAsync(_ => [.. accounts.Where(b => b.Active && b.AccountType == "Accounts Receivable")], ct);

            // The current setting is read after the accounts. If the accounts call throws, the
            // setting is not loaded either, and the failure is only logged as a warning, not added
            // to the transcript.
            QboAccountSettingsDto settings = await _client.GaltaroTenant.QuickBooksOnline.GetAccountSettingsAsync(companyId);
            await ArAccountId.UpdateAsync(_ => settings.AccountsReceivableId, ct);
            await ArAccountName.UpdateAsync(_ => settings.AccountsReceivableName, ct);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Loading the QBO Accounts Receivable setting failed");
        }
    }

    /// <summary>Switches the Accounts Receivable account sends use and saves it to Send Setup.</summary>
    public async Task SetArAccountAsync(QboAccountDto account, CancellationToken ct = default)
    {
        int? companyId = _companyContext.ActiveCompanyId;
        if (!companyId.HasValue)
        {
            return;
        }

        // The chosen account is shown before saving. The catch block only logs and reports the
        // error, so the picker keeps the new choice even when the save fails.
        await ArAccountId.UpdateAsync(_ => account.Id, ct);
        // Falls back to Name when FullyQualifiedName is null.
        await ArAccountName.UpdateAsync(_ => account.FullyQualifiedName ?? account.Name, ct);

        try
        {
            await _client.GaltaroTenant.QuickBooksOnline.SaveAccountSettingsAsync(companyId.Value, account.Id, null);
            AddActivity($"Accounts Receivable set to {account.FullyQualifiedName ?? account.Name}.", ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Saving the QBO Accounts Receivable setting failed");
            AddActivity($"Could not save the Accounts Receivable account: {ex.Message}", ActivityEntryStatus.Error);
        }
    }

    /// <summary>Fills the picker and tax setup's source from QuickBooks' OWN tax agencies — ids passed through untouched.</summary>
    private async Task LoadTaxAgenciesAsync(
        int companyId, IReadOnlyList<InvoiceSendTaxCodeRow> taxCodeRows, CancellationToken ct)
    {
        // With no tax code rows, agencies are not fetched and TaxAgencies keeps its previous
        // value.
        if (taxCodeRows.Count == 0)
        {
            return;
        }

        try
        {
            IReadOnlyList<QboTaxAgencyDto> agencies =
                await _client.GaltaroTenant.QuickBooksOnline.GetQboTaxAgenciesAsync(companyId);

            await TaxAgencies.UpdateAsync(_ => agencies.ToImmutableList(), ct);
            foreach (InvoiceSendTaxCodeRow row in taxCodeRows)
            {
                // Every tax code row gets the same agency list as the source for its picker.
                row.SetAgencySource(agencies);
            }

            // An empty list is still stored and passed to the rows; the warning explains why no
            // tax code can be created.
            if (agencies.Count == 0)
            {
                AddActivity(
                    "QuickBooks has no tax agencies defined — tax codes can't be created until one exists there.",
                    ActivityEntryStatus.Warning);
            }
        }
        catch (Exception ex)
        {
            // A failure is logged and reported as a warning; TaxAgencies and the rows keep
            // whatever they held before.
            _logger.LogWarning(ex, "Loading QBO tax agencies failed");
            AddActivity($"Failed to load QuickBooks tax agencies: {ex.Message}", ActivityEntryStatus.Warning);
        }
    }
}
