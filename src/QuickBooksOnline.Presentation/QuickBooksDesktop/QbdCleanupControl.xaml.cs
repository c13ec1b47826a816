/*
 * Checks whether the item, customer and vendor names used by one company's unsent invoices, bills
 * and payments exist in the open QuickBooks Desktop company file, and lists the ones that are
 * missing. CheckAsync runs on Loaded and on each Check click. It fetches up to MaxPerBatch unsent
 * candidates of each kind, loads the desktop payloads for those ids, gathers the names, and passes
 * the three name lists to QbdOps.GetReadinessAsync. While it runs, the button is disabled and the
 * busy ring is shown, and any failure is shown as the status text.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop;

/// <summary>
/// Cleanup section for the QuickBooks Desktop data source: the readiness of one company's unsent records
/// (<see cref="QbdOps.GetReadinessAsync"/>), naming the items, customers and vendors the open company file lacks.
/// </summary>
public sealed partial class QbdCleanupControl : UserControl
{
    private const int MaxPerBatch = 500;

    private readonly IGaltaroClient _client;
    private readonly int? _companyId;

    public QbdCleanupControl(IGaltaroClient client, int? companyId)
    {
        _client = client;
        _companyId = companyId;
        InitializeComponent();
        // Loaded can fire again when the control re-enters the visual tree, and each time it
        // reruns the check.
        Loaded += async (_, _) => await CheckAsync();
    }

    private async void CheckButton_Click(object sender, RoutedEventArgs e) => await CheckAsync();

    private async Task CheckAsync()
    {
        MissingText.Text = string.Empty;
        if (!QbdOps.IsSupported)
        {
            StatusText.Text = "QuickBooks Desktop sync is only available in the Windows desktop app.";
            // This returns before the try, so on an unsupported platform the button stays disabled
            // for good.
            CheckButton.IsEnabled = false;
            return;
        }

        if (_companyId is not { } companyId)
        {
            StatusText.Text = "Pick a company first.";
            return;
        }

        BusyRing.IsActive = true;
        // The button is disabled so a click can't start a second check mid-run. The finally block
        // turns it back on whether or not the check fails.
        CheckButton.IsEnabled = false;
        try
        {
            var area = _client.GaltaroTenant.Accounting;
            var invoiceIds = (await area.GetInvoiceCandidatesAsync(companyId, AccountingCandidateFilterEnum.Unsent, MaxPerBatch)).Select(c => c.OrderId).ToList();
            var billIds = (await area.GetBillCandidatesAsync(companyId, AccountingCandidateFilterEnum.Unsent, MaxPerBatch)).Select(c => c.PackingSlipId).ToList();
            var paymentIds = (await area.GetPaymentCandidatesAsync(companyId, AccountingCandidateFilterEnum.Unsent, MaxPerBatch)).Select(c => c.PaymentId).ToList();

            // An empty id list skips the payload call and uses an empty collection.
            var invoices = invoiceIds.Count == 0 ? [] : await area.GetQbdInvoicePayloadsAsync(new QuickBooksDesktopPayloadRequestDto(companyId, invoiceIds));
            var bills = billIds.Count == 0 ? [] : await area.GetQbdBillPayloadsAsync(new QuickBooksDesktopPayloadRequestDto(companyId, billIds));
            var payments = paymentIds.Count == 0 ? [] : await area.GetQbdPaymentPayloadsAsync(new QuickBooksDesktopPayloadRequestDto(companyId, paymentIds));

            // Item names come from invoice and bill lines, with a null name passed as an empty
            // string. Customers come from invoices and payments, and vendors from bill names.
            // Repeated names are passed on as they are.
            var report = await QbdOps.GetReadinessAsync(
                invoices.SelectMany(i => i.Details.Select(d => d.ItemFullName ?? string.Empty))
                    .Concat(bills.SelectMany(b => b.Details.Select(d => d.ItemFullName ?? string.Empty))).ToList(),
                invoices.Select(i => i.CustomerFullName).Concat(payments.Select(p => p.CustomerFullName)).ToList(),
                bills.Select(b => b.Name).ToList());

            var missing = new List<string>();
            AddMissing(missing, "Items", report.Items);
            AddMissing(missing, "Customers", report.Customers);
            AddMissing(missing, "Vendors", report.Vendors);
            StatusText.Text = missing.Count == 0
                ? "Everything the unsent records name exists in QuickBooks."
                : "Missing from the open company file:";
            MissingText.Text = string.Join(Environment.NewLine, missing);
        }
        catch (Exception ex)
        {
            // MissingText is only filled after the report arrives, so after a failure it stays as
            // it was cleared at the start.
            StatusText.Text = ex.Message;
        }
        finally
        {
            BusyRing.IsActive = false;
            CheckButton.IsEnabled = true;
        }
    }

    /// <summary>
    /// Adds one line per heading with the missing names joined by commas, such as "Items: Widget,
    /// Bolt". When every name exists, it adds nothing.
    /// </summary>
    private static void AddMissing(List<string> lines, string heading, IReadOnlyList<QbdOps.QbdNameStatus> names)
    {
        var missing = names.Where(n => !n.Exists).Select(n => n.Name).ToList();
        if (missing.Count > 0)
        {
            lines.Add($"{heading}: {string.Join(", ", missing)}");
        }
    }
}
