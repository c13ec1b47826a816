/*
 * Checks CacheService against a loopback server that answers meta routes with a versioned list.
 * The first seed fetches and stores the lists, a second seed reuses them, and RefreshResourceAsync
 * refetches a single list from its stored version. Each test stores into its own Guid-named
 * temporary folder and deletes it at the end.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Caching;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Shell;

// The lookup lists the shell loads after sign-in: CacheService.SeedAsync over the meta/* routes,
// kept on the device with their version, and reloaded one at a time when the hub says one changed.
public class CacheSeedTests
{
    [Fact]
    public async Task Seeding_loads_every_lookup_from_meta_stores_it_and_reuses_the_stored_list_while_fresh()
    {
        var requests = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, _) =>
        {
            lock (requests) requests.Add(request.Url!.PathAndQuery);
            // Every meta route answers the same two items at version v1, so the lookup can be
            // checked for any resource.
            return request.Url!.AbsolutePath.StartsWith("/meta/")
                ? (200, """{"items":[{"id":1,"name":"Install"},{"id":2,"name":"Service call"}],"deletedIds":[],"version":"v1"}""")
                : (404, string.Empty);
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        var folder = Path.Combine(Path.GetTempPath(), "galtaro-cache-" + Guid.NewGuid().ToString("N"));
        var lookup = new CacheLookup();
        var cache = new CacheService(new CacheStorageService(folder), client, lookup, new CapabilityService(), NullLogger<CacheService>.Instance);

        await cache.SeedAsync(fetchFresh: true);

        Assert.Contains("/meta/OrderTypeDto", requests);
        Assert.Contains("/meta/TaxCodeDto", requests);
        Assert.DoesNotContain(requests, r => r.StartsWith("/meta/BreedDto")); // pet lists need the PetContainment capability
        // TryGetName resolves id 2 in the OrderTypeDto list to its name from the answer.
        Assert.True(lookup.TryGetName("OrderTypeDto", 2, out var name));
        Assert.Equal("Service call", name);

        requests.Clear();
        // Even with fetchFresh set, the second seed sends nothing while the stored lists are
        // fresh.
        await cache.SeedAsync(fetchFresh: true);
        Assert.Empty(requests);
        Directory.Delete(folder, recursive: true);
    }

    [Fact]
    public async Task A_lookup_edit_pushed_on_the_hub_refetches_that_list_although_the_stored_copy_is_fresh()
    {
        // The test flips this from v1 to v2 to make the server answer the longer list.
        var version = "v1";
        var requests = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, _) =>
        {
            lock (requests) requests.Add(request.Url!.PathAndQuery);
            return version == "v1"
                ? (200, """{"items":[{"id":1,"name":"Cash"}],"deletedIds":[],"version":"v1"}""")
                : (200, """{"items":[{"id":1,"name":"Cash"},{"id":2,"name":"Money Order"}],"deletedIds":[],"version":"v2"}""");
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        var folder = Path.Combine(Path.GetTempPath(), "galtaro-cache-" + Guid.NewGuid().ToString("N"));
        var cache = new CacheService(new CacheStorageService(folder), client, new CacheLookup(), new CapabilityService(), NullLogger<CacheService>.Instance);
        await cache.SeedAsync(fetchFresh: true);

        version = "v2";
        requests.Clear();
        // Only the named list is refetched, and the request carries the stored version as
        // sinceVersion.
        await cache.RefreshResourceAsync("PaymentMethodDto");

        Assert.Equal(["/meta/PaymentMethodDto?sinceVersion=v1"], requests);
        // The v2 answer adds the second method to the stored list.
        Assert.Equal(["Cash", "Money Order"], (await cache.PaymentMethods)!.Select(m => m.Name));
        Directory.Delete(folder, recursive: true);
    }
}
