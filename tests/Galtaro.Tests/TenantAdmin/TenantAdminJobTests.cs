/*
 * Tests the Tenant Admin section's jobs end to end. Each test builds a Harness whose loopback
 * server answers the current-entity lookup itself and hands every other request to a per-test
 * responder. The test then runs a model or the client's TenantAdmin API against that server.
 * Responders switch on method and path and return null for anything they do not handle, which the
 * harness turns into a 404. Several responders keep state in captured locals, so a later read sees
 * what an earlier write stored.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using TenantAdmin.Presentation.TenantInfo;
using TenantAdmin.Presentation.Users;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.TenantAdmin;

// The jobs of an entity's Tenant Admin section (TenantAdmin.Presentation), through its models and the real API client against a
// loopback server: the tenant's capabilities and a capability change, the subscription quote, the sandbox,
// taking the tenant offline, its users and onboarding, and the copy to local.
public class TenantAdminJobTests
{
    /// <summary>
    /// Web defaults use camelCase names, matching the JSON shapes the responders write by hand.
    /// </summary>
    private static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);

    /// <summary>A signed-in client with a current entity (4 unless told), answered by <c>respond</c> (method, path, body).</summary>
    internal sealed class Harness : IDisposable
    {
        /// <summary>
        /// Method and path of every request, added under a lock because the server handler may run
        /// on other threads.
        /// </summary>
        public readonly List<string> Calls = new();
        private readonly GaltaroClientTests.LoopbackServer _server;
        public GaltaroClient Client = null!;
        public CurrentEntityService Entity = null!;

        public Harness(Func<string, string, string, (int, string)?> respond)
        {
            _server = new GaltaroClientTests.LoopbackServer((request, body) =>
            {
                var path = request.Url!.AbsolutePath;
                lock (Calls) Calls.Add(request.HttpMethod + " " + path);
                // Any /entity/current/ request is answered with the id cut from the path after
                // that 16-character prefix. That lets SetCurrentEntityAsync succeed for whatever
                // entity id StartAsync is given.
                if (path.StartsWith("/entity/current/")) return (200, $$"""{"id":{{path[16..]}},"fileAs":"Harbor View Apartments"}""");
                return respond(request.HttpMethod, path, body) ?? (404, string.Empty);
            });
        }

        /// <summary>
        /// Must be awaited before Client or Entity is used; both are null until it runs. It signs
        /// in with fixed tokens, then sets the current entity (4 by default) through the server.
        /// </summary>
        public async Task<Harness> StartAsync(int entityId = 4)
        {
            Client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(_server.BaseUrl)));
            await Client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
            Entity = new CurrentEntityService(Client);
            await Entity.SetCurrentEntityAsync(entityId);
            return this;
        }

        public TenantInfoModel Model() => new(Client, Entity, NullLogger<TenantInfoModel>.Instance);

        public void Dispose() => _server.Dispose();
    }

    [Fact]
    public async Task The_section_shows_the_tenants_capabilities_and_a_changed_payload_is_saved_and_read_back()
    {
        string? smsPayload = null;
        // Info is rebuilt on each request from smsPayload, so once the PUT stores a payload, the
        // next read of TenantInfo returns it.
        string Info() => JsonSerializer.Serialize(new TenantInfoDto
        {
            Id = 7, Name = "Harbor View Apartments", TenantKey = "harborview",
            Capabilities = [new() { CapabilityEnum = CapabilityEnum.SMS, Payload = smsPayload }],
        }, Web);
        using var h = await new Harness((method, path, body) => (method, path) switch
        {
            ("GET", "/tenant-admin/by-entity/4/info") => (200, Info()),
            ("PUT", "/tenant-admin/by-entity/4/capabilities/SMS") => (200, Do(() => smsPayload = JsonNode.Parse(body)!["payload"]!.GetValue<string>())),
            _ => null,
        }).StartAsync();
        var model = h.Model();

        var before = await model.TenantInfo;
        Assert.Equal(CapabilityEnum.SMS, Assert.Single(before!.Capabilities).CapabilityEnum);

        await model.SetCapabilityAsync(CapabilityEnum.SMS, """{"FromNumber":"555-0199"}""");

        Assert.Equal("""{"FromNumber":"555-0199"}""", Assert.Single((await model.TenantInfo)!.Capabilities).Payload);
    }

    [Fact]
    public async Task A_quote_with_two_add_ons_is_saved_and_comes_back_priced()
    {
        // Catalog: a users plan with a setup price and one tier, an SMS add-on with a base tier
        // and a per-block tier above 500 units, and an e-signature add-on in Tier mode with a
        // setup price and a paid second tier.
        var catalog = new SubscriptionCatalogDto
        {
            Plan = new() { Key = "users", Name = "Users", DefaultQuantity = 5, SetupPrice = 250, Tiers = { new() { UpTo = 5, FlatPrice = 149 } } },
            AddOns =
            {
                new() { Key = "sms", Name = "Text messaging", Tiers = { new() { UpTo = 500, FlatPrice = 20 }, new() { FlatPrice = 20, UnitPrice = 5, UnitsAbove = 500, UnitBlock = 250 } } },
                new() { Key = "esign", Name = "E-signatures", Mode = SubscriptionPricingMode.Tier, SetupPrice = 50, Tiers = { new() { FlatPrice = 0 }, new() { FlatPrice = 30, Units = 25 } } },
            },
        };
        // The PUT reply is priced by SubscriptionSnapshot.Build from the catalog and the posted
        // picks, so the test checks the client's round trip of picks and priced lines.
        using var h = await new Harness((method, path, body) => (method, path) switch
        {
            ("GET", "/tenant-admin/subscription-catalog") => (200, JsonSerializer.Serialize(catalog, Web)),
            ("PUT", "/tenant-admin/by-entity/4/subscription") => (200, JsonSerializer.Serialize(
                SubscriptionSnapshot.Build(catalog, JsonSerializer.Deserialize<SaveTenantSubscriptionRequestDto>(body, Web)!.Picks), Web)),
            _ => null,
        }).StartAsync();
        var admin = h.Client.GaltaroTenant!.TenantAdmin;

        var prices = await admin.GetSubscriptionCatalogAsync();
        var saved = await admin.SaveSubscriptionByEntityAsync(4, new SaveTenantSubscriptionRequestDto
        {
            Picks = [new() { Key = "sms", Quantity = 1000 }, new() { Key = "esign", TierIndex = 1 }],
        });

        Assert.Equal(SubscriptionPricingMode.Tier, prices!.AddOns[1].Mode);
        Assert.Equal(["users", "sms", "esign"], saved!.Lines.Select(l => l.Key));
        // Setup 300 is 250 for the plan plus 50 for e-signatures. Monthly is 149 for the plan, 30
        // for the e-signature second tier, and 30 for 1000 SMS units: 20 flat plus 5 for each of
        // the two 250-unit blocks in the 500 units above 500.
        Assert.Equal((300m, 149m + 30m + 30m), (saved.SetupTotal, saved.MonthlyTotal));
    }

    [Fact]
    public async Task A_sandbox_is_provisioned_for_the_chosen_hours_extended_and_deleted()
    {
        var job = Guid.NewGuid();
        var bodies = new List<string>();
        // Every request body is kept so the ttlHours of the provision and extend calls can be read
        // back in order.
        using var h = await new Harness((method, path, body) =>
        {
            bodies.Add(body);
            return path switch
            {
                "/tenant-admin/by-entity/4/sandbox/provision" or "/tenant-admin/by-entity/4/sandbox/delete" => (200, $$"""{"jobId":"{{job}}"}"""),
                "/tenant-admin/by-entity/4/sandbox/extend" => (200, """{"exists":true,"status":3,"expiresAtUtc":"2030-01-02T00:00:00Z"}"""),
                _ => null,
            };
        }).StartAsync();
        var model = h.Model();

        // Provision and delete both answer the same job id, while extend answers the sandbox state
        // with its new expiry.
        Assert.Equal(job, await model.RequestSandboxProvisionAsync(24));
        Assert.Equal(new DateTime(2030, 1, 2), (await model.RequestSandboxExtendAsync(8))!.ExpiresAtUtc);
        Assert.Equal(job, await model.RequestSandboxDeleteAsync());
        Assert.Equal([24, 8], bodies.Take(2).Select(b => JsonNode.Parse(b)!["ttlHours"]!.GetValue<int>()));
    }

    [Fact]
    public async Task Taking_the_tenant_offline_sends_the_confirmation_and_reloads_the_tenant()
    {
        // offline flips when take-offline is called, so the info route reports the tenant as
        // inactive on the next read.
        bool offline = false;
        JsonNode? sent = null;
        using var h = await new Harness((method, path, body) => path switch
        {
            "/tenant-admin/by-entity/4/info" => (200, $$"""{"id":7,"name":"Harbor View Apartments","isInactive":{{(offline ? "true" : "false")}}}"""),
            "/tenant-admin/by-entity/4/take-offline" => (200, Do(() => { sent = JsonNode.Parse(body); offline = true; }, """{"success":true,"linkStateChanged":true}""")),
            _ => null,
        }).StartAsync();
        var model = h.Model();
        Assert.False((await model.TenantInfo)!.IsInactive);

        // The tenant name and password are sent as typed; the assertion after this checks that
        // both reach the request body.
        var result = await model.TakeOfflineAsync("Harbor View Apartments", "Admin-2468");

        Assert.True(result.Success);
        Assert.Equal(("Harbor View Apartments", "Admin-2468"), (sent!["confirmedTenantName"]!.GetValue<string>(), sent["password"]!.GetValue<string>()));
        Assert.True((await model.TenantInfo)!.IsInactive);
    }

    [Fact]
    public async Task The_tenants_users_are_listed_and_a_global_user_is_onboarded()
    {
        JsonNode? onboard = null;
        using var h = await new Harness((method, path, body) => path switch
        {
            "/tenant-admin/by-entity/4/users-full" => (200, """[{"id":1,"email":"morgan@harborview.example","isActive":true,"roleNames":["Admin"]}]"""),
            "/tenant-admin/by-entity/4/users/onboard" => (200, Do(() => onboard = JsonNode.Parse(body),
                """{"items":[{"globalUserId":103,"success":true,"tenantUserCreated":true,"tenantUserId":2}]}""")),
            _ => null,
        }).StartAsync();
        var users = new TenantAdminUsersModel(h.Client, h.Entity, NullLogger<TenantAdminUsersModel>.Instance);

        Assert.Equal("morgan@harborview.example", Assert.Single((await users.Users)!).Email);
        // Onboarding goes through TenantInfoModel rather than the users model, and the posted body
        // lists the global user ids.
        var result = await h.Model().OnboardAsync([103]);

        Assert.Equal(103, onboard!["globalUserIds"]![0]!.GetValue<int>());
        Assert.True(Assert.Single(result.Items).TenantUserCreated);
    }

    [Fact]
    public async Task Copy_to_local_backs_the_tenant_up_and_reports_the_backup()
    {
        // Only the backup route is answered. The service is expected to end in Completed, with the
        // database name in its message and the tenant key as its tenant name.
        using var h = await new Harness((method, path, body) => path == "/tenant-admin/by-entity/4/backup-to-blob"
            ? (200, """{"tenantKey":"harborview","databaseName":"Galtaro_HarborView","blobSizeBytes":4653056}""")
            : null).StartAsync();
        var copy = new CopyToLocalService(h.Client, NullLogger<CopyToLocalService>.Instance);

        await copy.StartAsync(4);

        Assert.Equal(CopyToLocalPhase.Completed, copy.Phase);
        Assert.Contains("Galtaro_HarborView", copy.Message);
        Assert.Equal("harborview", copy.TenantName);
    }

    /// <summary>
    /// Runs a side effect inside a switch arm and returns the reply, which is {} unless one is
    /// given.
    /// </summary>
    private static string Do(Action a, string reply = "{}")
    {
        a();
        return reply;
    }
}
