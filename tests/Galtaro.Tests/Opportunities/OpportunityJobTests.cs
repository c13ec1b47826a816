/*
 * Tests the opportunity and action-queue client paths end to end. Each test starts a
 * LoopbackServer whose lambda maps a request to a status and a JSON body, builds an initialized
 * GaltaroClient against it, and then asserts on two things: what the client returns and what the
 * server recorded. The first test keeps the opportunity's stage in a captured local that the move
 * handler overwrites, so a later list shows the move. The second pairs an ActionQueueStore with a
 * DispatchProxy-built IHubService, so the test can fire ActionQueueChanged by hand and watch the
 * store refetch and raise ItemsArrived.
 */
using System.Reflection;
using System.Text.Json.Nodes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services.ActionQueues;
using Galtaro.Shell.Services.Hub;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;

namespace Galtaro.Tests.Opportunities;

// The opportunities jobs (the board and the entity's card open the editor, which moves a deal) and the
// action-queue store the hub's ActionQueueChanged refreshes, through the real API client against a
// loopback server that answers as the server does.
public class OpportunityJobTests
{
    private static async Task<GaltaroClient> ClientAsync(GaltaroClientTests.LoopbackServer server)
    {
        // Points the RestClient at the loopback base URL, then awaits InitializeAsync with
        // placeholder credentials before the client is handed out.
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        return client;
    }

    [Fact]
    public async Task The_entitys_opportunity_is_listed_then_moved_and_comes_back_in_its_new_stage()
    {
        // Current stage of the single opportunity. Opportunity() reads it on every request and
        // Move overwrites it, which is how the second QueryAsync sees 903 instead of 902.
        var stage = 902;
        var sent = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            // Each entry joins method, path with query, and body, so the closing asserts can check
            // the query string and the posted JSON with plain string matching.
            lock (sent) sent.Add(request.HttpMethod + " " + request.Url!.PathAndQuery + " " + body);
            // Routes on AbsolutePath, so the query on GET /opportunities does not affect matching.
            // Anything unmatched gets a 404 with an empty body.
            return (request.HttpMethod, request.Url!.AbsolutePath) switch
            {
                ("GET", "/opportunities") => (200, new JsonArray(Opportunity()).ToJsonString()),
                ("GET", "/opportunities/911/move-options") => (200, """[{"toStageId":903,"stageName":"Proposal","pipelineName":"Deals"}]"""),
                ("POST", "/opportunities/911/move") => Move(JsonNode.Parse(body)!.AsObject()),
                _ => (404, string.Empty),
            };
        });
        // Rebuilt on each call so the stage name follows the stage: 902 gives Qualified, anything
        // else gives Proposal.
        JsonObject Opportunity() => new()
        {
            ["id"] = 911, ["name"] = "Yard containment install", ["entityId"] = 3, ["pipelineId"] = 900,
            ["pipelineStageId"] = stage, ["stageName"] = stage == 902 ? "Qualified" : "Proposal", ["value"] = 2400,
            ["expectedCloseDate"] = "2027-01-15", ["stageEnteredTime"] = "2026-12-10T16:57:00Z",
        };
        (int, string) Move(JsonObject request)
        {
            // Takes the target stage from the posted body, so the reply and every later list carry
            // 903.
            stage = (int)request["toStageId"]!;
            return (200, Opportunity().ToJsonString());
        }
        var client = await ClientAsync(server);

        var listed = Assert.Single(await client.GaltaroTenant!.Opportunities.QueryAsync(entityId: 3));
        var option = Assert.Single(await client.GaltaroTenant.Opportunities.GetMoveOptionsAsync(listed.Id));
        var moved = await client.GaltaroTenant.Opportunities.MoveAsync(listed.Id, new OpportunityMoveRequestDto { ToStageId = option.ToStageId, Note = "Sent the quote" });

        // The server sends the close date as a date-only string, and the client is expected to
        // give it back as a DateOnly.
        Assert.Equal(new DateOnly(2027, 1, 15), listed.ExpectedCloseDate);
        Assert.Equal("Proposal", moved!.StageName);
        Assert.Equal(903, Assert.Single(await client.GaltaroTenant.Opportunities.QueryAsync(entityId: 3)).PipelineStageId);
        Assert.Contains(sent, s => s.StartsWith("GET /opportunities?") && s.Contains("entityId=3"));
        Assert.Contains(sent, s => s.StartsWith("POST /opportunities/911/move") && s.Contains("\"toStageId\":903") && s.Contains("Sent the quote"));
    }

    [Fact]
    public async Task A_hub_ActionQueueChanged_refreshes_the_store_which_toasts_only_grown_queues_and_leaves_errored_ones_out_of_the_total()
    {
        // Item counts reported for queues 1 and 2. Changing them later makes the next fetch see
        // growth. Queue 3 always reports an error.
        var counts = new[] { 2, 5 };
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => request.Url!.AbsolutePath switch
        {
            "/actionqueues/mine" => (200, new JsonArray(
                new JsonObject { ["id"] = 1, ["name"] = "Call backs", ["notifyToast"] = true, ["itemCount"] = counts[0] },
                new JsonObject { ["id"] = 2, ["name"] = "Quiet", ["notifyToast"] = false, ["itemCount"] = counts[1] },
                new JsonObject { ["id"] = 3, ["name"] = "Broken", ["notifyToast"] = true, ["itemCount"] = 9, ["error"] = "Query failed" }).ToJsonString()),
            _ => (404, string.Empty),
        });
        var client = await ClientAsync(server);
        var hub = HubEvents.Create();
        using var store = new ActionQueueStore(client, NullLogger<ActionQueueStore>.Instance, hub);
        await store.RefreshAsync();
        // 2 + 5 = 7: the errored queue's 9 items are not counted.
        Assert.Equal(7, store.TotalCount);

        // TrySetResult keeps the first arrival and ignores any later ones.
        var arrived = new TaskCompletionSource<ActionQueueArrivalEventArgs>();
        store.ItemsArrived += (_, e) => arrived.TrySetResult(e);
        // Queue 1 grows by 2 and has notifyToast true. Queue 2 grows by 3 but has notifyToast
        // false, so the awaited arrival is expected for queue 1 with 2 new items.
        counts[0] = 4;
        counts[1] = 8;
        // Nothing calls RefreshAsync again, so the store has to refetch in response to this event
        // alone.
        HubEvents.Raise(hub, new ActionQueueChangedPayload(1, 77, default, 1));

        // The bounded wait makes a store that never raises ItemsArrived fail the test instead of
        // hanging it.
        var toast = await arrived.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(1, toast.Queue.Id);
        Assert.Equal(2, toast.NewItems);
        // 4 + 8 = 12 after the refetch, with the errored queue still left out.
        Assert.Equal(12, store.TotalCount);
    }

    /// <summary>An IHubService whose ActionQueueChanged handlers the test raises; its other members do nothing.</summary>
    public class HubEvents : DispatchProxy
    {
        /// <summary>
        /// Handlers the store subscribes through the proxied event accessors.
        /// </summary>
        private EventHandler<ActionQueueChangedPayload>? _actionQueueChanged;

        /// <summary>
        /// DispatchProxy.Create returns an object implementing IHubService whose every call lands
        /// in Invoke. That object is a HubEvents, so Raise can cast it back.
        /// </summary>
        public static IHubService Create() => DispatchProxy.Create<IHubService, HubEvents>();

        /// <summary>
        /// Passes the proxy as sender. Does nothing when no handler is subscribed.
        /// </summary>
        public static void Raise(IHubService hub, ActionQueueChangedPayload payload) =>
            ((HubEvents)hub)._actionQueueChanged?.Invoke(hub, payload);

        /// <summary>
        /// Only the ActionQueueChanged add and remove accessors change state. Members returning a
        /// plain Task get a completed task so awaiting them does not hit a null. Every other member
        /// returns null.
        /// </summary>
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
        {
            if (targetMethod?.Name == "add_ActionQueueChanged") _actionQueueChanged += (EventHandler<ActionQueueChangedPayload>)args![0]!;
            if (targetMethod?.Name == "remove_ActionQueueChanged") _actionQueueChanged -= (EventHandler<ActionQueueChangedPayload>)args![0]!;
            return targetMethod?.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }
}
