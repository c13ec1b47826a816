/*
 * Each test fills QboServer.Routes with canned JSON per route, builds a screen model on a client
 * from ClientAsync, and calls the model's load and send methods in the order the screen would. It
 * then checks the model's feeds and the request bodies recorded in Calls. A route is looked up by
 * HTTP method plus the path after the route prefix, so a missing entry comes back as a 404 answer
 * rather than an exception in the handler. LoadedInvoicesAsync is also used by the rule tests.
 * Each test creates and disposes its own server, so no server state carries over between tests.
 */
using System.Net;
using System.Text.Json.Nodes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Hub;
using Microsoft.Extensions.Logging.Abstractions;
using QuickBooksOnline.Presentation;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Connection;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.InvoiceSend;
using QuickBooksOnline.Presentation.PaymentSend;
using RestSharp;
using Uno.Extensions.Reactive;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Accounting;

// One test a job of the accounting screen (QuickBooksOnline.Presentation), each through the screen's own model and the real
// API client against a loopback server answering the quickbooksonline/* routes.
public class AccountingJobTests
{
    /// <summary>Answers by the route's last segments; records each request's method, route and body.</summary>
    internal sealed class QboServer : IDisposable
    {
        /// <summary>
        /// The loopback listener. Its handler closure reads Routes and writes Calls, so every route
        /// a model call needs must be registered before that call runs.
        /// </summary>
        private readonly LoopbackServer _server;
        /// <summary>
        /// Keys look like "GET connection": method, a space, then the path after the prefix. Each
        /// value maps the request body to the answer and is invoked on every request, so a closure
        /// can change its answer between calls, as the connection test does.
        /// </summary>
        public readonly Dictionary<string, Func<string, string>> Routes = new();
        /// <summary>
        /// Appended under a lock because the listener can run the handler off the test thread.
        /// Readers such as BodyOf read without the lock, after the awaited model call has finished.
        /// </summary>
        public readonly List<(string Method, string Route, string Body)> Calls = new();

        public QboServer()
        {
            _server = new LoopbackServer((request, body) =>
            {
                // For example, a path ending in quickbooksonline/invoices/preflight with method
                // GET becomes the route "GET invoices/preflight".
                var path = request.Url!.AbsolutePath;
                var at = path.IndexOf("quickbooksonline/", StringComparison.Ordinal);
                // Paths under accounting/ are cut the same way, so one route key answers either
                // prefix.
                at = at >= 0 ? at + "quickbooksonline/".Length : path.IndexOf("accounting/", StringComparison.Ordinal) + "accounting/".Length;
                var route = request.HttpMethod + " " + path[at..];
                lock (Calls) Calls.Add((request.HttpMethod, route, body));
                // An unregistered route answers 404 with a JSON string that names the route, so
                // the missing key shows up in what the client receives.
                return Routes.TryGetValue(route, out var answer) ? (200, answer(body)) : (404, "\"no route " + route + "\"");
            });
        }

        public async Task<GaltaroClient> ClientAsync()
        {
            // The RestClient is aimed at the loopback base URL, so the real client builds its
            // requests and parses the answers unchanged.
            var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(_server.BaseUrl)));
            // Must finish before any model call. The handler never looks at headers, so these
            // arguments only need to satisfy the client.
            await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
            return client;
        }

        /// <summary>
        /// Takes the last matching call, so after a repeated request it returns the newest body.
        /// Calls.Last throws if the route was never requested, which fails the test at that point.
        /// </summary>
        public string BodyOf(string route) => Calls.Last(c => c.Route == route).Body;

        public void Dispose() => _server.Dispose();
    }

    [Fact]
    public async Task Connect_shows_the_link_then_the_poll_sees_the_company_connected_and_reads_its_plan()
    {
        using var server = new QboServer();
        bool connected = false;
        // The answer is rebuilt from the captured flag on every request, so setting connected to
        // true later changes what the next RefreshAsync reads. While disconnected, realmId is
        // empty.
        server.Routes["GET connection"] = _ => $$"""{"isConnected":{{(connected ? "true" : "false")}},"environmentId":1,"companyId":1,"realmId":"{{(connected ? "9130" : "")}}"}""";
        server.Routes["POST connection/begin-authorize"] = _ => """{"authorizeUrl":"http://127.0.0.1/api/oauth/quickbooks/callback?state=s1","state":"s1"}""";
        server.Routes["GET connection/capabilities"] = _ => """{"offeringSku":"QuickBooks Online Plus","subscriptionStatus":"SUBSCRIBED","supportsInventory":true,"supportsBills":false,"rawNameValues":[]}""";
        var context = new QboCompanyContext();
        context.SetActiveCompany(1);
        var model = new ConnectionModel(await server.ClientAsync(), context, NullLogger<ConnectionModel>.Instance);

        await model.RefreshAsync();
        Assert.False(await model.IsConnected);
        Assert.True(await model.ShowNotConnectedCard);

        // The link is the authorizeUrl from the begin-authorize answer, returned as-is.
        var link = await model.BeginAuthorizeAsync();
        Assert.Equal("http://127.0.0.1/api/oauth/quickbooks/callback?state=s1", link);
        connected = true; // the browser came back through the callback
        // The second refresh reads isConnected true and realm 9130.
        await model.RefreshAsync();

        Assert.True(await model.ShowConnectedCard);
        Assert.Equal("9130", await model.RealmId);
        // The capabilities are stored on the shared QboCompanyContext, not on the model. The
        // answer's supportsBills false is read back from there.
        Assert.True(context.CapabilitiesLoaded);
        Assert.False(context.Capabilities!.SupportsBills);
        Assert.Contains(server.Calls, c => c.Route == "GET connection/capabilities");
    }

    /// <summary>
    /// Two candidates. Order 501's customer has needsCreate true and customerReady false. Order
    /// 502's customer is already linked to accounting id 58. The send test resolves customers
    /// before sending both.
    /// </summary>
    internal const string Preflight = """
        {"customers":[{"customerId":3,"name":"Jordan Rivera","accountingId":null,"needsCreate":true,"needsUpdate":false},
                      {"customerId":4,"name":"Harbor View Apartments","accountingId":"58","needsCreate":false,"needsUpdate":false}],
         "items":[],"taxCodes":[],
         "invoices":[{"orderId":501,"customerName":"Jordan Rivera","customerId":3,"orderDate":"2026-11-20T00:00:00","total":129.95,"accountingId":"","accountingStatusId":-1,"accountingStatusMessage":"","taxCodeId":0,"taxCodeName":"","customerReady":false,"itemsReady":true,"taxCodeReady":true,"amountPaid":0,"hasAdvancePayments":false,"details":[]},
                     {"orderId":502,"customerName":"Harbor View Apartments","customerId":4,"orderDate":"2026-11-25T00:00:00","total":379.00,"accountingId":"","accountingStatusId":-1,"accountingStatusMessage":"","taxCodeId":0,"taxCodeName":"","customerReady":true,"itemsReady":true,"taxCodeReady":true,"amountPaid":0,"hasAdvancePayments":false,"details":[]}],
         "hiddenZeroValueCount":0}
        """;

    /// <summary>
    /// Registers the routes the invoice load is answered from, using empty arrays where no data
    /// matters, and then loads the rows. The caller owns the returned server and must dispose it.
    /// </summary>
    internal static async Task<(QboServer Server, InvoiceSendModel Model)> LoadedInvoicesAsync()
    {
        var server = new QboServer();
        server.Routes["GET invoices/preflight"] = _ => Preflight;
        server.Routes["POST items/customers/check"] = _ => "[]";
        server.Routes["GET items/bundle-links/1"] = _ => "[]";
        server.Routes["GET bills/accounts"] = _ => "[]";
        server.Routes["GET account-settings"] = _ => """{"accountsReceivableId":"84","accountsReceivableName":"A/R","accountsPayableId":"33","accountsPayableName":"A/P"}""";
        server.Routes["GET invoices/tax-agencies"] = _ => "[]";
        var context = new QboCompanyContext();
        context.SetActiveCompany(1);
        var model = new InvoiceSendModel(await server.ClientAsync(), NullLogger<InvoiceSendModel>.Instance, new AppInstanceContext(), context);
        await model.LoadInvoiceRowsAsync(CancellationToken.None);
        return (server, model);
    }

    [Fact]
    public async Task Send_invoices_lists_the_candidates_resolves_the_new_customer_and_sends_both()
    {
        var (server, model) = await LoadedInvoicesAsync();
        // The discard's using disposes the server that the helper handed over.
        using var _ = server;
        // Rows come out in the preflight order, and each preflight customer becomes one customer
        // row.
        Assert.Equal(new[] { 501, 502 }, (await model.InvoiceRows)!.Select(i => i.OrderId));
        Assert.Equal(2, (await model.CustomerRows)!.Count);

        // Added only after loading, because the load doesn't call it. The answer gives customer 3
        // the accounting id 101 and keeps 58 for customer 4.
        server.Routes["POST customers/resolve"] = _ => """{"results":[{"customerId":3,"success":true,"accountingId":"101","message":null},{"customerId":4,"success":true,"accountingId":"58","message":null}]}""";
        await model.ResolveCustomersAsync();
        Assert.All((await model.CustomerRows)!, c => Assert.True(c.IsResolved));
        // The request names both customers, including 4, which was already linked.
        Assert.Equal(new[] { 3, 4 }, JsonNode.Parse(server.BodyOf("POST customers/resolve"))!["customerIds"]!.AsArray().Select(n => (int)n!));

        var job = Guid.NewGuid();
        // The answer claims both orders and reports none already in flight.
        server.Routes["POST invoices/send"] = _ => $$"""{"jobId":"{{job}}","claimedIds":[501,502],"alreadyInFlightIds":[]}""";
        var sent = await model.SendInvoicesAsync();

        // The job id from the send answer is returned unchanged.
        Assert.Equal(job, sent);
        var body = JsonNode.Parse(server.BodyOf("POST invoices/send"))!;
        Assert.Equal(new[] { 501, 502 }, body["ids"]!.AsArray().Select(n => (int)n!));
        // Two orders were claimed, and the summary reports that count.
        Assert.Equal("Sent 2 invoices to QuickBooks.", await model.LastSendSummary);
    }

    [Fact]
    public async Task Cleanup_lists_the_customer_report_and_a_fix_links_the_quickbooks_customer()
    {
        using var server = new QboServer();
        server.Routes["GET cleanup/customers/report"] = _ => """
            {"matched":[{"customerId":4,"customerName":"Harbor View Apartments","qboCustomerId":"58","qboDisplayName":"Harbor View Apts","qboCustomerExists":true,"qboCustomerActive":true,"hasMismatch":true,"mismatchReason":"Name differs","candidates":[]}],
             "qboOnly":[{"qboCustomerId":"61","qboDisplayName":"J. Rivera","qboCustomerActive":true,"candidates":[{"customerId":3,"customerName":"Jordan Rivera","rank":2}]}]}
            """;
        server.Routes["POST cleanup/customers/apply"] = _ => "1";
        var context = new QboCompanyContext();
        context.SetActiveCompany(1);
        var client = await server.ClientAsync();
        // A fresh folder per run keeps the cache storage from reading files left by another run.
        var folder = Path.Combine(Path.GetTempPath(), "galtaro-cache-" + Guid.NewGuid().ToString("N"));
        var cache = new CacheService(new CacheStorageService(folder), client, new CacheLookup(), new CapabilityService(), NullLogger<CacheService>.Instance);
        var model = new CleanupModel(client, NullLogger<CleanupModel>.Instance, context, cache);

        // The entity type is chosen first, then every filter is switched on. The report's one
        // matched entry and one unlinked entry become the two visible rows.
        await model.SetActiveEntityTypeAsync(CleanupEntityType.Customers);
        await model.SetAllFiltersAsync(true);
        var rows = (await model.VisibleRows)!;
        Assert.Equal(2, rows.Count);
        // A linked customer whose hasMismatch is true is shown as Mismatched.
        Assert.Equal(MatchStatus.Mismatched, rows.Single(r => r.QboItemId == "58").Status);
        var qboOnly = rows.Single(r => r.QboItemId == "61");
        // The unlinked record's single candidate, customer 3, is offered as an Apply option.
        var link = qboOnly.Options.First(o => o.Kind == ResolveActionKind.Apply);
        await model.ResolveRowOptionAsync(qboOnly, link);

        // The apply body carries the active company id 1 and one resolution that pairs customer 3
        // with record 61.
        var apply = JsonNode.Parse(server.BodyOf("POST cleanup/customers/apply"))!;
        Assert.Equal(1, (int)apply["companyId"]!);
        Assert.Equal(3, (int)apply["resolutions"]![0]!["customerId"]!);
        Assert.Equal("61", (string)apply["resolutions"]![0]!["qboCustomerId"]!);
    }

    [Fact]
    public async Task Send_bills_lists_the_packing_slips_and_sends_one()
    {
        using var server = new QboServer();
        server.Routes["GET bills/preflight"] = _ => """
            {"vendors":[{"vendorId":5,"name":"Acme Supply Co.","accountingId":"41","needsCreate":false,"needsUpdate":false}],"items":[],
             "bills":[{"packingSlipId":701,"vendorName":"Acme Supply Co.","vendorId":5,"billDate":"2026-11-18T00:00:00","total":341.60,"billIdentifier":"ACME-4471","accountingId":null,"accountingStatusId":-1,"accountingStatusMessage":"","vendorReady":true,"itemsReady":true,"details":[]}]}
            """;
        server.Routes["GET bills/accounts"] = _ => "[]";
        server.Routes["GET account-settings"] = _ => """{"accountsReceivableId":"84","accountsReceivableName":"A/R","accountsPayableId":"33","accountsPayableName":"A/P"}""";
        server.Routes["POST items/vendors/check"] = _ => "[]";
        // The answer reports success with accounting id 120, not already sent.
        server.Routes["POST bills/send-one"] = _ => """{"success":true,"accountingId":"120","errorMessage":"","alreadySent":false}""";
        var context = new QboCompanyContext();
        context.SetActiveCompany(1);
        var model = new BillSendModel(await server.ClientAsync(), NullLogger<BillSendModel>.Instance, new AppInstanceContext(), context);

        // The bill list is loaded from the single packing slip in the preflight answer.
        await model.RefreshAsync();
        var bill = Assert.Single((await model.BillRows)!);
        // The row object is updated in place, so the assertion below reads SendStatus from the
        // same instance.
        await model.SendOneBillRowAsync(bill);

        Assert.Equal(QboRowSendStatus.Sent, bill.SendStatus);
        Assert.Equal(701, (int)JsonNode.Parse(server.BodyOf("POST bills/send-one"))!["packingSlipId"]!);
    }

    [Fact]
    public async Task Send_payments_lists_the_unsent_payments_and_sends_them_as_one_job()
    {
        using var server = new QboServer();
        server.Routes["GET payments/preflight"] = _ => """
            {"customers":[{"customerId":3,"name":"Jordan Rivera","accountingId":"101","needsCreate":false,"needsUpdate":false}],
             "payments":[{"paymentId":5015,"customerName":"Jordan Rivera","customerId":3,"paymentDate":"2026-11-20T00:00:00","total":50.00,"paymentMethodName":"Card","accountingId":"","accountingStatusId":-1,"accountingStatusMessage":"","customerReady":true,"allInvoicesReady":true,"hasUnsentInvoices":false,"lines":[]}]}
            """;
        var job = Guid.NewGuid();
        server.Routes["POST payments/send"] = _ => $$"""{"jobId":"{{job}}","claimedIds":[5015],"alreadyInFlightIds":[]}""";
        var context = new QboCompanyContext();
        context.SetActiveCompany(1);
        var model = new PaymentSendModel(await server.ClientAsync(), NullLogger<PaymentSendModel>.Instance, new AppInstanceContext(), context);

        await model.RefreshAsync();
        Assert.Equal(5015, Assert.Single((await model.PaymentRows)!).PaymentId);
        // The job id from the send answer comes back as the result.
        Assert.Equal(job, await model.SendPaymentsAsync());

        Assert.Equal(new[] { 5015 }, JsonNode.Parse(server.BodyOf("POST payments/send"))!["ids"]!.AsArray().Select(n => (int)n!));
        Assert.Equal(2, server.Calls.Count(c => c.Route == "GET payments/preflight")); // the list is reloaded after the send
    }
}
