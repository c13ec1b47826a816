/*
 * Runs the entity record's jobs through the shell models with a real GaltaroClient against
 * LoopbackServer handlers. The handlers route on path, and sometimes on method or query, and
 * answer with canned or captured JSON. Most tests first set a CurrentEntityService to entity 3 and
 * pass it to a model, then act through that model. They assert both on the model's feeds and on
 * what reached the server. NoPreferences gives the timeline model a preference service that
 * returns only defaults.
 */
using System.Reflection;
using System.Text.Json.Nodes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Editors;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.Entity.Timeline;
using Galtaro.Shell.Presentation.Entity.Timeline.Providers;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.LocalStorage;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Entity;

// The entity record's jobs, each through the shell's models and the real API client against a
// loopback server that answers as the server does.
public class EntityJobTests
{
    private static async Task<GaltaroClient> ClientAsync(GaltaroClientTests.LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        return client;
    }

    [Fact]
    public async Task Find_open_edit_a_person_and_the_reopened_record_has_the_change()
    {
        // Kept in a local so the save handler can replace it; the generalinfo route clones the
        // current value, so a reload after saving returns the changed person.
        var person = new JsonObject { ["id"] = 31, ["entityId"] = 3, ["firstName"] = "Jordan", ["lastName"] = "Rivera" };
        // The search route matches only when the Filter query value is exactly "Riv"; any other
        // filter gets 404.
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => request.Url!.AbsolutePath switch
        {
            "/entity/search" when request.QueryString["Filter"] == "Riv" => (200, """[{"id":3,"fileAs":"Rivera, Jordan","name":"Jordan Rivera"}]"""),
            "/entity/current/3" => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
            "/entity/current/3/generalinfo" => (200, new JsonObject { ["entityDto"] = new JsonObject { ["id"] = 3 }, ["personDtos"] = new JsonArray(person.DeepClone()) }.ToJsonString()),
            "/entity/person" => Save(JsonNode.Parse(body)!.AsObject()),
            _ => (404, string.Empty),
        });
        (int, string) Save(JsonObject sent)
        {
            person = sent;
            // The save response carries the person plus a current entity with a changed fileAs,
            // which FileAs is later expected to show.
            return (200, new JsonObject { ["person"] = sent.DeepClone(), ["currentEntity"] = new JsonObject { ["id"] = 3, ["fileAs"] = "Rivera, Jordyn" } }.ToJsonString());
        }
        var client = await ClientAsync(server);
        var found = await client.GaltaroTenant!.Entity.SearchLightAsync(new EntitySearchRequestDto { Filter = "Riv" });
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(Assert.Single(found).Id);
        var persons = new PersonModel(client, record, null!);
        var loaded = Assert.Single((await persons.PersonsSeeder)!);

        // with copies the loaded record and changes only FirstName, so the ids sent back are the
        // ones that were loaded.
        await persons.UpsertAsync(loaded with { FirstName = "Jordyn" });
        // Refetches the generalinfo route, which now serves the saved person.
        await record.RefreshGeneralInfoAsync(3);

        Assert.Equal("Jordyn", Assert.Single(record.CurrentGeneralInfo!.PersonDtos).FirstName);
        Assert.Equal("Rivera, Jordyn", await record.FileAs);
    }

    [Fact]
    public async Task Adding_an_entity_shows_the_servers_duplicate_and_saves_it_under_the_only_company()
    {
        var sent = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            // Each request's path and body is recorded under a lock on the list, so the test can
            // later search the create request's JSON.
            lock (sent) sent.Add(request.Url!.AbsolutePath + " " + body);
            // Any other /meta/ lookup answers an empty list, so seeding succeeds with the single
            // company as the only reference data.
            return request.Url!.AbsolutePath switch
            {
                "/entity/potential-duplicates" => (200, """[{"id":1,"entityTypeId":2,"name":"Avery Admin","fileAs":"Admin, Avery","matchReason":"Same name"}]"""),
                "/entity/create" => (200, """{"entityId":1001,"fileAs":"Admin, Avery","name":"Avery Admin"}"""),
                "/meta/CompanyDto" => (200, """{"items":[{"id":1,"name":"Demo Field Services"}],"deletedIds":[],"version":"v1"}"""),
                var p when p.StartsWith("/meta/") => (200, """{"items":[],"deletedIds":[],"version":"v1"}"""),
                _ => (404, string.Empty),
            };
        });
        var client = await ClientAsync(server);
        // A new folder under the temp path for each run keeps the cache from reading files left by
        // earlier runs.
        var folder = Path.Combine(Path.GetTempPath(), "galtaro-intake-" + Guid.NewGuid().ToString("N"));
        var cache = new CacheService(new CacheStorageService(folder), client, new CacheLookup(), new CapabilityService(), NullLogger<CacheService>.Instance);
        // Seeding fills the cache from the /meta/ routes; the company list has one entry, whose id
        // 1 the create request is expected to carry.
        await cache.SeedReferencesAsync(fetchFresh: true, default);
        var intake = new EntityIntakeModel(client, cache);
        // The create request is expected to carry entityTypeId 2 for this type, checked in its
        // JSON below.
        await intake.SelectedEntityTypeId.SetAsync(EntityIntakeModel.PersonTypeId);
        var persons = new[] { new EntityPersonRow { FirstName = "Avery", LastName = "Admin" }.ToDto() };

        await intake.CheckDuplicatesAsync(persons, [], []);
        var created = await intake.SaveAsync(persons, [], [], [], []);

        Assert.Equal("Same name", Assert.Single((await intake.Duplicates)!).MatchReason);
        Assert.Equal(1001, created!.EntityId);
        // The match is on raw JSON text, so it depends on camelCase names and no spaces after
        // colons.
        Assert.Contains(sent, s => s.StartsWith("/entity/create ") && s.Contains("\"firstName\":\"Avery\"") && s.Contains("\"entityTypeId\":2") && s.Contains("\"companyId\":1"));
    }

    [Fact]
    public async Task The_timeline_asks_only_for_the_active_categories_and_shows_what_comes_back()
    {
        string? query = null;
        using var server = new GaltaroClientTests.LoopbackServer((request, _) =>
        {
            if (request.Url!.AbsolutePath == "/entity/current/3") return (200, """{"id":3,"fileAs":"Rivera, Jordan"}""");
            if (request.Url.AbsolutePath != "/entity/3/timeline") return (404, string.Empty);
            // Only the timeline request's query is captured; the entity request is answered
            // earlier without touching it.
            query = request.Url.Query;
            return (200, """{"items":[{"itemType":2,"title":"Order 1003","orderId":1003,"orderTotal":121.52}],"page":1,"pageSize":25,"totalCount":1}""");
        });
        var client = await ClientAsync(server);
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(3);
        // Three providers are registered and two categories are activated below, so the query is
        // expected to switch orders on and messages off.
        var timeline = new EntityTimelineModel(client, record,
            [new EventTimelineProvider(), new OrderTimelineProvider(), new MessageTimelineProvider()], NoPreferences.Create());

        await timeline.SetActiveCategoriesAsync(["events", "orders"]);
        var items = await timeline.TimelineItems;

        Assert.Equal(1003, Assert.Single(items!).OrderId);
        // Flags appear as True and False, the form bool.ToString produces.
        Assert.Contains("includeOrders=True", query);
        Assert.Contains("includeMessages=False", query);
        // TotalCount is unsigned, hence 1u.
        Assert.Equal(1u, await timeline.TotalCount);
    }

    [Fact]
    public async Task The_timeline_sets_its_sort_and_filters_again_from_the_users_choice_not_the_saved_start()
    {
        // No route answers, so the test checks only the choices the model remembers, not any
        // loaded data.
        using var server = new GaltaroClientTests.LoopbackServer((_, _) => (404, string.Empty));
        var client = await ClientAsync(server);
        var timeline = new EntityTimelineModel(client, new CurrentEntityService(client),
            [new EventTimelineProvider(), new OrderTimelineProvider(), new MessageTimelineProvider()], NoPreferences.Create());

        await timeline.SortDescending.SetAsync(false);
        await timeline.SetActiveCategoriesAsync(["events", "orders"]);
        // The Initial values update asynchronously after the sets, so the loop polls up to 100
        // times at 20 ms, about two seconds, before asserting.
        for (int i = 0; i < 100 && (timeline.InitialSortDescending || timeline.InitialActiveCategoryKeys.Count != 2); i++)
            await Task.Delay(20);

        // The sort and filter controls read these on each Loaded, which the event pane's opening raises again.
        Assert.False(timeline.InitialSortDescending);
        // Order sorts the keys, so the check ignores the order in which they are stored.
        Assert.Equal(["events", "orders"], timeline.InitialActiveCategoryKeys.Order());
    }

    [Fact]
    public async Task An_order_with_two_items_and_a_payment_comes_back_with_its_totals_in_the_entitys_orders()
    {
        var calls = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            // Method and path of every call are logged, so the test can count the two item posts.
            lock (calls) calls.Add(request.HttpMethod + " " + request.Url!.AbsolutePath);
            // The order list answers only when the query has entityId=3, so the model must ask for
            // the current entity's orders.
            return (request.HttpMethod, request.Url!.AbsolutePath) switch
            {
                ("GET", "/entity/current/3") => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
                ("POST", "/order") => (200, """{"id":1003,"orderItems":[],"payments":[]}"""),
                ("POST", "/order/1003/items") => (200, """{"id":1003,"total":24.50}"""),
                ("POST", "/order/1003/payments") => (200, """{"id":1003,"total":121.52,"amountPaid":50,"balance":71.52}"""),
                ("GET", "/order") when request.QueryString["entityId"] == "3" =>
                    (200, """{"items":[{"id":1003,"entityId":3,"total":121.52,"balance":71.52}],"page":1,"pageSize":50,"totalCount":1,"grandTotal":121.52,"grandBalance":71.52}"""),
                _ => (404, string.Empty),
            };
        });
        var client = await ClientAsync(server);
        var order = client.GaltaroTenant!.Order;
        // The handler returns id 1003, which the item and payment routes are fixed to, so the
        // later calls reuse created.Id.
        var created = await order.CreateOrderAsync(new Galtaro.Data.Dto.Orders.NewOrderRequestDto { EntityId = 3, EventId = 1005 });
        await order.AddOrderItemAsync(created!.Id, new Galtaro.Data.Dto.Orders.AddOrderItemRequestDto { ProductId = 101 });
        await order.AddOrderItemAsync(created.Id, new Galtaro.Data.Dto.Orders.AddOrderItemRequestDto { ProductId = 103 });
        // A payment of 50 against the 121.52 total leaves the 71.52 balance the handler returns.
        var paid = await order.AddOrderPaymentAsync(created.Id, new Galtaro.Data.Dto.Orders.AddOrderPaymentRequestDto { PaymentMethodId = 1, Amount = 50m });

        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(3);
        // The model is disposable and is disposed when the test ends.
        using var orders = new OrdersModel(client, record);
        var row = Assert.Single((await orders.Orders)!);

        Assert.Equal(71.52m, paid!.Balance);
        Assert.Equal(2, calls.Count(c => c == "POST /order/1003/items"));
        Assert.Equal(121.52m, row.Total);
        // The totals are compared as currency strings in the current culture, so the expected text
        // is built with the same ToString("C").
        Assert.Equal(121.52m.ToString("C"), await orders.GrandTotalDisplay);
        Assert.Equal(71.52m.ToString("C"), await orders.GrandBalanceDisplay);
    }

    [Fact]
    public async Task The_order_open_in_the_entitys_orders_closes_when_another_entity_opens()
    {
        using var server = new GaltaroClientTests.LoopbackServer((request, _) => request.Url!.AbsolutePath switch
        {
            "/entity/current/3" => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
            "/entity/current/4" => (200, """{"id":4,"fileAs":"Harbor View Apartments"}"""),
            _ => (404, string.Empty),
        });
        var client = await ClientAsync(server);
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(3);
        using var orders = new OrdersModel(client, record);
        // 501 is any order id; no order route is served.
        await orders.SelectedOrderId.SetAsync(501);

        await record.SetCurrentEntityAsync(4);
        // The selection is cleared asynchronously after the current entity changes, so the loop
        // polls for up to about one second.
        for (int i = 0; i < 50 && await orders.SelectedOrderId is not null; i++)
            await Task.Delay(20);

        Assert.Null(await orders.SelectedOrderId);
    }

    /// <summary>A preference store with nothing saved (the timeline starts from its defaults).</summary>
    public class NoPreferences : DispatchProxy
    {
        /// <summary>
        /// DispatchProxy.Create builds an IUiPreferenceService whose every call is routed to Invoke
        /// below.
        /// </summary>
        public static IUiPreferenceService Create() => DispatchProxy.Create<IUiPreferenceService, NoPreferences>();

        protected override object? Invoke(MethodInfo? method, object?[]? args)
        {
            // Out parameters receive their type's default: a new instance for value types, null
            // for reference types.
            foreach (var p in method!.GetParameters().Where(p => p.IsOut))
            {
                // An out parameter's type is a by-ref type, so GetElementType gives the underlying
                // type.
                var t = p.ParameterType.GetElementType()!;
                args![p.Position] = t.IsValueType ? Activator.CreateInstance(t) : null;
            }
            var type = method.ReturnType;
            // Methods returning plain Task complete at once.
            if (type == typeof(Task)) return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, [null]);
            // Other value types get a default instance; void and reference types get null.
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}
