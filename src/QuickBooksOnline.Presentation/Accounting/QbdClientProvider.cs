/*
 * Sends records to QuickBooks Desktop from the client. Preflight stops early if the platform is
 * unsupported or nothing is pending. Otherwise it loads payloads for the pending ids and reports
 * one of two problems: payments whose linked invoices have no accounting id yet, or invoice and
 * bill item names that QuickBooks lacks. Send checks platform support, maps the send kind to a
 * sync scope and hands the work to the sync engine, then returns its success and failure counts.
 */
using System.Linq;
using QuickBooksOnline.Presentation.Accounting;
using QuickBooksOnline.Presentation.QuickBooksDesktop;
using QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using static QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd.QbdSyncEngine;

namespace QuickBooksOnline.Presentation.Accounting;

public sealed class QbdClientProvider : AccountingClientProviderBase
{
    public QbdClientProvider(IGaltaroClient client) : base(client) { }

    public override AccountingProviderTypeEnum ProviderType => AccountingProviderTypeEnum.QuickBooksDesktop;
    public override AccountingExecutionModelEnum ExecutionModel => AccountingExecutionModelEnum.ClientSide;

    public override Microsoft.UI.Xaml.UIElement CreateConnectionView() => new QbdConnectionControl();
    public override Microsoft.UI.Xaml.UIElement CreateCleanupView(int? companyId) => new QbdCleanupControl(Client, companyId);

    public override async Task<string?> PreflightMessageAsync(int companyId, AccountingSendKind kind, CancellationToken ct = default)
    {
        // An unsupported platform is reported here as a message, while SendAsync throws for the
        // same condition.
        if (!QbdOps.IsSupported) return "QuickBooks Desktop sync is only available in the Windows desktop app.";
        var ids = await CollectIdsAsync(companyId, kind);
        // An empty id set returns before any payload is fetched.
        if (ids.Count == 0) return "Nothing to send.";

        var area = Client.GaltaroTenant.Accounting;
        var req = new QuickBooksDesktopPayloadRequestDto(companyId, ids);

        if (kind == AccountingSendKind.Payments)
        {
            var payments = await area.GetQbdPaymentPayloadsAsync(req);
            // A payment is counted once if any of its detail lines has no invoice accounting id.
            // For example, three payments where one has two blank lines give 1.
            var waitingOnInvoices = payments.Count(p => p.Details.Any(d => string.IsNullOrEmpty(d.OrderAccountingId)));
            return waitingOnInvoices == 0 ? "All linked invoices are already in QuickBooks." : $"{waitingOnInvoices} payment(s) are waiting on invoices that haven't been sent yet — send those invoices first, or they'll fail.";
        }

        // Payments returned above, so any kind other than Invoices here is Bills. Item names come
        // from every detail line, including repeats.
        IEnumerable<string> itemNames = kind == AccountingSendKind.Invoices
            ? (await area.GetQbdInvoicePayloadsAsync(req)).SelectMany(i => i.Details.Select(d => d.ItemFullName))
            : (await area.GetQbdBillPayloadsAsync(req)).SelectMany(b => b.Details.Select(d => d.ItemFullName));

        var missing = await QbdOps.GetMissingItemsAsync(itemNames.ToList(), ct);
        // At most 15 missing names are listed, followed by an ellipsis when there are more. For
        // example, 20 missing items show the count 20 and 15 names.
        return missing.Count == 0 ? "All referenced items exist in QuickBooks." : $"{missing.Count} item(s) don't exist in QuickBooks and will block those records — create them in QuickBooks first: {string.Join(", ", missing.Take(15))}{(missing.Count > 15 ? "…" : "")}";
    }

    public override async Task<AccountingSendSummary> SendAsync(int companyId, AccountingSendKind kind, IProgress<string>? progress, CancellationToken ct = default)
    {
        if (!QbdOps.IsSupported) throw new InvalidOperationException("QuickBooks Desktop sync is only available in the Windows desktop app.");
        // The mapping matches CollectIdsAsync, where any kind that is not Bills or Invoices
        // becomes Payments.
        var scope = kind switch
        {
            AccountingSendKind.Bills => QbdSyncScope.Bills,
            AccountingSendKind.Invoices => QbdSyncScope.Invoices,
            _ => QbdSyncScope.Payments,
        };
        // The sync engine receives only the scope and company, not the ids collected during
        // preflight.
        var summary = await RunSyncAsync(Client, companyId, scope, progress, ct);
        // Only the success and failure counts are carried over, and the third value is left null.
        return new AccountingSendSummary(summary.Succeeded, summary.Failed, null);
    }
}
