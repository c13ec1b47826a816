// Stands in for the product's server: users, roles and permissions for the Users and Roles screens.
// Users: the list (with entity and role names), the record, edits of e-mail/activity, role and
// monitored-channel sets, delete, a password link and an invitation (the user made at once; no mail goes out) and the
// tenant's companies. Roles: the list, a role with its permission ids, create (a unique,
// non-blank name), rename, permission sets (known permission ids only), delete (refused while a user
// holds the role). Permissions: the seed's list. Channel monitors are the users monitoring a channel.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Security
{
    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET users"] = c => Reply.Ok(J.Arr(Users(c).Items.Select(u => (JsonNode?)Summary(c, u))));
        h["GET users/{userId}"] = c => WithUser(c, c.ArgI("userId"), u => Reply.Ok(UserDto(u)));
        h["PUT users/{dtoId}"] = c => WithUser(c, c.ArgI("dtoId"), u =>
        {
            var email = c.BodyObj.S("email")?.Trim();
            if (string.IsNullOrEmpty(email)) return Reply.Error(400, "A user needs an e-mail address.");
            if (Users(c).Items.Any(o => o.I("id") != u.I("id") && string.Equals(o.S("email"), email, StringComparison.OrdinalIgnoreCase)))
                return Reply.Error(409, $"Another user already signs in as {email}.");
            if (!string.Equals(email, u.S("email"), StringComparison.OrdinalIgnoreCase)) u.Set("isEmailVerified", false);
            u.Set("email", email);
            if (c.BodyObj.I("entityId") > 0) u.Set("entityId", c.BodyObj.I("entityId"));
            u.Set("modifyTime", J.IsoUtc(DateTime.UtcNow));
            c.Store.Touched.Add("users");
            return Reply.Ok(UserDto(u));
        });
        h["POST users/{userId}/roles"] = c => WithUser(c, c.ArgI("userId"), u =>
        {
            var known = J.Ints(c.BodyObj.P("roleIds")).Where(r => Roles(c).Get(r) is not null).Distinct();
            u.Set("roleIds", J.Arr(known));
            c.Store.Touched.Add("users");
            return Reply.NoContent;
        });
        h["POST users/{userId}/monitored-channels"] = c => WithUser(c, c.ArgI("userId"), u =>
        {
            u.Set("monitoredChannelIds", J.Arr(J.Ints(c.BodyObj.P("channelIds")).Distinct()));
            return Reply.NoContent;
        });
        h["POST users/{userId}/activate"] = c => WithUser(c, c.ArgI("userId"), u => { u.Set("isActive", true); return Reply.NoContent; });
        h["POST users/{userId}/deactivate"] = c => WithUser(c, c.ArgI("userId"), u =>
        {
            if (u.I("id") == c.User!.UserId) return Reply.Error(400, "You can't deactivate your own sign-in.");
            u.Set("isActive", false);
            return Reply.NoContent;
        });
        h["DELETE users/{userId}"] = c => WithUser(c, c.ArgI("userId"), u =>
        {
            if (u.I("id") == c.User!.UserId) return Reply.Error(400, "You can't delete your own sign-in.");
            c.Store.Remove("users", u.I("id").ToString());
            return Reply.NoContent;
        });

        h["POST users/{userId}/password-link"] = c => WithUser(c, c.ArgI("userId"), u => Reply.Ok(new JsonObject
        {
            ["result"] = 2, ["sent"] = false, ["email"] = u.S("email"), ["isSetup"] = string.IsNullOrEmpty(Auth.Credential(c, u.I("id"))?.S("password")),
            ["message"] = $"No link was e-mailed to {u.S("email")}, as this server sends no mail.",
        }));

        h["POST users/invitations"] = c => Invite(c, h);
        h["GET users/companies"] = c => Reply.Ok(Meta.Options(c, "companies"));

        h["GET roles"] = c => Reply.Ok(J.Arr(Roles(c).Items.OrderBy(r => r.S("name"), StringComparer.OrdinalIgnoreCase)
            .Select(r => (JsonNode?)new JsonObject { ["id"] = r.I("id"), ["name"] = r.S("name"), ["isSystem"] = r.B("isSystem") })));
        h["GET roles/{roleId}"] = c => WithRole(c, c.ArgI("roleId"), r => Reply.Ok(RoleDto(r)));
        h["POST roles"] = c =>
        {
            var name = c.BodyObj.S("name")?.Trim();
            if (NameProblem(c, name, 0) is { } problem) return problem;
            var role = new JsonObject { ["name"] = name, ["description"] = c.BodyObj.S("description"), ["isSystem"] = false, ["permissionIds"] = new JsonArray() };
            c.Store.Upsert("roles", role);
            return Reply.Ok(RoleDto(role));
        };
        h["PUT roles/{dtoId}"] = c => WithRole(c, c.ArgI("dtoId"), r =>
        {
            var name = c.BodyObj.S("name")?.Trim();
            if (NameProblem(c, name, r.I("id")) is { } problem) return problem;
            r.Set("name", name);
            r.Set("description", c.BodyObj.S("description"));
            if (c.BodyObj.Has("permissionIds")) r.Set("permissionIds", J.Arr(KnownPermissions(c, c.BodyObj.P("permissionIds"))));
            c.Store.Touched.Add("roles");
            return Reply.Ok(RoleDto(r));
        });
        h["POST roles/{roleId}/permissions"] = c => WithRole(c, c.ArgI("roleId"), r =>
        {
            r.Set("permissionIds", J.Arr(KnownPermissions(c, c.BodyObj.P("permissionIds"))));
            c.Store.Touched.Add("roles");
            return Reply.NoContent;
        });
        h["DELETE roles/{roleId}"] = c => WithRole(c, c.ArgI("roleId"), r =>
        {
            if (r.B("isSystem")) return Reply.Error(400, $"{r.S("name")} is a built-in role.");
            var holders = Users(c).Items.Where(u => J.Ints(u.P("roleIds")).Contains(r.I("id"))).Select(u => u.S("email")).ToList();
            if (holders.Count > 0) return Reply.Error(409, $"{r.S("name")} is still held by {string.Join(", ", holders)}.");
            c.Store.Remove("roles", r.I("id").ToString());
            return Reply.NoContent;
        });
        h["GET permissions"] = c => Reply.Ok(c.S.Seed.A("permissions").DeepClone());

        h["GET messaging/channels/{channelId}/monitors"] = c => Reply.Ok(J.Arr(Users(c).Items
            .Where(u => J.Ints(u.P("monitoredChannelIds")).Contains(c.ArgI("channelId"))).Select(u => u.I("id"))));
        h["POST messaging/channels/{channelId}/monitors"] = c =>
        {
            int channel = c.ArgI("channelId");
            var wanted = J.Ints(c.BodyObj.P("userIds")).ToHashSet();
            foreach (var u in Users(c).Items)
            {
                var ids = J.Ints(u.P("monitoredChannelIds")).Where(x => x != channel).ToList();
                if (wanted.Contains(u.I("id"))) ids.Add(channel);
                u.Set("monitoredChannelIds", J.Arr(ids));
            }
            return Reply.NoContent;
        };
    }

    static Coll Users(Call c) => c.Store.Coll("users");

    /// <summary>An administrator: the signed-in user holds the Admin role or the system Administrator role.</summary>
    internal static bool IsAdmin(Call c) => J.Ints(Users(c).Get(c.User?.UserId ?? 0)?.P("roleIds"))
        .Any(r => Roles(c).Get(r)?.S("name") is "Admin" or "Administrator");
    static Coll Roles(Call c) => c.Store.Coll("roles");

    static Reply WithUser(Call c, int id, Func<JsonObject, Reply> f) =>
        Users(c).Get(id) is { } u ? f(u) : Reply.Error(404, $"No user {id}.");

    static Reply WithRole(Call c, int id, Func<JsonObject, Reply> f) =>
        Roles(c).Get(id) is { } r ? f(r) : Reply.Error(404, $"No role {id}.");

    /// <summary>
    /// An invitation makes the user at once with the ticked known roles and the picked company (the only one when none is
    /// picked), linked to the picked person or to a new employee made from the name; no mail goes out from the stand-in.
    /// </summary>
    static Reply Invite(Call c, Dictionary<string, Func<Call, Reply>> h)
    {
        var b = c.BodyObj;
        var email = b.S("email")?.Trim();
        if (string.IsNullOrEmpty(email)) return Reply.Error(400, "A user needs an e-mail address.");
        if (Users(c).Items.Any(u => string.Equals(u.S("email"), email, StringComparison.OrdinalIgnoreCase)))
            return Reply.Error(409, $"{email} is already a user here.");
        var companies = c.Store.Coll(Meta.Coll("companies")).Items.ToList();
        int? company = J.Int(b.P("companyId")) ?? (companies.Count == 1 ? companies[0].I("id") : null);
        int entityId = b.I("entityId");
        if (entityId > 0 && Entities.Find(c.Store, entityId) is null) return Reply.Error(404, $"No person {entityId}.");
        if (entityId <= 0)
        {
            var named = !string.IsNullOrWhiteSpace(b.S("firstName")) || !string.IsNullOrWhiteSpace(b.S("lastName"));
            var person = new JsonObject
            {
                ["entityTypeId"] = c.Store.Coll(Meta.Coll("entity-types")).Items.FirstOrDefault(t => t.S("key") == "employee")?.I("id") ?? 0,
                ["name"] = named ? null : email, ["companyId"] = company,
                ["persons"] = new JsonArray(new JsonObject { ["firstName"] = b.S("firstName"), ["lastName"] = b.S("lastName") }),
            };
            entityId = Processing.Invoke(c, h, "POST entity/create", new(), person).Body!.AsObject().I("entityId");
        }
        var user = new JsonObject
        {
            ["email"] = email, ["entityId"] = entityId, ["companyId"] = company,
            ["roleIds"] = J.Arr(J.Ints(b.P("roleIds")).Where(r => Roles(c).Get(r) is not null).Distinct()),
            ["isActive"] = true, ["isEmailVerified"] = false, ["isSupportAgent"] = false, ["createTime"] = J.IsoUtc(DateTime.UtcNow),
        };
        c.Store.Upsert("users", user);
        var inviter = Users(c).Get(c.User!.UserId)?.S("email");
        return Reply.Ok(new JsonObject
        {
            ["success"] = true, ["emailSent"] = false,
            ["message"] = $"{email} was added as a user. No invitation e-mail was sent, as this server sends no mail.",
            ["invitation"] = new JsonObject
            {
                ["id"] = user.I("id"), ["email"] = email, ["firstName"] = b.S("firstName"), ["lastName"] = b.S("lastName"),
                ["createTime"] = user.S("createTime"), ["expiryTime"] = J.IsoUtc(DateTime.UtcNow.AddDays(7)), ["invitedBy"] = inviter,
            },
        });
    }

    static Reply? NameProblem(Call c, string? name, int selfId)
    {
        if (string.IsNullOrEmpty(name)) return Reply.Error(400, "A role needs a name.");
        return Roles(c).Items.Any(r => r.I("id") != selfId && string.Equals(r.S("name"), name, StringComparison.OrdinalIgnoreCase))
            ? Reply.Error(409, $"There is already a role named {name}.") : null;
    }

    static IEnumerable<int> KnownPermissions(Call c, JsonNode? ids)
    {
        var known = c.S.Seed.A("permissions").Objs().Select(p => p.I("id")).ToHashSet();
        return J.Ints(ids).Where(known.Contains).Distinct().OrderBy(i => i);
    }

    static JsonObject RoleDto(JsonObject r) => new()
    {
        ["id"] = r.I("id"), ["name"] = r.S("name"), ["description"] = r.S("description"),
        ["isSystem"] = r.B("isSystem"), ["permissionIds"] = J.Arr(J.Ints(r.P("permissionIds"))),
    };

    static JsonObject UserDto(JsonObject u)
    {
        var o = u.Clone()!;
        o.Set("roleIds", J.Arr(J.Ints(u.P("roleIds"))));
        return o;
    }

    static JsonObject Summary(Call c, JsonObject u)
    {
        var entity = Entities.Find(c.Store, u.I("entityId"))?.O("entityDto");
        return new JsonObject
        {
            ["id"] = u.I("id"), ["email"] = u.S("email"),
            ["entityName"] = entity?.S("name") ?? "", ["entityFileAs"] = entity?.S("fileAs") ?? "",
            ["isActive"] = u.B("isActive"), ["isEmailVerified"] = u.B("isEmailVerified"),
            ["lastLogin"] = u.S("lastLogin"),
            ["roleNames"] = J.Arr(J.Ints(u.P("roleIds")).Select(r => (JsonNode?)Roles(c).Get(r)?.S("name")).Where(n => n is not null)),
            ["noSignIn"] = u.B("noSignIn"),
        };
    }
}
