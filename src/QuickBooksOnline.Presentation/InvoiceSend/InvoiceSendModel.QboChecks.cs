/*
 * Extends the invoice-send model with QuickBooks preparation helpers. It checks whether item and
 * tax-code rows flagged for creation already exist in QuickBooks, loads QBO accounts into the
 * Accounts state, empties the four row lists and formats a send result. Each of these can report
 * progress through the activity feed. Failures in the existence checks and the account load are
 * caught and logged, so the workflow can continue with the rows left unchanged.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Core;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Services.Hub;

namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>
/// Drives the Invoices-to-QBO workflow for the active Galtaro company context.
/// </summary>
public partial record InvoiceSendModel
{
    private async Task CheckItemsInQboAsync(int companyId, IReadOnlyList<QboItemRow> itemRows, CancellationToken ct)
    {
        // Only rows still flagged NeedsCreate are asked about; if none are, the server is never
        // called.
        var candidates = itemRows.Where(i => i.NeedsCreate).ToList();
        if (candidates.Count == 0) return;

        try
        {
            var matches = await _client.GaltaroTenant.QuickBooksOnline
                .CheckItemsInQboAsync(companyId, candidates.Select(i => i.ProductCompanyId).ToList());
            if (matches.Count == 0) return;

            // Mutate each match row in place; the list itself is not rebuilt.
            var byId = candidates.ToDictionary(i => i.ProductCompanyId);
            // Returned ids that aren't among the candidates are ignored. If two candidates share a
            // ProductCompanyId, ToDictionary above throws, and the catch logs it as a failed
            // check.
            foreach (var m in matches)
                if (byId.TryGetValue(m.ProductCompanyId, out var row))
                    row.MarkFoundInQbo(m.QboItemId);

            // The count is taken from the server's reply, so it includes any match that found no
            // row.
            AddActivity(
                $"{matches.Count} item(s) already exist in QuickBooks and will be linked, not created.",
                ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            // The failure is only logged, not added to the activity feed. Every row keeps
            // NeedsCreate and will be created.
            _logger.LogWarning(ex, "QBO item existence check failed");
        }
    }

    /// <summary>
    /// Follows the same steps as the item check, keyed by TaxCodeCompanyId and linking
    /// QboTaxCodeId.
    /// </summary>
    private async Task CheckTaxCodesInQboAsync(int companyId, IReadOnlyList<InvoiceSendTaxCodeRow> taxCodeRows, CancellationToken ct)
    {
        var candidates = taxCodeRows.Where(t => t.NeedsCreate).ToList();
        if (candidates.Count == 0) return;

        try
        {
            var matches = await _client.GaltaroTenant.QuickBooksOnline
                .CheckTaxCodesInQboAsync(companyId, candidates.Select(t => t.TaxCodeCompanyId).ToList());
            if (matches.Count == 0) return;

            var byId = candidates.ToDictionary(t => t.TaxCodeCompanyId);
            foreach (var m in matches)
                if (byId.TryGetValue(m.TaxCodeCompanyId, out var row))
                    row.MarkFoundInQbo(m.QboTaxCodeId);

            AddActivity(
                $"{matches.Count} tax code(s) already exist in QuickBooks and will be linked, not created.",
                ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "QBO tax-code existence check failed");
        }
    }

    private async Task FetchAccountsAsync(int companyId, CancellationToken ct)
    {
        try
        {
            var accounts = await _client.GaltaroTenant.QuickBooksOnline.GetQboAccountsAsync(companyId);
            // The loaded list replaces the previous Accounts value rather than merging with it.
            await Accounts.UpdateAsync(_ => accounts.ToImmutableList(), ct);
            AddActivity($"Loaded {accounts.Count} QBO account(s) for item configuration", ActivityEntryStatus.Completed);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to load QBO accounts");
            // Unlike the existence checks, this failure is shown to the user as a warning entry.
            AddActivity($"Failed to load QBO accounts: {ex.Message}", ActivityEntryStatus.Warning);
        }
    }

    /// <summary>
    /// The lists are cleared one after another. If ct is cancelled partway, the lists already
    /// cleared stay empty.
    /// </summary>
    private async ValueTask ClearAllAsync(CancellationToken ct)
    {
        await CustomerRows.UpdateAsync(_ => ImmutableList<QboCustomerRow>.Empty, ct);
        await ItemRows.UpdateAsync(_ => ImmutableList<QboItemRow>.Empty, ct);
        await TaxCodeRows.UpdateAsync(_ => ImmutableList<InvoiceSendTaxCodeRow>.Empty, ct);
        await InvoiceRows.UpdateAsync(_ => ImmutableList<InvoiceSendInvoiceRow>.Empty, ct);
    }

    /// <summary>
    /// For example, 0 claimed gives "Nothing claimed" whatever the skipped count. 1 claimed and 0
    /// skipped gives "Sent 1 invoice to QuickBooks." 3 claimed and 2 skipped gives "Sent 3; 2
    /// skipped".
    /// </summary>
    private static string FormatSummary(QuickBooksOnlineSendResponseDto r)
    {
        var claimed = r.ClaimedIds.Count;
        var skipped = r.AlreadyInFlightIds.Count;
        if (claimed == 0)
            return $"Nothing claimed — {skipped} already in flight or no longer eligible.";
        if (skipped == 0)
            return $"Sent {claimed} invoice{(claimed == 1 ? "" : "s")} to QuickBooks.";
        return $"Sent {claimed}; {skipped} skipped (already in flight or no longer eligible).";
    }

    // ----- Activity Feed (user-facing messages) -------------------------------------

    internal ActivityEntry AddActivity(string text)
    {
        // With no status given, the entry is added as InProgress.
        return AddActivity(text, ActivityEntryStatus.InProgress);
    }

    internal ActivityEntry AddActivity(string text, ActivityEntryStatus status)
    {
        var entry = new ActivityEntry(text, status);
        // The new entry is appended to ActivityEntries, and the same entry is returned to the
        // caller.
        ActivityEntries.Add(entry);
        return entry;
    }
}
