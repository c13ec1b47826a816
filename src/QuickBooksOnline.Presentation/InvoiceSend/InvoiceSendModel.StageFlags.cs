/*
 * Marks invoice rows ready after a sync stage finishes, and lists the items approved for a
 * backdated inventory start. ApplyStageReadyFlagsAsync loads the invoice rows, then the snapshot
 * for the stage that finished, and sets that stage's flag on each row that matches. The customer
 * and tax code stages match ready ids, while the item stage matches the ids still pending. Flags
 * are only ever set to true here.
 */
using System.Collections.Immutable;
using QuickBooksOnline.Presentation.Shared;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public partial record InvoiceSendModel
{
    // ── Stage ready-flags ─────────────────────────────────────────────
    // Mark các invoice row sẵn sàng theo stage vừa hoàn tất.
    private async Task ApplyStageReadyFlagsAsync(Galtaro.Data.Dto.QuickBooksOnline.QboInvoiceSyncStageEnum stage)
    {
        // With no invoice rows there is nothing to mark, so the stage snapshots are never loaded.
        var rows = await InvoiceRows;
        if (rows is null || rows.Count == 0) return;

        // Any other stage value matches no case and changes nothing.
        switch (stage)
        {
            case Galtaro.Data.Dto.QuickBooksOnline.QboInvoiceSyncStageEnum.Customers:
            {
                var customers = await CustomerRows;
                var readyCustomerIds = customers
                    .Where(r => r.IsResolved && !r.HasError)
                    .Select(r => r.CustomerId)
                    .ToHashSet();

                // With no ready customer, no row can change, so the loop is skipped.
                if (readyCustomerIds.Count == 0) break;

                foreach (var row in rows)
                {
                    // A row already marked ready stays ready, even if its customer now shows an
                    // error.
                    if (!row.CustomerReady && readyCustomerIds.Contains(row.CustomerId))
                        row.CustomerReady = true;
                }
                break;
            }
            case Galtaro.Data.Dto.QuickBooksOnline.QboInvoiceSyncStageEnum.TaxCodes:
            {
                var taxCodes = await TaxCodeRows;
                var readyTaxIds = taxCodes
                    .Where(r => r.IsResolved && !r.HasError)
                    .Select(r => r.TaxCodeId)
                    .ToHashSet();

                if (readyTaxIds.Count == 0) break;

                foreach (var row in rows)
                {
                    if (!row.TaxCodeReady && readyTaxIds.Contains(row.TaxCodeId))
                        row.TaxCodeReady = true;
                }
                break;
            }
            case Galtaro.Data.Dto.QuickBooksOnline.QboInvoiceSyncStageEnum.Items:
            {
                var items = await ItemRows;
                // Collects the items still unresolved or in error. A row with detail ids {5,7}
                // stays not ready when 7 is in this set, and a row with no details becomes ready.
                var stillNeeds = items
                    .Where(i => !i.IsResolved || i.HasError)
                    .Select(i => i.ProductCompanyId)
                    .ToHashSet();

                foreach (var row in rows)
                {
                    if (row.ItemsReady) continue;
                    if (!row.Details.Any(d => stillNeeds.Contains(d.ProductCompanyId)))
                        row.ItemsReady = true;
                }
                break;
            }
        }
    }

    // Item ids có offer backdate inventory start, giới hạn theo itemScope nếu có.
    private async Task<IReadOnlyList<int>?> ApprovedBackdateItemIdsAsync(IReadOnlyList<int>? itemScope)
    {
        var snapshot = await ItemRows;
        if (snapshot is null || snapshot.Count == 0)
            return null;

        var itemIds = snapshot
            .Where(i => i.HasInventoryStartDateOffer && i.BackdateInventoryStart)
            .Where(i => itemScope is null || itemScope.Contains(i.ProductCompanyId))
            .Select(i => i.ProductCompanyId)
            .ToList();

        // An empty match returns null, just as an empty snapshot does.
        return itemIds.Count == 0 ? null : itemIds;
    }
}
