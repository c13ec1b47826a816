/*
 * Fetches the draft-invoice preflight for the active company, turns its customers, items, tax
 * codes and invoices into immutable row lists and publishes them to the model's reactive state.
 * The grids are filled and HasLoaded is set first, and then item, tax code, customer, account, AR
 * account and tax agency lookups run one after another against those same row lists. IsBusy is set
 * for the whole load, errors are logged and shown through ErrorMessage, and a summary activity
 * reports the counts.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>
/// QBO invoice send: loads the invoice preflight (customers, items, tax codes and invoices)
/// for the active company into the send grids.
/// </summary>
[CreateNewOnMetadataUpdate]
public partial record InvoiceSendModel
{
    /// <summary>
    /// Loads the invoice preflight for the active company into the customer, item, tax code and
    /// invoice grids, runs the QBO lookups for those rows and logs a summary activity.
    /// </summary>
    public async ValueTask LoadInvoiceRowsAsync(CancellationToken ct)
    {
        // Clears the not-connected flag and any earlier error before loading, so messages from a
        // previous attempt are not left on screen.
        await IsBusy.SetAsync(true, ct);
        await NotConnected.SetAsync(false, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);

        var companyId = _companyContext.ActiveCompanyId;
        // This early return comes before the try, so its finally does not run; IsBusy has to be
        // reset here by hand.
        if (companyId is null)
        {
            await ClearAllAsync(ct);
            await IsBusy.SetAsync(false, ct);
            return;
        }

        try
        {
            // LoadTake caps the rows requested, and the same value is compared with the invoice
            // count below.
            var take = await LoadTake;
            var preflight = await _client.GaltaroTenant.QuickBooksOnline.GetInvoicePreflightAsync(
                companyId.Value,
                QuickBooksOnlineInvoiceFilterEnum.Draft,
                take);

            var customerRows = preflight.Customers.Select(
                c => new QboCustomerRow(c.CustomerId, c.Name, c.AccountingId, c.NeedsCreate, c.NeedsUpdate)).ToImmutableList();
            var itemRows = preflight.Items.Select(i => new QboItemRow(i)).ToImmutableList();
            var taxCodeRows = preflight.TaxCodes.Select(t => new InvoiceSendTaxCodeRow(t)).ToImmutableList();
            var invoiceRows = preflight.Invoices.Select(i => new InvoiceSendInvoiceRow(i)).ToImmutableList();

            // The grids are published before the QBO lookups, so rows show up while those calls
            // are still running.
            await CustomerRows.UpdateAsync(_ => customerRows, ct);
            await ItemRows.UpdateAsync(_ => itemRows, ct);
            await TaxCodeRows.UpdateAsync(_ => taxCodeRows, ct);
            await InvoiceRows.UpdateAsync(_ => invoiceRows, ct);
            await HasLoaded.SetAsync(true, ct);

            await CheckItemsInQboAsync(companyId.Value, itemRows, ct);
            // itemRows is replaced by the returned list, so the account-fetch check and the
            // summary count use the result.
            itemRows = await AddBundleLinkedItemsAsync(companyId.Value, itemRows, ct);
            await CheckTaxCodesInQboAsync(companyId.Value, taxCodeRows, ct);
            await CheckCustomersInRealmAsync(companyId.Value, invoiceRows, customerRows, ct);
            if (itemRows.Count > 0)
                await FetchAccountsAsync(companyId.Value, ct);
            await LoadArAccountAsync(companyId.Value, ct);
            await LoadTaxAgenciesAsync(companyId.Value, taxCodeRows, ct);

            var advanceCount = invoiceRows.Count(i => i.HasAdvancePayments);
            var advanceText = advanceCount > 0
                ? $", {advanceCount} with advance payment(s) (auto-apply on send)"
                : string.Empty;
            var hiddenText = preflight.HiddenZeroValueCount > 0
                ? $" — {preflight.HiddenZeroValueCount} $0 order(s) hidden: this QuickBooks plan can't track inventory, so they'd post nothing"
                : string.Empty;
            // Reaching the cap exactly counts as hitting it: with a take of 100, 100 invoices give
            // a Warning and the limit hint, while 99 give Success.
            var hitLimit = invoiceRows.Count >= take;
            var limitText = hitLimit
                ? " — that's the current load limit, so there are probably more. Raise \"Rows to load\" in the filter panel, or send these and use Clear & load next batch."
                : string.Empty;

            AddActivity(
                $"Loaded {invoiceRows.Count} invoice(s), {customerRows.Count} customer(s), {itemRows.Count} item(s), {taxCodeRows.Count} tax code(s){advanceText}{hiddenText}{limitText}",
                hitLimit ? ActivityEntryStatus.Warning : ActivityEntryStatus.Success);
        }
        catch (Exception ex)
        {
            // If a lookup fails after the grids were filled, the grids keep their rows and only
            // the error message is added.
            _logger.LogError(ex, "Loading QBO invoice preflight failed");
            await ErrorMessage.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }
}
