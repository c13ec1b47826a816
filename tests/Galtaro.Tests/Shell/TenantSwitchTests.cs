/*
 * A loopback server stands in for the API, and two DispatchProxy recorders stand in for the hub
 * and authentication services that TenantSwitchService resolves from the service provider. The
 * gate recorder refuses beta's token, so the switch fails after the hub has stopped, and the test
 * then checks that tenant, token and hub are rolled back.
 */
using System.Reflection;
using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Session;
using Galtaro.Shell.Services.Tenancy;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;

namespace Galtaro.Tests.Shell;

// The fast tenant switch: TenantSwitchService.SwitchToAsync re-seats the shared client on a
// linked tenant, and a switch that fails part-way leaves the operator on the previous tenant.
public class TenantSwitchTests
{
    // Records the hub and gate calls; the gates refuse the token named in Refuse.
    public class Recorder : DispatchProxy
    {
        /// <summary>
        /// Appended under a lock in Invoke; the test reads it only after Reconnected completes.
        /// </summary>
        public List<string> Calls = new();
        /// <summary>
        /// Continuations run asynchronously so the awaiting test does not resume inline inside the
        /// proxied EnsureConnectedAsync call.
        /// </summary>
        public TaskCompletionSource Reconnected = new(TaskCreationOptions.RunContinuationsAsynchronously);
        public string? Refuse;

        protected override object? Invoke(MethodInfo? method, object?[]? args)
        {
            lock (Calls) Calls.Add(method!.Name);
            // With Refuse set to "token-beta", HydrateSessionGates("token-beta") throws, while the
            // same call with "token-alpha" passes.
            if (method.Name == "HydrateSessionGates" && Equals(args![0], Refuse)) throw new FormatException("bad token");
            if (method.Name == "EnsureConnectedAsync") Reconnected.TrySetResult();
            // Task-returning methods get a completed task and every other method gets null.
            return method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }

    private sealed class Scoped : ISessionScoped
    {
        public int Resets;
        public ValueTask ResetSessionAsync(CancellationToken ct = default) { Resets++; return ValueTask.CompletedTask; }
    }

    [Fact]
    public async Task A_switch_failing_after_the_hub_stopped_puts_the_client_and_hub_back_on_the_previous_tenant()
    {
        // Paths ending in /tenants list alpha as current and beta as linked; any other request
        // echoes the posted tenantKey with the token "token-" plus that key, so "beta" yields
        // "token-beta".
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => request.Url!.AbsolutePath.EndsWith("/tenants")
            ? (200, """[{"tenantKey":"alpha","tenantName":"Alpha","isCurrent":true},{"tenantKey":"beta","tenantName":"Beta"}]""")
            : (200, JsonSerializer.Serialize(new { tenantKey = JsonDocument.Parse(body).RootElement.GetProperty("tenantKey").GetString(),
                tokens = new { authToken = "token-" + JsonDocument.Parse(body).RootElement.GetProperty("tenantKey").GetString() } })));
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("login-token", "refresh", "alpha", "admin@demo.test");
        var hub = DispatchProxy.Create<IHubService, Recorder>();
        var gates = DispatchProxy.Create<IGaltaroAuthenticationService, Recorder>();
        ((Recorder)(object)gates).Refuse = "token-beta";
        var services = new ServiceCollection().AddSingleton(hub).AddSingleton(gates).BuildServiceProvider();
        var scoped = new Scoped();
        var switcher = new TenantSwitchService(NullLogger<TenantSwitchService>.Instance, client, [scoped], services);
        await switcher.LoadLinkedTenantsAsync();

        Assert.False(await switcher.SwitchToAsync("beta"));

        Assert.Equal("alpha", switcher.ActiveTenant.TenantKey);
        // The test expects exactly one reset of the session-scoped service across the failed
        // switch.
        Assert.Equal(1, scoped.Resets);
        Assert.Equal("token-alpha", client.AuthToken); // not left on token-beta
        var recorder = (Recorder)(object)hub;
        await recorder.Reconnected.Task.WaitAsync(TimeSpan.FromSeconds(5)); // the stopped hub is reconnected
        Assert.Equal(["StopAsync", "EnsureConnectedAsync"], recorder.Calls);
    }
}
