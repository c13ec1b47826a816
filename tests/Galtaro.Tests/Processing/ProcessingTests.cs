/*
 * Runs the processing screens' reads and writes against a loopback server whose handler records
 * what arrived and answers with canned JSON. What it records is the query string, the JSON body or
 * the path. Each test then checks both what was sent and what was parsed back. Most tests get
 * their client from AdvancedSearchTests.Client; the sign-in test builds its own client and a
 * CacheService. The inventory-move tests set InventoryMovesModel's states with SetAsync and await
 * the list afterwards, so each read reflects the settings made before it.
 */
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Presentation.Inventory;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Caching;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using Galtaro.Shell.Presentation.InventoryPhysical;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Processing;

// The processing screens' work lists: e-signature requests (ESignDashboardControl.LoadAsync), inventory moves
// (InventoryMovesModel), the recurring-process preview and run (RecurringProcessControl) and a
// physical-inventory count (InventoryPhysicalModel).
public class ProcessingTests
{
    [Fact]
    public async Task The_e_signature_dashboard_reads_one_page_of_requests()
    {
        string? query = null;
        using var server = new LoopbackServer((request, _) =>
        {
            query = request.Url!.Query;
            // Only the requests route gets the page; any other path answers 404, so a call to the
            // wrong route fails the test.
            return request.Url.AbsolutePath == "/esignature/requests"
                ? (200, """{"items":[{"id":701,"recipientName":"Jordan Rivera","status":"Sent"}],"page":2,"pageSize":25,"totalCount":26}""")
                : (404, string.Empty);
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        var page = await client.GaltaroTenant!.ESignature.GetSignatureRequestsAsync(2, 25);

        Assert.Equal("Jordan Rivera", Assert.Single(page!.Items).RecipientName);
        Assert.Equal(26, page.TotalCount);
        Assert.Contains("page=2", query);
        Assert.Contains("pageSize=25", query);
    }

    [Fact]
    public async Task Inventory_moves_are_read_a_page_at_a_time_and_a_filter_change_goes_back_to_page_one()
    {
        // Every request's query is kept, because the model can ask more than once as its page size
        // and page change.
        var queries = new List<string>();
        using var server = new LoopbackServer((request, _) =>
        {
            lock (queries) queries.Add(request.Url!.Query);
            // The answer is the same whatever was asked, so the recorded queries, not the rows,
            // show which page and size the model requested.
            return (200, """{"items":[{"id":801,"fromLocationName":"Warehouse","toLocationName":"Van 1","itemCount":1}],"page":3,"pageSize":2,"totalCount":5}""");
        });
        var model = new InventoryMovesModel(await Search.AdvancedSearchTests.Client(server));
        await model.InventoryMoves;     // the first page, as the screen opens
        // Page size 2 is set, then page 3; awaiting InventoryMoves afterwards gives the list read
        // with both settings.
        await model.PageSize.SetAsync(2u, CancellationToken.None);
        await model.CurrentPage.SetAsync(3u, CancellationToken.None);

        var moves = await model.InventoryMoves;

        Assert.Equal(801, Assert.Single(moves!).Id);
        Assert.Equal(5u, await model.TotalCount);
        // One request must carry all three parameters together; includePosted=False is what the
        // model sends before any filter is set.
        Assert.Contains(queries, q => q.Contains("page=3") && q.Contains("pageSize=2") && q.Contains("includePosted=False"));

        await model.Filter.SetAsync(new InventoryMoveListFilter(null, null, IncludePosted: true), CancellationToken.None);
        // The return to page one can land after SetAsync returns, so the test polls up to 50 times
        // at 20 ms, about one second, before asserting.
        for (int i = 0; i < 50 && await model.CurrentPage != 1u; i++) await Task.Delay(20);
        Assert.Equal(1u, await model.CurrentPage);
    }

    [Fact]
    public async Task A_page_size_of_zero_lists_nothing_and_asks_the_server_nothing()
    {
        int calls = 0;
        using var server = new LoopbackServer((_, _) => { Interlocked.Increment(ref calls); return (200, """{"items":[],"totalCount":0}"""); });
        var model = new InventoryMovesModel(await Search.AdvancedSearchTests.Client(server));
        await model.PageSize.SetAsync(0u, CancellationToken.None);

        // With a page size of 0 the list comes back empty and the counter stays at 0, so the model
        // answers without calling the server.
        Assert.Empty((await model.InventoryMoves)!);
        Assert.Equal(0, calls);
    }

    [Fact]
    public async Task The_recurring_process_preview_is_asked_for_the_company_and_the_process_date()
    {
        string? query = null;
        using var server = new LoopbackServer((request, _) =>
        {
            query = request.Url!.Query;
            // Every path gets this answer, so only the recorded query shows that the company and
            // date reached the request.
            return (200, """{"companyId":1,"processDate":"2026-12-13","pending":[{"recurringId":902,"entityName":"Harbor View Apartments","pretax":274.0}],"paymentQueue":[]}""");
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        // The DateOnly goes into the query as a year-month-day string, which the last assert
        // checks by substring.
        var preview = await client.GaltaroTenant!.Recurring.GetProcessPreviewAsync(1, new DateOnly(2026, 12, 13));

        Assert.Equal(902, Assert.Single(preview.Pending).RecurringId);
        Assert.Contains("companyId=1", query);
        Assert.Contains("processDate=2026-12-13", query);
    }

    // RecurringProcessControl.OnRecurringRunRequested: the checked schedules are run for the loaded company and
    // date; each result line names the order made and the payment it queued.
    [Fact]
    public async Task The_recurring_run_sends_the_checked_schedules_and_reads_the_orders_made()
    {
        string? sent = null;
        using var server = new LoopbackServer((request, body) =>
        {
            if (request.Url!.AbsolutePath != "/recurring/process/run") return (404, string.Empty);
            sent = body;
            return (200, """{"lines":[{"recurringId":901,"entityName":"Rivera, Jordan","orderId":1001,"paymentQueueId":1002,"success":true,"posted":true,"postAttempted":true}]}""");
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        var result = await client.GaltaroTenant!.Recurring.RunProcessAsync(new Galtaro.Data.Dto.Recurring.RecurringProcessRequestDto
        {
            CompanyId = 1, ProcessDate = new DateOnly(2026, 12, 15), OrderDate = new DateOnly(2026, 12, 15), RecurringIds = [901], PostOrders = true,
        });

        var line = Assert.Single(result.Lines);
        // Comparing tuples checks the order id, the queued payment id and the posted flag in one
        // assert.
        Assert.Equal((1001, 1002, true), (line.OrderId, line.PaymentQueueId, line.Posted));
        // These body checks show the run is sent as camelCase JSON, with the ids as an array and
        // the date as a quoted string.
        Assert.Contains("\"recurringIds\":[901]", sent);
        Assert.Contains("\"processDate\":\"2026-12-15\"", sent);
        Assert.Contains("\"postOrders\":true", sent);
    }

    [Fact]
    public async Task A_physical_count_starts_at_a_location_and_lists_its_scans()
    {
        string? started = null;
        // The switch keys on method and path together. The scans route is fixed to session 41, the
        // id the start answer returns, so GetScansAsync must be given the id read from that
        // answer.
        using var server = new LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("POST", "/inventory-physical/sessions") => Start(body),
            ("GET", "/inventory-physical/sessions/41/scans") => (200, """[{"id":1,"productId":101,"productSku":"FLT-16","quantity":3}]"""),
            _ => (404, string.Empty),
        });
        (int, string) Start(string body) { started = body; return (200, """{"id":41,"inventoryLocationId":1,"inventoryLocationName":"Warehouse"}"""); }
        var model = new InventoryPhysicalModel(await Search.AdvancedSearchTests.Client(server));

        var session = await model.StartSessionAsync(1);
        var scans = await model.GetScansAsync(session.Id);

        Assert.Contains("\"inventoryLocationId\":1", started);
        Assert.Equal(3m, Assert.Single(scans).Quantity);
    }

    [Fact]
    public async Task A_move_s_pick_list_is_asked_for_the_person_in_the_role_and_takes_off_what_the_move_holds()
    {
        string? query = null;
        using var server = new LoopbackServer((request, _) =>
        {
            query = request.Url!.Query;
            return request.Url.AbsolutePath == "/inventorymove/picklist"
                ? (200, """[{"productId":101,"sku":"FLT-16","requiredQuantity":6,"onHandQuantity":4,"shortQuantity":2}]""")
                : (404, string.Empty);
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        // The arguments are, in order, entity 3, order role 1 and location 2, as the query asserts
        // below confirm.
        var list = await client.GaltaroTenant!.InventoryMove.GetPickListAsync(3, 1, 2, includePosted: true);
        // The answer lists 6 required, 4 on hand and 2 short. With 1 already in the move, the test
        // expects RemainingDisplay to read 1: the 2 short less the 1 the move holds.
        var row = new PickListRow(Assert.Single(list!), inMoveQuantity: 1);

        Assert.Contains("entityId=3", query);
        Assert.Contains("orderRoleId=1", query);
        Assert.Contains("inventoryLocationId=2", query);
        Assert.Equal("1", row.RemainingDisplay);
    }

    // The recurring process's company picker (and the inventory-move locations) read the cached lookups,
    // which the sign-in warm-up loads fresh (SeedReferencesAsync(fetchFresh: true)): nothing is stored yet.
    [Fact]
    public async Task The_first_sign_in_on_a_device_fetches_the_company_list_the_pickers_read()
    {
        var requests = new List<string>();
        using var server = new LoopbackServer((request, _) =>
        {
            lock (requests) requests.Add(request.Url!.AbsolutePath);
            // Every meta route answers the same one-company list at version v1; anything else is
            // 404.
            return request.Url!.AbsolutePath.StartsWith("/meta/")
                ? (200, """{"items":[{"id":1,"name":"Demo Field Services"}],"deletedIds":[],"version":"v1"}""")
                : (404, string.Empty);
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        // A folder named by a new Guid starts empty, so nothing is stored yet and the seed has to
        // fetch; the folder is deleted at the end.
        var folder = Path.Combine(Path.GetTempPath(), "galtaro-cache-" + Guid.NewGuid().ToString("N"));
        var cache = new CacheService(new CacheStorageService(folder), client, new CacheLookup(), new CapabilityService(), NullLogger<CacheService>.Instance);

        await cache.SeedReferencesAsync(fetchFresh: true, CancellationToken.None);

        Assert.Contains("/meta/CompanyDto", requests);
        // Awaiting the Companies feed gives the list the seed stored.
        Assert.Equal("Demo Field Services", Assert.Single((await cache.Companies)!).Name);
        Directory.Delete(folder, recursive: true);
    }
}
