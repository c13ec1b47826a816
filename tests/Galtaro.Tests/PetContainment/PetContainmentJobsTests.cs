/*
 * Exercises the pet containment entity sections, the pet search area and two run steps, each
 * through its model. The private Server wraps LoopbackServer: it keys each request as method plus
 * path, records every call with its body, and answers 200 with whatever string the test's function
 * returns, or 404 when that is null. Cache builds a CacheService in a fresh temp folder for each
 * model. The tests drive EntityPetsModel, EntityBatteryPlansModel, AdvancedPetSearchModel with its
 * DI registration, FulfillmentModel and RenewalModel. They assert on model state and on the
 * recorded POST and PUT bodies.
 */
using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Caching;
using Microsoft.Extensions.Logging.Abstractions;
using PetContainment.Presentation.AdvancedSearch;
using PetContainment.Presentation.BatteryPlanProcess;
using PetContainment.Presentation.EntityBatteryPlans;
using PetContainment.Presentation.EntityPets;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services.Search;
using Microsoft.Extensions.DependencyInjection;
using PetContainment.Extensions;
using RestSharp;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.PetContainment;

// The entity's Pets and Battery Plans sections, the advanced-search Pets area, and a run step refusing an empty
// selection: each through its model and the real API client against a loopback server.
public class PetContainmentJobsTests
{
    private sealed class Server : IDisposable
    {
        /// <summary>
        /// Method, path without query, and body of every request, in arrival order. The handler
        /// adds under a lock.
        /// </summary>
        public readonly List<(string Method, string Path, string Body)> Calls = new();
        private readonly GaltaroClientTests.LoopbackServer _loopback;

        public Server(Func<string, string, string?> answer)
        {
            _loopback = new GaltaroClientTests.LoopbackServer((request, body) =>
            {
                // The key leaves out the query string, so answer functions match on method and
                // path only.
                var key = request.HttpMethod + " " + request.Url!.AbsolutePath;
                lock (Calls) Calls.Add((request.HttpMethod, request.Url.AbsolutePath, body));
                // Only a null reply counts as a miss. An empty string is still a 200 with an empty
                // body, which the shipments PUT relies on.
                return answer(key, body) is { } reply ? (200, reply) : (404, string.Empty);
            });
        }

        public async Task<GaltaroClient> ClientAsync()
        {
            var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(_loopback.BaseUrl)));
            await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
            return client;
        }

        public void Dispose() => _loopback.Dispose();
    }

    /// <summary>
    /// Each call gets its own temp folder, so no two models share cache files.
    /// </summary>
    private static CacheService Cache(GaltaroClient client) => new(
        new CacheStorageService(Path.Combine(Path.GetTempPath(), "galtaro-cache-" + Guid.NewGuid().ToString("N"))),
        client, new CacheLookup(), new CapabilityService(), NullLogger<CacheService>.Instance);

    [Fact]
    public async Task Pets_of_an_entity_are_listed_added_and_edited()
    {
        var pets = """[{"id":201,"name":"Biscuit","primaryBreedId":1}]""";
        using var server = new Server((key, body) => key switch
        {
            "GET /pet-containment/entity/3/pets" => pets,
            "GET /pet-containment/entity/3/receivers" => "[]",
            "GET /pet-containment/pet/201" => """{"id":201,"entityId":3,"name":"Biscuit","primaryBreedId":1,"notes":"Digs"}""",
            "GET /pet-containment/pet/201/battery-plans" => """[{"id":401,"startDate":"2026-01-01","endDate":"2026-12-31","shipmentCount":4}]""",
            "POST /pet-containment/pet" => JsonDocument.Parse(body).RootElement.GetProperty("id").GetInt32() is > 0 and var id ? id.ToString() : "205",
            _ => null,
        });
        // Two clients are built, one for the model and one for its cache. Both talk to the same
        // server.
        var model = new EntityPetsModel(await server.ClientAsync(), Cache(await server.ClientAsync()), NullLogger<EntityPetsModel>.Instance);

        await model.LoadPetsAsync(3);
        Assert.Equal("Biscuit", (await model.Pets)!.Single().Name);

        // Starts an unsaved pet. The first POST later carries entityId 3, the entity loaded above.
        await model.NewPetAsync();
        await model.SaveAsync();
        Assert.Equal("Enter the pet's name.", await model.ErrorMessage); // nothing posted without a name
        var unsaved = (await model.Pet)!;
        unsaved.Name = "Rocket";
        await model.SaveAsync();
        // The reply 205 becomes the editor's pet id.
        Assert.Equal(205, (await model.Pet)!.Id);
        Assert.NotSame(unsaved, await model.Pet); // the editor is handed the saved pet, so the view loads its custom fields

        // Loading by id also fills BatteryPlanSummaries from the pet's battery-plans endpoint.
        var pet = await model.LoadByIdAsync(201);
        Assert.Equal(401, (await model.BatteryPlanSummaries)!.Single().Id);
        pet!.Notes = "Digs by the fence";
        await model.SaveAsync();

        // The blank-name save posted nothing, so only the two successful saves appear: Rocket
        // first, then the edit of 201.
        var posts = server.Calls.Where(c => c.Method == "POST").Select(c => JsonDocument.Parse(c.Body).RootElement).ToList();
        Assert.Equal(2, posts.Count);
        Assert.Equal(("Rocket", 3), (posts[0].GetProperty("name").GetString(), posts[0].GetProperty("entityId").GetInt32()));
        Assert.Equal((201, "Digs by the fence"), (posts[1].GetProperty("id").GetInt32(), posts[1].GetProperty("notes").GetString()));
    }

    [Fact]
    public async Task The_battery_plans_section_lists_the_entity_plans_and_saves_a_moved_shipment()
    {
        // Plan 401 has a far-future end and is active. Plan 405 ended in the past and is renewed
        // by 402.
        using var server = new Server((key, _) => key switch
        {
            "GET /pet-containment/entity/3/battery-plans" => """
                [{"id":401,"petId":201,"petName":"Biscuit","startDate":"2026-01-01","endDate":"2099-12-31"},
                 {"id":405,"petId":202,"petName":"Pepper","startDate":"2025-03-01","endDate":"2026-02-28","renewedByPlanId":402}]
                """,
            "GET /pet-containment/entity/3/pets" => "[]",
            "GET /pet-containment/battery-plan/401" => """
                {"id":401,"startDate":"2026-01-01","endDate":"2099-12-31","shipments":[
                 {"id":1,"scheduleDate":"2026-01-01","dateSent":"2026-01-02"},{"id":2,"scheduleDate":"2026-04-01"}]}
                """,
            "PUT /pet-containment/battery-plan/401/shipments" => "",
            _ => null,
        });
        var client = await server.ClientAsync();
        var model = new EntityBatteryPlansModel(client, Cache(client), NullLogger<EntityBatteryPlansModel>.Instance);

        await model.LoadPlansAsync(3);
        var visible = await model.VisiblePlans;
        Assert.Equal([401], visible!.Select(p => p.Id)); // the ended plan shows under Inactive only

        // Selecting a plan loads its detail, whose shipments become the editing row's
        // ShipmentRows.
        await model.SelectAsync(visible![0]);
        var rows = (await model.EditingRow)!.ShipmentRows;
        await model.ShiftShipmentAsync(rows[0], 1, cascade: true); // the sent one stays, the next moves
        // A shift marks the shipments dirty, and that flag is expected before saving.
        Assert.True(await model.IsShipmentsDirty);
        await model.SaveShipmentsAsync();

        var put = JsonDocument.Parse(server.Calls.Single(c => c.Method == "PUT").Body).RootElement;
        // Shipment 1 was sent and keeps its date; shipment 2 moves one month later.
        Assert.Equal(["2026-01-01", "2026-05-01"], put.EnumerateArray().Select(s => s.GetProperty("scheduleDate").GetString()));
    }

    [Fact]
    public async Task The_pet_search_area_joins_the_advanced_search_and_posts_its_criteria_to_the_pet_area()
    {
        // Registers the module's view models and the registry, then expects exactly one search
        // area from them.
        var services = new ServiceCollection().AddGaltaroPetContainmentViewModels();
        services.AddSingleton<ISearchAreaRegistry, SearchAreaRegistry>();
        var area = services.BuildServiceProvider().GetRequiredService<ISearchAreaRegistry>().GetAreas().Single();
        Assert.Equal(("pet", CapabilityEnum.PetContainment), (area.AreaKey, area.RequiredCapability));

        using var server = new Server((key, _) => key == "POST /search/pet" ? """{"token":"t1"}""" : null);
        var client = await server.ClientAsync();
        var model = new AdvancedPetSearchModel(Cache(client));
        // The surrounding spaces are expected to be trimmed before sending.
        await model.PetName.SetAsync("  bisc ");
        await model.BreedId.SetAsync(1);

        // PrepareSearchAsync builds the criteria. Posting them to the pet area returns the token
        // the server assigned.
        var token = await client.GaltaroTenant.Search.PostAsync("pet", await model.PrepareSearchAsync());

        Assert.Equal("t1", token!.Token);
        // Single() also proves the search made exactly one request.
        var sent = JsonDocument.Parse(server.Calls.Single().Body).RootElement;
        Assert.Equal("bisc", sent.GetProperty("petName").GetString());
        Assert.Equal(1, sent.GetProperty("breedId").GetInt32());
        Assert.Equal(JsonValueKind.Null, sent.GetProperty("companyId").ValueKind); // "any" company is left out
    }

    [Fact]
    public async Task Run_steps_refuse_to_post_with_nothing_selected()
    {
        // Every request gets an empty array, so a POST that got through would not fail. The final
        // assert checks that no POST was made.
        using var server = new Server((_, _) => "[]");
        var client = await server.ClientAsync();
        // A fixed process date. A plain object serves as the state's owner.
        var date = State.Value(new object(), () => new DateTimeOffset(2026, 12, 1, 0, 0, 0, TimeSpan.Zero));
        var noCompanies = Feed.Async<IReadOnlyList<int>>(async _ => Array.Empty<int>());

        var fulfillment = new FulfillmentModel(date, noCompanies, client, Cache(client), NullLogger<FulfillmentModel>.Instance);
        await fulfillment.IsVisible.SetAsync(true);
        // With no companies selected, the summary is empty.
        Assert.Empty((await fulfillment.Summary)!);
        await fulfillment.PostAsync();
        Assert.Equal("Select at least one company.", await fulfillment.StatusMessage);

        // Renewal gets one company, so its first refusal is about the missing template.
        var renewal = new RenewalModel(date, Feed.Async<IReadOnlyList<int>>(async _ => new[] { 1 }), client, Cache(client), NullLogger<RenewalModel>.Instance);
        await renewal.SendNoticesAsync();
        Assert.Equal("Please select a template.", await renewal.StatusMessage);
        // With a template and a channel picked but no consumers selected, the next send still
        // stops.
        await renewal.SelectedTemplate.UpdateAsync(_ => new PickerItem(1, "Renewal"));
        await renewal.SelectedChannel.UpdateAsync(_ => new PickerItem(1, "Office line"));
        await renewal.SendNoticesAsync();
        Assert.Equal("Please select at least one consumer.", await renewal.StatusMessage);

        Assert.DoesNotContain(server.Calls, c => c.Method == "POST");
    }
}
