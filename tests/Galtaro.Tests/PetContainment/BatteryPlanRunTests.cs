/*
 * Runs the Fulfillment step of Process Battery Plan against a loopback server. A GaltaroClient and
 * a CacheService in a fresh temp folder are seeded from the /meta endpoints, whose CompanyDto
 * answer supplies the companies. BatteryPlanProcessModel exposes ProcessDate and
 * SelectedCompanyIds, and FulfillmentModel is built on those feeds, loads its summary once
 * visible, and posts on PostAsync. The first test checks that both the summary query and the post
 * body carry the date and the company ids. The second holds the summary request open on the
 * server, hides the step mid-load, and checks that IsBusy clears.
 */
using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.CustomControl;
using Microsoft.Extensions.Logging.Abstractions;
using PetContainment.Presentation.BatteryPlanProcess;
using RestSharp;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.PetContainment;

// Process Battery Plan: the run's company selection (BatteryPlanProcessModel) feeds the Fulfillment step, which lists
// the shipments due for the process month and posts them.
public class BatteryPlanRunTests
{
    [Fact]
    public async Task Fulfillment_lists_the_due_shipments_of_the_selected_companies_and_posts_them()
    {
        // Path plus query of every request, so the summary call's query string can be checked.
        var requests = new List<string>();
        string? posted = null;
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            var path = request.Url!.AbsolutePath;
            lock (requests) requests.Add(request.Url.PathAndQuery);
            // The cached companies come from this reply. The expected companyIds=1,2 shows the run
            // starts with both selected.
            if (path == "/meta/CompanyDto")
                return (200, """{"items":[{"id":1,"name":"North"},{"id":2,"name":"South"}],"deletedIds":[],"version":"v1"}""");
            if (path.EndsWith("/process/fulfillment-summary"))
                return (200, """[{"sku":"RB-9V","deliveryMethod":"Ship","sendMethod":"Mail","quantity":2}]""");
            if (path.EndsWith("/process/post-fulfillment"))
            {
                posted = body;
                return (200, """{"ordersCreated":1,"shipmentsPosted":2}""");
            }
            // Every other reference type seeds as an empty list; non-meta paths get a 404.
            return path.StartsWith("/meta/") ? (200, """{"items":[],"deletedIds":[],"version":"v1"}""") : (404, string.Empty);
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        // A unique folder per run, so cache files from other runs are never read. It is removed at
        // the end of a passing run.
        var folder = Path.Combine(Path.GetTempPath(), "galtaro-cache-" + Guid.NewGuid().ToString("N"));
        var cache = new CacheService(new CacheStorageService(folder), client, new CacheLookup(), new CapabilityService(), NullLogger<CacheService>.Instance);
        // Seeds the reference data, companies included, before any model reads the cache.
        await cache.SeedReferencesAsync(fetchFresh: true, default);

        var run = new BatteryPlanProcessModel(client, new ControlRegistry(), cache);
        // The step takes the run's own date state and company feed rather than copies of them.
        var step = new FulfillmentModel(run.ProcessDate, run.SelectedCompanyIds, client, cache, NullLogger<FulfillmentModel>.Instance);
        // The date is set before the step is shown, so the summary request already carries it.
        await run.ProcessDate.SetAsync(new DateTimeOffset(2026, 12, 1, 0, 0, 0, TimeSpan.Zero));
        await step.IsVisible.SetAsync(true);

        var summary = await step.Summary;
        Assert.Equal(2, summary!.Single().Quantity);
        // The date goes out as yyyy-MM-dd and the company ids as a comma-joined list.
        Assert.Contains(requests, r => r.Contains("fulfillment-summary?processDate=2026-12-01&companyIds=1,2"));

        await step.PostAsync();
        using var sent = JsonDocument.Parse(posted!);
        Assert.Equal("2026-12-01", sent.RootElement.GetProperty("processDate").GetString());
        Assert.Equal([1, 2], sent.RootElement.GetProperty("companyIds").EnumerateArray().Select(e => e.GetInt32()));
        // The status text uses the posted and created counts from the post's reply.
        Assert.Equal("Posted 2 shipment(s) across 1 order(s).", await step.StatusMessage);
        Directory.Delete(folder, recursive: true);
    }

    [Fact]
    public async Task Fulfillment_is_no_longer_busy_after_it_is_hidden_while_its_summary_loads()
    {
        // summaryAsked tells the test the request has reached the server. summaryAnswer holds the
        // server's reply until the test releases it, waiting at most 10 seconds.
        using var summaryAsked = new ManualResetEventSlim();
        using var summaryAnswer = new ManualResetEventSlim();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            var path = request.Url!.AbsolutePath;
            if (path == "/meta/CompanyDto")
                return (200, """{"items":[{"id":1,"name":"North"}],"deletedIds":[],"version":"v1"}""");
            if (path.EndsWith("/process/fulfillment-summary"))
            {
                summaryAsked.Set();
                summaryAnswer.Wait(TimeSpan.FromSeconds(10));
                return (200, """[{"sku":"RB-9V","deliveryMethod":"Ship","sendMethod":"Mail","quantity":2}]""");
            }
            return path.StartsWith("/meta/") ? (200, """{"items":[],"deletedIds":[],"version":"v1"}""") : (404, string.Empty);
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        var folder = Path.Combine(Path.GetTempPath(), "galtaro-cache-" + Guid.NewGuid().ToString("N"));
        var cache = new CacheService(new CacheStorageService(folder), client, new CacheLookup(), new CapabilityService(), NullLogger<CacheService>.Instance);
        await cache.SeedReferencesAsync(fetchFresh: true, default);

        var run = new BatteryPlanProcessModel(client, new ControlRegistry(), cache);
        var step = new FulfillmentModel(run.ProcessDate, run.SelectedCompanyIds, client, cache, NullLogger<FulfillmentModel>.Instance);
        // A no-op subscription keeps Summary observed while the test waits on the server-side
        // signals instead of awaiting the feed.
        step.Summary.ForEach((_, _) => ValueTask.CompletedTask);
        await step.IsVisible.SetAsync(true);
        Assert.True(summaryAsked.Wait(TimeSpan.FromSeconds(10)));
        // The step reports busy while the summary request is held open.
        Assert.True(await step.IsBusy);

        // The step is hidden while its summary is still loading; the load then finishes.
        await step.IsVisible.SetAsync(false);
        // Released only after hiding, so the load completes for a step that is no longer visible.
        summaryAnswer.Set();

        // Polls up to 50 times at 100 ms, about five seconds, because the busy flag may clear
        // after the reply rather than at once.
        for (var i = 0; i < 50 && await step.IsBusy; i++)
            await Task.Delay(100);
        Assert.False(await step.IsBusy);
        Directory.Delete(folder, recursive: true);
    }
}
