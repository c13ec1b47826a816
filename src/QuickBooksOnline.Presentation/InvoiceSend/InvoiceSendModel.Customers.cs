using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.Shared;
using QuickBooksOnline.Presentation.Cleanup;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.QuickBooksOnline;
using System.Collections.Immutable;

namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>
/// Rides alongside the invoice run rather than in it — it writes to an authority's
/// mapping row, not to an invoice, so it's kept apart from the create/update steps.
/// </summary>
public partial record InvoiceSendModel
{
    public async Task SetTaxAgencyAsync(
        IReadOnlyList<InvoiceSendTaxAuthorityRow> authorities,
        QboTaxAgencyDto agency,
        CancellationToken ct = default)
    {
        // Nothing selected means no request and no activity entry.
        if (authorities.Count == 0)
        {
            return;
        }

        var companyId = _companyContext.ActiveCompanyId;
        // Without an active company there's no file to write the mapping under, so this returns
        // quietly.
        if (companyId == null)
        {
            return;
        }

        // The request carries the agency as an int, so an id that won't parse is reported and the
        // call is never made rather than sent with zero.
        if (!int.TryParse(agency.Id, out var qboTaxAgencyId))
        {
            AddActivity(
                $"QuickBooks agency '{agency.Name}' has a non-numeric id ({agency.Id}) and can't be stored.",
                ActivityEntryStatus.Error);
            return;
        }

        // Only positive ids name a mapping row; zero or negative ones are dropped, and Distinct
        // stops two rows sharing a mapping from sending the same id twice.
        var mappingIds = authorities
            .Select(a => a.TaxAuthorityCompanyId)
            .Where(id => id > 0)
            .Distinct()
            .ToList();

        // Reached when every selected authority had a non-positive mapping id, so there's nothing
        // to send.
        if (mappingIds.Count == 0)
        {
            AddActivity(
                "Those authorities have no company mapping row to write the agency to.",
                ActivityEntryStatus.Warning);
            return;
        }

        var entry = AddActivity($"Setting agency {agency.Name} on {mappingIds.Count} authority mapping(s)...");

        try
        {
            var response = await _client.GaltaroTenant.QuickBooksOnline.SetTaxAgencyAsync(
                new QboSetTaxAgencyRequestDto(companyId.Value, mappingIds, qboTaxAgencyId));

            // Reflect it on the rows in front of the user, without a refetch — the
            // server is the authority, this is just so the column isn't blank until
            // they happen to navigate away and back.
            foreach (var row in authorities)
            {
                // Every row passed in gets the agency, including ones skipped above for having no
                // mapping id.
                row.ApplyAgency(qboTaxAgencyId);
            }

            entry.Status = ActivityEntryStatus.Completed;
            // The count comes from the server's Updated figure, which can differ from the number
            // of mapping ids sent.
            entry.Text = $"Agency {agency.Name} set on {response.Updated} authority mapping(s).";
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to set the QBO tax agency");
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Failed to set the agency: {ex.Message}";
        }
    }

    /// <summary>
    /// Flags the customers this company's file can't inherit a stored id for — on top
    /// of the local table, whose answer can't see what another company synced.
    /// <para>
    /// Missing ones that already have a row keep it, so the user can still type the name
    /// or drill in and use the QBO id; the invoices waiting on them are switched off
    /// rather than left to fail, and a row is added only where there wasn't one.
    /// </para>
    /// </summary>
    private async Task CheckCustomersInRealmAsync(
        int companyId,
        IReadOnlyList<InvoiceSendInvoiceRow> invoiceRows,
        ImmutableList<QboCustomerRow> customerRows,
        CancellationToken ct)
    {
        // Taken before any rows are added below, so it decides which missing customers already
        // have a row and keep it.
        var alreadyListed = customerRows.Select(c => c.CustomerId).ToHashSet();

        // Two sources are checked together: customers whose invoices are ready, and listed
        // customers that already carry an accounting id. Distinct keeps a customer from being
        // asked about twice in one request.
        var customerIds = invoiceRows
            .Where(i => i.CustomerReady)
            .Select(i => i.CustomerId)
            .Concat(customerRows.Where(c => !string.IsNullOrEmpty(c.AccountingId)).Select(c => c.CustomerId))
            .Distinct()
            .ToList();

        if (customerIds.Count == 0)
        {
            return;
        }

        try
        {
            var results = await _client.GaltaroTenant.QuickBooksOnline.CheckCustomersInQboAsync(companyId, customerIds);

            // Write these back before judging anything by the RESOLVED id below: a
            // re-point only exists once it's stored, and judging the row as missing
            // first would hand the user a manual fix for something that was going to
            // go straight through.
            ReportRepointedCustomers(results, invoiceRows, customerRows);

            // The rename half of the check, on the same round trip — a rename is a fix
            // that has to reach every file the customer synced into, not just this one.
            ApplyStaleNames(results, customerRows);

            // RESOLVED ids, not local ones — this company's own file is never reported
            // missing now, because the stored id follows whichever company just synced
            // it, so a customer already held under one is no longer `AccountingId`-empty
            // here. What's left in this list genuinely exists nowhere to send to.
            var missing = results
                .Where(r => string.IsNullOrEmpty(r.QboCustomerId))
                .Select(r => r.CustomerId)
                .ToHashSet();

            if (missing.Count == 0)
            {
                return;
            }

            // The invoices waiting on a missing customer are switched off here, so the send skips
            // them rather than letting them fail.
            foreach (var invoiceRow in invoiceRows.Where(i => missing.Contains(i.CustomerId)))
            {
                invoiceRow.CustomerReady = false;
            }

            // Grouping by customer gives one new row per customer even when several invoices share
            // it. The first invoice's name is used, with "Customer {id}" when it has none.
            var added = invoiceRows
                .Where(i => missing.Contains(i.CustomerId) && !alreadyListed.Contains(i.CustomerId))
                .GroupBy(i => i.CustomerId)
                .Select(g => new QboCustomerRow(g.Key, g.First().CustomerName ?? $"Customer {g.Key}", null, true, false))
                .ToList();

            if (added.Count > 0)
            {
                // Appends through the feed rather than mutating the list passed in, so the list
                // the caller holds is left unchanged.
                await CustomerRows.UpdateAsync(existing => (existing ?? ImmutableList<QboCustomerRow>.Empty)
                    .AddRange(added), ct);
            }

            AddActivity(
                $"{missing.Count} customer(s) aren't in this company's QuickBooks file — they were synced " +
                $"under another company. Resolve them here before sending.",
                ActivityEntryStatus.Warning);
        }
        catch (Exception ex)
        {
            // Best effort — the worst case is the old behaviour, not a blocked send.
            _logger.LogWarning(ex, "QBO customer realm check failed for company {CompanyId}", companyId);
        }
    }

    /// <summary>
    /// Renames the customer to the stored name in every QuickBooks file that holds it.
    /// The stored name is only marked settled once every file has taken it, so the
    /// ones that failed can still be found and retried.
    /// </summary>
    public async ValueTask RenameCustomerAsync(QboCustomerRow row, CancellationToken ct = default)
    {
        var entry = AddActivity($"Updating \"{row.StaleNameCurrent}\" in QuickBooks...");

        try
        {
            var result = await _client.GaltaroTenant.QuickBooksOnline.RenameCustomerEverywhereAsync(row.CustomerId);

            // Realms with any other outcome are counted as neither renamed nor failed; they only
            // affect the summary text.
            var renamed = result.Realms
                .Where(r => r.Outcome == QboCustomerRenameOutcome.Renamed)
                .ToList();

            var failed = result.Realms
                .Where(r => r.Outcome == QboCustomerRenameOutcome.Failed)
                .ToList();

            if (renamed.Count > 0)
            {
                var companies = string.Join(", ", renamed.Select(r => r.CompanyName ?? $"company {r.CompanyId}"));
                entry.Text = $"Renamed to \"{result.NewName}\" in {companies}.";
                entry.Status = ActivityEntryStatus.Completed;
            }
            else
            {
                // This is still Completed: no file holding the old name is not an error. Failures,
                // if any, are reported separately below.
                entry.Text = $"No QuickBooks file held \"{result.OldName}\" — nothing to rename.";
                entry.Status = ActivityEntryStatus.Completed;
            }

            foreach (var realm in failed)
            {
                var companyName = realm.CompanyName ?? $"company {realm.CompanyId}";
                AddActivity(
                    $"Couldn't rename in {companyName}: {realm.Message} " +
                    "If that file already has a customer under the new name, the two have to be merged inside " +
                    "QuickBooks — Intuit provides no way to do it from here.",
                    ActivityEntryStatus.Error);
            }

            // Only a settled name clears the stale pair and the checkbox. Otherwise they stay set,
            // so the row can be found and the rename retried.
            if (result.NameUpdated)
            {
                row.StaleNameExpected = null;
                row.StaleNameCurrent = null;
                row.RenameSelected = false;
                return;
            }

            // When the name wasn't settled and nothing failed, no warning is added; the entry
            // above already says what happened.
            if (failed.Count > 0)
            {
                AddActivity(
                    "The name in Galtaro was left unchanged so the remaining file(s) can still be found and retried.",
                    ActivityEntryStatus.Warning);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "QBO customer rename failed for customer {CustomerId}", row.CustomerId);
            entry.Text = $"Renaming failed: {ex.Message}";
            entry.Status = ActivityEntryStatus.Error;
        }
    }

    /// <summary>
    /// The second half of the realm check, answered by the same endpoint on the
    /// realm's own enquiry: a customer whose name no longer matches it.
    /// <para>
    /// Two names, and keeping them apart is the point — Galtaro's and QuickBooks'. The
    /// stored one is what invoices are sent under, so it's left alone and every file
    /// is renamed to it, rather than the other way round and QuickBooks left carrying
    /// the old one.
    /// </para>
    /// </summary>
    private static void ApplyStaleNames(
        IReadOnlyList<QboCustomerRealmCheckDto> results,
        ImmutableList<QboCustomerRow> customerRows)
    {
        // A result with an expected name marks a customer whose name is stale. Those whose
        // customer has no row here are skipped.
        var stale = results.Where(r => !string.IsNullOrEmpty(r.ExpectedName)).ToList();
        if (stale.Count == 0)
        {
            return;
        }

        // The first row per customer id is kept, so duplicate rows don't throw in ToDictionary and
        // only that first row is marked.
        var rowByCustomerId = customerRows
            .GroupBy(c => c.CustomerId)
            .ToDictionary(g => g.Key, g => g.First());

        foreach (var result in stale)
        {
            if (rowByCustomerId.TryGetValue(result.CustomerId, out var row))
            {
                row.StaleNameCurrent = result.CurrentName;
                row.StaleNameExpected = result.ExpectedName;
            }
        }
    }

    /// <summary>
    /// Says what was re-pointed rather than leaving it to be discovered. The typical
    /// cause is billing every company from one inbox — the customer really is in both
    /// files, and a duplicate company is the answer to stop that happening, which is
    /// why what's chosen here has to follow the company that actually synced it.
    /// </summary>
    private void ReportRepointedCustomers(
        IReadOnlyList<QboCustomerRealmCheckDto> results,
        IReadOnlyList<InvoiceSendInvoiceRow> invoiceRows,
        ImmutableList<QboCustomerRow> customerRows)
    {
        // A previous accounting id is what marks a result as re-pointed; results without one are
        // left alone.
        var repointed = results.Where(r => !string.IsNullOrEmpty(r.PreviousAccountingId)).ToList();
        if (repointed.Count == 0)
        {
            return;
        }

        var rowByCustomerId = customerRows
            .GroupBy(c => c.CustomerId)
            .ToDictionary(g => g.Key, g => g.First());

        // A customer already listed explains the re-point beside its own checkbox
        // rather than being repeated in the activity box — and when this company's
        // file is the side that got used, there's nothing amiss to explain at all.
        var unlisted = new List<QboCustomerRealmCheckDto>();
        foreach (var result in repointed)
        {
            if (rowByCustomerId.TryGetValue(result.CustomerId, out var row))
            {
                // The note shows the old id and then the resolved one, e.g. "(12 → 45)".
                row.RepointNote =
                    $"Also exists in another company's QuickBooks file — now using this company's id " +
                    $"({result.PreviousAccountingId} → {result.QboCustomerId})";
            }
            else
            {
                unlisted.Add(result);
            }
        }

        if (unlisted.Count == 0)
        {
            return;
        }

        // Built from invoice rows, since unlisted customers have no customer row to take a name
        // from. The first name per customer is used.
        var nameFor = invoiceRows
            .GroupBy(i => i.CustomerId)
            .ToDictionary(g => g.Key, g => g.First().CustomerName);

        // At most three are named. With five unlisted, the text lists three and then adds ", and 2
        // more".
        var examples = unlisted.Take(3)
            .Select(r => nameFor.TryGetValue(r.CustomerId, out var name) && !string.IsNullOrWhiteSpace(name)
                ? $"{name} ({r.PreviousAccountingId} → {r.QboCustomerId})"
                : $"Customer {r.CustomerId} ({r.PreviousAccountingId} → {r.QboCustomerId})");

        var summary = string.Join(", ", examples);
        // This uses the full unlisted count, not the three already named.
        if (unlisted.Count > 3)
        {
            summary += $", and {unlisted.Count - 3} more";
        }

        AddActivity(
            $"Re-pointed {unlisted.Count} customer(s) to this company's QuickBooks file: {summary}. " +
            $"They exist in more than one connected file, and the stored id follows whichever company you're working in.",
            ActivityEntryStatus.Completed);
    }

    /// <summary>
    /// Asks which of this company's items are linked to a QuickBooks Group item. Such
    /// an item is invisible to the companies it's grouped under, so QuickBooks Online
    /// refuses every invoice it appears on — no error from us, just an Intuit one.
    /// <para>
    /// The bundle may belong to a company this file has never synced at all, so those
    /// surface as new rows.
    /// </para>
    /// </summary>
    private async Task<ImmutableList<QboItemRow>> AddBundleLinkedItemsAsync(
        int companyId,
        ImmutableList<QboItemRow> itemRows,
        CancellationToken ct)
    {
        try
        {
            var links = await _client.GaltaroTenant.QuickBooksOnline.CheckItemBundleLinksAsync(companyId);

            if (links.Count == 0)
            {
                return itemRows;
            }

            // ToDictionary throws on a duplicate ProductCompanyId. That throw is caught below and
            // the original rows are returned unmarked.
            var byProductCompanyId = itemRows.ToDictionary(r => r.ProductCompanyId);
            var added = new List<QboItemRow>();

            foreach (var link in links)
            {
                // An item with no row yet gets a new row built from the link, so bundles from
                // companies this file never synced still show up.
                if (!byProductCompanyId.TryGetValue(link.Item.ProductCompanyId, out var row))
                {
                    row = new QboItemRow(link.Item);
                    added.Add(row);
                }

                // Rows already shown are updated in place; only the new ones need the feed update
                // below.
                row.MarkLinkedToBundle(link.BundleId, link.BundleName,
                    link.SuggestedItemName, link.SuggestedBundleName);
            }

            // The same list is returned when nothing was added, so the caller can keep using the
            // original.
            var result = added.Count > 0 ? itemRows.AddRange(added) : itemRows;
            if (added.Count > 0)
            {
                await ItemRows.UpdateAsync(_ => result, ct);
            }

            // The count covers every link, both existing rows and new ones.
            AddActivity(
                $"{links.Count} item(s) are linked to a QuickBooks Group item, which blocks their invoices — " +
                $"choose how to fix each on the Items tab, then Resolve Items.",
                QuickBooksOnline.Presentation.Cleanup.ActivityEntryStatus.Warning);

            return result;
        }
        catch (Exception ex)
        {
            // Never worth stopping the send over — without it the invoice would simply
            // fail the way this would have anyway.
            _logger.LogWarning(ex, "QBO bundle-link check failed for company {CompanyId}", companyId);
            return itemRows;
        }
    }
}
