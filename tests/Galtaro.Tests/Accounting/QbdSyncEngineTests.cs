using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;
using QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

namespace Galtaro.Tests.Accounting;

// The QuickBooks Desktop sync (QuickBooksOnline.Presentation): the engine's rules through its session interface (the mock company
// file standing where QBFC would), and the guard that keeps it off where QuickBooks Desktop can't run.
public class QbdSyncEngineTests
{
    private static QbInvoiceDto Invoice(int id, string customer, string item) => new()
    {
        Id = id,
        CustomerFullName = customer,
        Details = [new QbInvoiceDetailDto { ItemFullName = item, Quantity = 1, UnitPrice = 50, Amount = 50 }],
    };

    private static QbPaymentDto Payment(int id, string customer, int orderId) => new()
    {
        Id = id,
        CustomerFullName = customer,
        Total = 50,
        Details = [new QbPaymentDetail { OrderId = orderId, Amount = 50 }],
    };

    [Fact]
    public void Sync_sends_each_record_on_its_own_and_links_payments_to_the_invoices_sent_in_the_same_run()
    {
        var file = new MockQbdFile { Items = ["Install"] };
        using IQbdSession session = new MockQbdSession(file);

        var results = QbdSyncEngine.SyncToQuickBooks(session,
            [Invoice(501, "Jordan Rivera", "Install"), Invoice(502, "Harbor View", "Repair")],
            [],
            [Payment(7, "Jordan Rivera", 501), Payment(8, "Harbor View", 502)],
            new Progress<string>(), CancellationToken.None);

        var sent = results.Single(r => r.Kind == QuickBooksDesktopRecordKindEnum.Invoice && r.Id == 501);
        Assert.True(sent.Success);
        // An item is never created on the fly: the invoice naming one QuickBooks lacks fails alone.
        var missing = results.Single(r => r.Kind == QuickBooksDesktopRecordKindEnum.Invoice && r.Id == 502);
        Assert.False(missing.Success);
        Assert.Contains("Item 'Repair' does not exist", missing.ErrorMessage);
        Assert.Contains("Jordan Rivera", file.Customers);

        // The payment of the sent invoice is applied to that invoice's transaction; the other waits for its invoice.
        Assert.True(results.Single(r => r.Kind == QuickBooksDesktopRecordKindEnum.Payment && r.Id == 7).Success);
        var waiting = results.Single(r => r.Kind == QuickBooksDesktopRecordKindEnum.Payment && r.Id == 8);
        Assert.False(waiting.Success);
        Assert.Equal("Send the linked invoice(s) to QuickBooks first.", waiting.ErrorMessage);
        Assert.Equal(2, file.Transactions.Count);
    }

    private sealed class CancelOnReport(CancellationTokenSource cts) : IProgress<string>
    {
        public void Report(string value) => cts.Cancel();
    }

    [Fact]
    public void Sync_cancelled_after_an_invoice_went_in_keeps_its_success_and_fails_only_the_records_not_tried()
    {
        var file = new MockQbdFile { Items = ["Install"] };
        using IQbdSession session = new MockQbdSession(file);
        using var cts = new CancellationTokenSource();

        // The first progress line (invoice 501 added) cancels the run.
        var results = QbdSyncEngine.SyncToQuickBooks(session,
            [Invoice(501, "Jordan Rivera", "Install"), Invoice(502, "Harbor View", "Install")],
            [], [Payment(7, "Jordan Rivera", 501)],
            new CancelOnReport(cts), cts.Token);

        Assert.True(results.Single(r => r.Id == 501).Success);
        Assert.False(results.Single(r => r.Id == 502).Success);
        Assert.False(results.Single(r => r.Kind == QuickBooksDesktopRecordKindEnum.Payment).Success);
        Assert.Single(file.Transactions);
    }

    [Fact]
    public async Task Sync_stops_at_the_platform_guard_before_claiming_any_record()
    {
        Assert.False(QbdOps.IsSupported); // QBFC is Windows only
        using var server = new AccountingJobTests.QboServer();
        server.Routes["GET invoices/candidates"] = _ =>
            """[{"orderId":501,"customerName":"Jordan Rivera","orderDate":"2026-11-20T00:00:00","total":50,"accountingStatusId":-1,"accountingStatusMessage":"","accountingId":null}]""";

        var client = await server.ClientAsync();
        var error = await Assert.ThrowsAsync<QbdException>(() => QbdSyncEngine.RunSyncAsync(
            client, 1, QbdSyncEngine.QbdSyncScope.Invoices, new Progress<string>()));

        Assert.Equal("QuickBooks Desktop sync is only available on Windows.", error.Message);
        // Nothing was claimed, so the records stay unsent rather than stuck in Sending.
        Assert.DoesNotContain(server.Calls, c => c.Method == "POST");
    }
}
