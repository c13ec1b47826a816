/*
 * Each test builds a Records store, passes its Respond method to a LoopbackServer as the request
 * handler, and then calls ClientAsync, which also installs the client in ServiceLocator.
 * ClientAsync therefore has to run before any descriptor is made. Records and ClientAsync are
 * shared with the other Maintenance test classes. Checks read back either through the same model
 * or directly from Records.Lists and Records.Calls, to see what was actually sent. Two tests wrap
 * Respond so the request is still kept but the reply is replaced.
 */
using System.Text.Json.Nodes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Settings.Requests;
using Galtaro.Shell.Presentation.Maintenance.Lookups;
using Galtaro.Shell.Presentation.Maintenance.Security.Roles;
using Galtaro.Shell.Presentation.Maintenance.Security.Users;
using Galtaro.Shell.Presentation.Maintenance.Settings;
using Galtaro.Shell.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;

namespace Galtaro.Tests.Maintenance;

// The Maintenance jobs through the screens' own models and descriptors against a loopback server that
// keeps what it is sent: a lookup list edited through its descriptor, a role added / given permissions /
// deleted, a user's e-mail and roles saved, a user invited, a system setting saved and read back.
[Collection("ServiceLocator")] // the descriptors read the client from ServiceLocator when they are made
public class MaintenanceJobTests
{
    /// <summary>A loopback server keeping one list of JSON objects per collection path (GET lists, POST adds or replaces, DELETE …/{id} removes).</summary>
    internal sealed class Records
    {
        /// <summary>
        /// Stored objects keyed by request path with its slashes trimmed. Every stored object
        /// carries an integer "id", which the lookups below cast without a null check, so seeded
        /// objects need one too.
        /// </summary>
        public readonly Dictionary<string, List<JsonObject>> Lists = new();
        /// <summary>
        /// One "METHOD path" entry per request in arrival order, so tests can assert on text such
        /// as "DELETE lookup-admin/event-statuses/101".
        /// </summary>
        public readonly List<string> Calls = new();
        /// <summary>
        /// The last id handed out: the first object saved without an id gets 101, the next gets
        /// 102.
        /// </summary>
        private int _next = 100;

        public (int, string) Respond(System.Net.HttpListenerRequest request, string body)
        {
            lock (this)
            {
                var path = request.Url!.AbsolutePath.Trim('/');
                Calls.Add($"{request.HttpMethod} {path}");
                // Parent is the path up to its last slash, and the last segment is tried as an id.
                // "roles/101" gives parent "roles" and id 101, while "roles/101/permissions" is
                // not by id. A path with no slash gets an empty parent.
                var parent = path[..Math.Max(0, path.LastIndexOf('/'))];
                bool byId = int.TryParse(path[(path.LastIndexOf('/') + 1)..], out var id);
                switch (request.HttpMethod)
                {
                    // A by-id GET is answered only when the parent list exists. Otherwise it falls
                    // through to the listing case and returns an empty array, not a 404.
                    case "GET" when byId && Lists.TryGetValue(parent, out var items):
                        return items.FirstOrDefault(i => (int)i["id"]! == id) is { } found ? (200, found.ToJsonString()) : (404, "");
                    case "GET":
                        // Each item is cloned because a JsonNode can have only one parent, so
                        // adding the stored objects themselves to a new array would fail on the
                        // second GET.
                        return (200, new JsonArray(List(path).Select(i => (JsonNode)i.DeepClone()).ToArray()).ToJsonString());
                    case "DELETE":
                        List(parent).RemoveAll(i => (int)i["id"]! == id);
                        return (204, "");
                    default:
                        var doc = JsonNode.Parse(body)!.AsObject();
                        // A write to …/{id} joins the parent list, taking the id from the path,
                        // only if that list already exists. Otherwise the whole path becomes its
                        // own list, which is where "roles/101/permissions" and "users/7/roles"
                        // keep their bodies.
                        var key = byId && Lists.ContainsKey(parent) ? parent : path;
                        if (byId && key == parent) doc["id"] = id;
                        // A missing or zero id marks a new object and takes the next number; any
                        // other id, including a negative one, is kept.
                        if ((int?)doc["id"] is null or 0) doc["id"] = ++_next;
                        // Saving an existing id replaces the old object and moves it to the end,
                        // so no list ever holds two objects with the same id.
                        List(key).RemoveAll(i => (int)i["id"]! == (int)doc["id"]!);
                        List(key).Add(doc);
                        return (200, doc.ToJsonString());
                }
            }
        }

        /// <summary>
        /// Creates and stores an empty list on first use, so even a GET or DELETE makes its path a
        /// parent for later by-id writes.
        /// </summary>
        public List<JsonObject> List(string path) => Lists.TryGetValue(path, out var l) ? l : Lists[path] = new();
    }

    /// <summary>
    /// Replaces whatever client an earlier test put in ServiceLocator, and returns the client for
    /// tests that call its APIs directly.
    /// </summary>
    internal static async Task<IGaltaroClient> ClientAsync(GaltaroClientTests.LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        ServiceLocator.Initialize(new ServiceCollection().AddSingleton<IGaltaroClient>(client).BuildServiceProvider());
        return client;
    }

    [Fact]
    public async Task A_lookup_item_is_added_edited_and_deleted_through_its_descriptor()
    {
        var records = new Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        await ClientAsync(server);
        var statuses = MaintenanceLookupDescriptors.EventStatuses();
        LookupField Field(string label) => statuses.Fields.Single(f => f.Label == label);

        var item = statuses.CreateNew();
        Field("Name").SetValue(item, "On hold");
        var added = await statuses.UpsertAsync(item);
        var listed = Assert.Single(await statuses.LoadAsync());
        Assert.Equal("On hold", ((EventStatusDto)listed).Name);

        // The edit is made on a clone, so the listed object has to stay unchanged while the saved
        // copy keeps the same id.
        var copy = statuses.Clone(listed);
        Field("Name").SetValue(copy, "Waiting on parts");
        Field("Counts as Cancelled").SetValue(copy, true);
        await statuses.UpsertAsync(copy);
        var edited = (EventStatusDto)Assert.Single(await statuses.LoadAsync());
        // The id is still the one from the first save, which shows the second upsert replaced the
        // item rather than adding a new one.
        Assert.Equal(("Waiting on parts", true, statuses.GetId(added!)), (edited.Name, edited.IsCancelled, edited.Id));
        Assert.Equal("On hold", ((EventStatusDto)listed).Name); // the listed item is untouched by the edit of its copy

        await statuses.DeleteAsync(edited.Id);
        Assert.Empty(await statuses.LoadAsync());
        Assert.Contains($"DELETE lookup-admin/event-statuses/{edited.Id}", records.Calls);
    }

    [Fact]
    public async Task A_role_is_added_given_permissions_and_deleted()
    {
        var records = new Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var model = new RolesModel(await ClientAsync(server));

        await model.CreateRole("Dispatcher", "Books the day", CancellationToken.None);
        var role = Assert.Single(await model.ListRolesAsync());
        Assert.Equal("Dispatcher", role.Name);

        await model.SetRolePermissions(role.Id, new[] { 211, 212 }, CancellationToken.None);
        var sent = JsonNode.Parse(records.List($"roles/{role.Id}/permissions").Single().ToJsonString())!;
        Assert.Equal(new[] { 211, 212 }, sent["permissionIds"]!.AsArray().Select(n => (int)n!));

        await model.DeleteRole(role.Id, CancellationToken.None);
        Assert.Empty(await model.ListRolesAsync());
    }

    [Fact]
    public async Task A_users_e_mail_and_roles_are_saved()
    {
        var records = new Records();
        // Seeded with id 7 so that a write to users/7 finds the users list and replaces this
        // object, which the Single below depends on.
        records.List("users").Add(JsonNode.Parse("""{"id":7,"email":"sam@demo.test","entityId":2,"roleIds":[2],"isActive":true}""")!.AsObject());
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var model = new UsersModel(await ClientAsync(server));

        await model.UpdateUser(new UserDto { Id = 7, EntityId = 2, Email = "samuel@demo.test", RoleIds = [2], IsActive = true }, CancellationToken.None);
        await model.SaveRoles(7, new[] { 1, 2 }, CancellationToken.None);

        Assert.Equal("samuel@demo.test", (string?)records.List("users").Single()["email"]);
        Assert.Equal(new[] { 1, 2 }, records.List("users/7/roles").Single()["roleIds"]!.AsArray().Select(n => (int)n!));
    }

    [Fact]
    public async Task An_invitation_is_sent_with_its_roles_and_the_servers_answer_comes_back()
    {
        var records = new Records();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            var kept = records.Respond(request, body);
            // The POST still goes through Records so its body is kept, but the reply is swapped
            // for an invitation result, because Records would only echo the request back.
            return request.HttpMethod == "POST" ? (200, """{"success":true,"emailSent":false,"message":"Added; no e-mail was sent."}""") : kept;
        });
        var model = new UsersModel(await ClientAsync(server));

        var result = await model.InviteUser(new InviteUserRequestDto { FirstName = "Nora", LastName = "Quill", Email = "nora@demo.test", RoleIds = [4] });

        Assert.True(result.Success);
        Assert.Equal("Added; no e-mail was sent.", result.Message);
        Assert.Equal(4, (int)records.List("users/invitations").Single()["roleIds"]![0]!);
    }

    [Fact]
    public async Task A_system_setting_value_is_saved_and_read_back()
    {
        var records = new Records();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            if (request.HttpMethod == "POST") return records.Respond(request, body);
            // Takes the latest save; before any save, saved is null and the reply's value becomes
            // JSON null.
            var saved = records.List("setting/values").LastOrDefault();
            // The first value of the saved request is copied raw into the environment entry, so
            // "Thank you" comes back as a JSON string.
            return (200, $$"""{"settingId":2,"environment":{"hasValue":true,"value":{{saved?["values"]![0]!["value"]!.ToJsonString() ?? "null"}}},"companies":[],"users":[]}""");
        });
        var model = new SystemSettingsModel(await ClientAsync(server));

        var request = new SaveSettingValuesRequestDto { SettingId = 2 };
        request.Values.Add(new SaveSettingValueRequestDto { SettingId = 2, CompanyId = 0, UserId = 0, Value = "Thank you" });
        await model.SaveValuesAsync(request);
        var values = await model.GetValuesAsync(2, 0);

        Assert.Equal("Thank you", values!.Environment!.Value);
    }
}
