using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Adds the customers, vendors, items and sales tax items that are needed but that
/// don't exist in the QuickBooks company file yet, and records the outcome back in Galtaro.
/// </summary>
public static class QbdListWriter
{
    /// <param name="customerIds">Galtaro customer ids to write.</param>
    /// <param name="vendorIds">Galtaro vendor ids to write.</param>
    /// <param name="productCompanyIds">Galtaro <c>product_company_id</c>s to write as items.</param>
    /// <param name="taxCodeIds">Galtaro tax code ids to write as sales tax items.</param>
    /// <param name="taxAgencyVendorIds">Map of tax agencies to QBD vendor ListIDs.</param>
    public static async Task<QbdListWriteSummary> EnsureAsync(
        IGaltaroClient client,
        int companyId,
        IReadOnlyCollection<int> customerIds,
        IReadOnlyCollection<int> vendorIds,
        IReadOnlyCollection<int> productCompanyIds,
        IProgress<string> progress,
        CancellationToken ct = default,
        IReadOnlyCollection<int>? taxCodeIds = null,
        IReadOnlyDictionary<int, string>? taxAgencyVendorIds = null)
    {
        // A null tax code list counts as empty; with all four lists empty nothing is asked of the
        // server or QuickBooks, and the summary has no results.
        taxCodeIds ??= [];
        if (customerIds.Count == 0 && vendorIds.Count == 0 && productCompanyIds.Count == 0 &&
            taxCodeIds.Count == 0)
            return new QbdListWriteSummary(0, 0, []);

        var accounting = client.GaltaroTenant.Accounting;
        // Ids are de-duplicated before the request, so a customer named twice by the caller is
        // still written only once.
        QuickBooksDesktopListWritesDto writes = await accounting.GetQbdListWritesAsync(new(
            companyId,
            CustomerIds: [.. customerIds.Distinct()],
            VendorIds: [.. vendorIds.Distinct()],
            ProductCompanyIds: [.. productCompanyIds.Distinct()],
            TaxCodeCompanyIds: [.. taxCodeIds.Distinct()],
            TaxAgencyVendorIds: taxAgencyVendorIds,
            CanCreateSalesTaxItems: true));

        IReadOnlyList<QuickBooksDesktopListWriteResultDto> linked =
            writes.Linked ?? Array.Empty<QuickBooksDesktopListWriteResultDto>();
        IReadOnlyList<QbSalesTaxItemDto> salesTaxItems = writes.SalesTaxItems ?? [];

        // Links the server made that still carry a message are shown to the user.
        foreach (var note in linked.Where(r => r.Success && !string.IsNullOrEmpty(r.ErrorMessage)))
            progress.Report(note.ErrorMessage!);

        // When the server has already linked everything, QuickBooks is never opened and the
        // summary carries only the linked results.
        if (writes.Customers.Count == 0 && writes.Vendors.Count == 0 && writes.Items.Count == 0 &&
            salesTaxItems.Count == 0)
            return new QbdListWriteSummary(0, 0, linked);

        progress.Report(
            $"Writing {writes.Customers.Count} customer(s), {writes.Vendors.Count} vendor(s), " +
            $"{writes.Items.Count} item(s), {salesTaxItems.Count} sales tax item(s) to QuickBooks…");

        var results = await QbdOps.RunAsync(companyId, (qb, c) =>
        {
            var outcomes = new List<QuickBooksDesktopListWriteResultDto>();

            foreach (var customer in writes.Customers)
            {
                c.ThrowIfCancellationRequested();
                // Each write runs in its own Try, so one failing record is reported and recorded
                // without stopping the rest of the batch.
                outcomes.Add(Try(QuickBooksDesktopListKindEnum.Customer, customer.Id,
                    customer.CustomerFullName, progress, () =>
                    {
                        // No ListId means the customer isn't in QuickBooks yet, so its parent
                        // chain is added first and then the customer itself.
                        if (string.IsNullOrEmpty(customer.ListId))
                        {
                            EnsureParents(qb, customer);
                            return qb.AddCustomer(customer);
                        }
                        // It's there; write Galtaro's values over it.
                        qb.UpdateCustomer(customer);
                        return customer.ListId!;
                    }));
            }
            foreach (var vendor in writes.Vendors)
            {
                c.ThrowIfCancellationRequested();
                outcomes.Add(Try(QuickBooksDesktopListKindEnum.Vendor, vendor.Id, vendor.Name,
                    progress, () => qb.AddVendor(vendor)));
            }
            // Items are written after customers and vendors, and sales tax items come last.
            foreach (var item in writes.Items)
            {
                c.ThrowIfCancellationRequested();
                outcomes.Add(Try(QuickBooksDesktopListKindEnum.Item, item.ProductCompanyId,
                    item.ItemFullName, progress, () =>
                    {
                        EnsureItemParents(qb, item);
                        return qb.AddItem(item);
                    }));
            }

            // Sales tax items are keyed by name without regard to case, so two tax codes that
            // share a name get one QuickBooks item and the same ListId. A name whose add failed
            // isn't stored, so the next entry with that name tries again.
            var createdTaxItems = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var taxItem in salesTaxItems)
            {
                c.ThrowIfCancellationRequested();
                outcomes.Add(Try(
                    QuickBooksDesktopListKindEnum.TaxCode,
                    taxItem.TaxCodeCompanyId,
                    $"{taxItem.Name} ({taxItem.RatePercent:0.#####}%, {taxItem.VendorName})",
                    progress,
                    () => createdTaxItems.TryGetValue(taxItem.Name, out var existing) ? existing : createdTaxItems[taxItem.Name] = qb.AddSalesTaxItem(taxItem)));
            }
            return outcomes;
        }, ct);

        // Record them back so Galtaro holds the outcome of every write.
        await accounting.PostQbdListWriteResultsAsync(new(companyId, results));

        // Written counts only the new writes; links the server already made are returned in
        // Results but aren't counted as written or failed.
        int written = results.Count(r => r.Success);
        // A failed re-read is reported and not thrown, because the writes are already done and
        // recorded.
        if (written > 0)
        {
            // Re-read the lists so the snapshot includes what was just added.
            try { await QbdSnapshotSync.EnsureFreshAsync(client, companyId, progress: null, force: true, ct); }
            catch (Exception ex)
            {
                progress.Report($"Couldn't re-read the lists from QuickBooks: {ex.Message}");
            }
        }

        return new QbdListWriteSummary(
            Written: written,
            Failed: results.Count - written,
            Results: [.. linked.Concat(results)]);
    }

    /// <summary>
    /// QBD's <c>CustomerAdd</c> won't accept a sub-customer's full name as its base name, so
    /// write the chain top-down instead: <c>Parent</c> first, then <c>Parent:Child</c>
    /// subordinated to it. Each level is checked with <see cref="IQbdSession.CustomerExists"/>
    /// and only the missing ones are added.
    /// </summary>
    internal static void EnsureParents(IQbdSession qb, QbCustomerDto customer)
    {
        // Parent Name is a colon-separated path, for example "Acme:East" gives "Acme" and then
        // "Acme:East", and each missing level is added before the level under it. Empty segments
        // are dropped.
        string? parentPath = customer.ParentName?.Trim();
        if (string.IsNullOrEmpty(parentPath)) return;

        // A customer can't be filed under itself.
        if (string.Equals(parentPath, customer.Name?.Trim(), StringComparison.OrdinalIgnoreCase))
        {
            // Only an exact match of the whole path with the customer's own name is caught here;
            // the comparison ignores case and the surrounding spaces.
            throw new QbdException(
                "This customer's Parent Name is a copy of its own name (\"" + parentPath +
                "\"), so QuickBooks has nothing to file it under. Clear the Parent Name on " +
                "the customer, then resolve it again.");
        }

        string? parentFullName = null;
        foreach (string part in parentPath.Split(':', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            string path = parentFullName is null ? part : $"{parentFullName}:{part}";
            if (!qb.CustomerExists(path))
            {
                // Name's a valid base name because it has no ':' in it; the path is where it lives.
                qb.AddCustomer(new QbCustomerDto { Name = part, ParentName = parentFullName });
            }
            parentFullName = path;
        }
    }

    /// <summary>
    /// Same chain walk as <see cref="EnsureParents"/>, for items. Missing parents are added as
    /// services carrying the child's income account and company.
    /// </summary>
    internal static void EnsureItemParents(IQbdSession qb, QbItemDto item)
    {
        string? parentPath = item.ParentPartNumber?.Trim();
        if (string.IsNullOrEmpty(parentPath)) return;

        string? parentFullName = null;
        foreach (string part in parentPath.Split(':', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            string path = parentFullName is null ? part : $"{parentFullName}:{part}";
            if (!qb.ItemExists(path))
            {
                // The new parent copies only the child's income account and company. Every other
                // field is left at the DTO default.
                qb.AddItem(new QbItemDto { PartNumber = part, ParentPartNumber = parentFullName, ProductType = "Service", IncomeAccountRefFullName = item.IncomeAccountRefFullName, CompanyId = item.CompanyId });
            }
            parentFullName = path;
        }
    }

    /// <summary>
    /// Wraps one list write: any exception becomes a failed result holding its message, and both
    /// outcomes are reported to progress.
    /// </summary>
    private static QuickBooksDesktopListWriteResultDto Try(
        QuickBooksDesktopListKindEnum kind, int id, string name, IProgress<string> progress,
        Func<string> write)
    {
        try
        {
            string listId = write();
            progress.Report($"{kind} '{name}' → {listId}");
            return new QuickBooksDesktopListWriteResultDto(kind, id, true, listId, null);
        }
        catch (Exception ex)
        {
            progress.Report($"{kind} '{name}' FAILED: {ex.Message}");
            return new QuickBooksDesktopListWriteResultDto(kind, id, false, null, ex.Message);
        }
    }

    public sealed record QbdListWriteSummary(
        int Written,
        int Failed,
        IReadOnlyList<QuickBooksDesktopListWriteResultDto> Results);
}
