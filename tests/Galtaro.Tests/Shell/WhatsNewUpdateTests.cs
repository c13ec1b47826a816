/*
 * Runs WhatsNewService against a loopback HTTP server that answers a fixed release index, and
 * drives UpdateCoordinator through a scripted IUpdateService that returns canned check results.
 * The coordinator tests start its background check and wait for the Checked event. They then poll
 * until the download has moved it to the Ready phase, and only after that change the impact,
 * dismiss, or check again.
 */
using System.Collections.Concurrent;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.WhatsNew;
using Galtaro.Shell.Services;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Shell;

/// <summary>What's New against a loopback server, and the update coordinator's banner rules over a scripted update service.</summary>
public class WhatsNewUpdateTests
{
    /// <summary>
    /// Three releases: one not pending and two pending. The newest pending release has two items
    /// that require an update and one that does not, which is where the expected pending count of 2
    /// comes from.
    /// </summary>
    private const string Index = """
        {"unseenCount":3,"pendingImpact":1,"releases":[
          {"channel":3,"buildNumber":"40","releasedAt":"2026-11-01T09:00:00Z","isPending":false,"items":[{"id":1,"title":"Old","requiresUpdate":true}]},
          {"channel":3,"buildNumber":"41","releasedAt":"2026-12-01T09:00:00Z","isPending":true,"items":[{"id":2,"title":"A","requiresUpdate":true}]},
          {"channel":3,"buildNumber":"42","releasedAt":"2026-12-10T09:00:00Z","isPending":true,"items":[
            {"id":3,"title":"B","requiresUpdate":true},{"id":4,"title":"C","requiresUpdate":true},{"id":5,"title":"D","requiresUpdate":false}]}]}
        """;

    [Fact]
    public async Task Release_notes_load_count_the_newest_pending_release_and_marking_seen_clears_the_badge()
    {
        var calls = new ConcurrentQueue<string>();
        // Each request is logged as method plus path and query so the test can check the query
        // string WhatsNewService sends. The trailing slash is trimmed before routing.
        using var server = new LoopbackServer((r, _) =>
        {
            calls.Enqueue($"{r.HttpMethod} {r.Url!.PathAndQuery}");
            return (r.HttpMethod, r.Url.AbsolutePath.TrimEnd('/')) switch
            {
                ("GET", "/whats-new") => (200, Index),
                ("POST", "/whats-new/seen") => (200, ""),
                _ => (404, ""),
            };
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
        var whatsNew = new WhatsNewService(client, NullLogger<WhatsNewService>.Instance);
        var changes = 0;
        // Counts Changed events. Loading and marking seen each raise one, hence the expected two.
        whatsNew.Changed += (_, _) => changes++;

        var index = await whatsNew.LoadAsync();
        Assert.Equal(3, index.Releases.Count);
        Assert.Equal(3, whatsNew.UnseenCount);
        Assert.Equal(2, whatsNew.PendingItemCount);

        // Marking seen clears the unseen badge but leaves the pending item count as it was.
        await whatsNew.MarkSeenAsync();
        Assert.Equal(0, whatsNew.UnseenCount);
        Assert.Equal(2, whatsNew.PendingItemCount);
        Assert.Equal(2, changes);
        Assert.Contains(calls, c => c.StartsWith("GET /whats-new") && c.Contains("channel=3") && c.Contains("commitDateUtc="));
        Assert.Contains("POST /whats-new/seen", calls);
    }

    /// <summary>
    /// Update service stub: every check runs the supplied function, downloads are only counted, and
    /// apply does nothing.
    /// </summary>
    private sealed class ScriptedUpdates(Func<UpdateCheckResult> check) : IUpdateService
    {
        public int Downloads;
        public Task<UpdateCheckResult> CheckForUpdateAsync() => Task.FromResult(check());
        public Task DownloadUpdateAsync(IProgress<int>? progress = null, CancellationToken ct = default) { Downloads++; return Task.CompletedTask; }
        public Task ApplyUpdateAsync() => Task.CompletedTask;
    }

    /// <summary>
    /// A result reporting an available update from 1.0 to the given version, with the remaining
    /// fields null or false.
    /// </summary>
    private static UpdateCheckResult Available(string version) => new(true, UpdateCheckReason.UpdateAvailable, null, "1.0", version, null, false);

    /// <summary>
    /// Starts the coordinator and waits up to ten seconds for its first Checked event, which must
    /// report an update. It then polls every 50 ms, at most 100 times, for the Ready phase so
    /// callers see a finished download.
    /// </summary>
    private static async Task<UpdateCoordinator> FoundAsync(IUpdateService updates)
    {
        var whatsNew = new WhatsNewService(null!, NullLogger<WhatsNewService>.Instance);
        var coordinator = new UpdateCoordinator(updates, whatsNew, NullLogger<UpdateCoordinator>.Instance);
        var checkedOnce = new TaskCompletionSource<bool>();
        coordinator.Checked += (_, available) => checkedOnce.TrySetResult(available);
        coordinator.Start();
        Assert.True(await checkedOnce.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        for (var i = 0; i < 100 && coordinator.Phase != UpdatePhase.Ready; i++) await Task.Delay(50);
        return coordinator;
    }

    [Fact]
    public async Task A_found_update_downloads_and_a_minor_one_shows_the_small_indicator_instead_of_the_banner()
    {
        var updates = new ScriptedUpdates(() => Available("2.0"));
        var coordinator = await FoundAsync(updates);

        Assert.Equal(UpdatePhase.Ready, coordinator.Phase);
        Assert.Equal(1, updates.Downloads);
        Assert.True(coordinator.IsBarOpen);

        // Minor impact swaps the banner for the small ready indicator.
        coordinator.SetImpact(WhatsNewImpactEnum.Minor);
        Assert.False(coordinator.IsBarOpen);
        Assert.Equal(MinorUpdateIndicator.Ready, coordinator.MinorIndicator);

        // An explicit check reveals the banner for the version it found, and the indicator steps aside.
        await coordinator.CheckNowAsync();
        Assert.True(coordinator.IsBarOpen);
        Assert.Equal(MinorUpdateIndicator.None, coordinator.MinorIndicator);
    }

    [Fact]
    public async Task A_major_update_cannot_be_dismissed_but_a_standard_one_can()
    {
        var coordinator = await FoundAsync(new ScriptedUpdates(() => Available("3.0")));

        // Dismiss is ignored for a major update and honoured once the impact is standard.
        coordinator.SetImpact(WhatsNewImpactEnum.Major);
        coordinator.Dismiss();
        Assert.True(coordinator.IsBarOpen);

        coordinator.SetImpact(WhatsNewImpactEnum.Standard);
        coordinator.Dismiss();
        Assert.False(coordinator.IsBarOpen);
    }

    [Fact]
    public async Task A_failing_check_reports_no_update_and_opens_no_banner()
    {
        // A check that throws is expected to come back as a Failed result rather than as an
        // exception, leaving the phase Idle.
        var coordinator = new UpdateCoordinator(new ScriptedUpdates(() => throw new HttpRequestException("feed down")),
            new WhatsNewService(null!, NullLogger<WhatsNewService>.Instance), NullLogger<UpdateCoordinator>.Instance);

        var result = await coordinator.CheckNowAsync();

        Assert.False(result!.IsAvailable);
        Assert.Equal(UpdateCheckReason.Failed, result.Reason);
        Assert.False(coordinator.IsBarOpen);
        Assert.Equal(UpdatePhase.Idle, coordinator.Phase);
    }
}
