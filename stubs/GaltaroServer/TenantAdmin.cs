// Stands in for the product's server: tenant administration (the tenant-admin/* routes). The tenants that
// entities stand for (seed "tenantAdmin.tenants", keyed by entity id) are kept as one document each, holding
// the tenant's link details, capabilities with their payloads, sandbox, subscription quote, companies,
// lookup lists, roles and users. Capability editors are described from seed "tenantAdmin.capabilityEditors" and a saved
// payload is checked against the variant's required fields; a subscription quote is priced from the
// catalog's tiers (seed "tenantAdmin.subscriptionCatalog"); sandbox jobs report progress on the hub. A record's
// Tenant Admin section (entity.tenantadmin) is offered only for an entity that stands for a tenant.
using System.Globalization;
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class TenantAdmin
{
    const string Coll = "tenant-admin/tenants";
    const string Global = "tenant-admin/global-users";
    const string P = "tenant-admin/by-entity/{entityId}/";

    // SandboxStatusEnum, JobStageStatusEnum and CapabilityFieldType values as the client numbers them.
    const int SandboxNotProvisioned = 1, SandboxNotStarted = 2, SandboxUp = 3;
    const int JobRunning = 0, JobCompleted = 4;
    const int FieldMultiSelect = 5;

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        // The record's Tenant Admin section is offered only for an entity that stands for a tenant.
        if (h.TryGetValue("POST navigation/entity/{entityId}/filter", out var filter))
            h["POST navigation/entity/{entityId}/filter"] = c =>
            {
                var reply = filter(c);
                if (reply.Status >= 300 || reply.Body is not JsonArray kept || Tenant(c) is not null) return reply;
                foreach (var candidate in kept.Where(x => (x is JsonObject o ? o.S("value") : J.Str(x)) == "entity.tenantadmin").ToList())
                    kept.Remove(candidate);
                return reply;
            };

        h["GET tenant-admin/by-entity/{entityId}/info"] = c => With(c, t => Reply.Ok(Info(c, t)));
        h["GET tenant-admin/{tenantKey}/info"] = c => Tenants(c).FirstOrDefault(t =>
            string.Equals(t.S("tenantKey"), c.Arg("tenantKey"), StringComparison.OrdinalIgnoreCase)) is { } t
            ? Reply.Ok(Info(c, t)) : Reply.Error(404, $"No tenant {c.Arg("tenantKey")}.");

        h["GET " + P + "capabilities/{capability}/editor"] = c => With(c, t => Editor(c, t));
        h["PUT " + P + "capabilities/{capability}"] = c => Change(c, t => SetCapability(c, t));
        h["DELETE " + P + "capabilities/{capability}"] = c => Change(c, t => RemoveCapability(c, t));

        h["POST " + P + "take-offline"] = c => Change(c, t => TakeOffline(c, t));
        h["POST " + P + "bring-online"] = c => Change(c, t => Lifecycle(t, offline: false, null));
        h["POST " + P + "backup-to-blob"] = c => With(c, t => Backup(c, t));

        h["GET " + P + "sandbox/status"] = c => With(c, t => Reply.Ok(SandboxStatus(t)));
        h["POST " + P + "sandbox/provision"] = c => Change(c, t => ProvisionSandbox(c, t));
        h["POST " + P + "sandbox/extend"] = c => Change(c, t => ExtendSandbox(c, t));
        h["POST " + P + "sandbox/delete"] = c => Change(c, t => DeleteSandbox(c, t));

        h["GET tenant-admin/subscription-catalog"] = c => Reply.Ok(Catalog(c));
        h["GET " + P + "subscription"] = c => With(c, t => Reply.Ok(t.O("subscription").Count > 0
            ? t.O("subscription").DeepClone() : Quote(Catalog(c), [], priceAll: false)));
        h["PUT " + P + "subscription"] = c => Change(c, t => SaveSubscription(c, t));

        h["GET " + P + "users"] = c => With(c, t => Reply.Ok(J.Arr(Users(t).Select(u => (JsonNode?)Summary(t, u)))));
        h["GET " + P + "users-full"] = c => With(c, t => Reply.Ok(J.Arr(Users(t).Select(u => (JsonNode?)Summary(t, u)))));
        h["GET " + P + "users/candidates"] = c => With(c, t => Reply.Ok(J.Arr(GlobalUsers(c).Select(g => (JsonNode?)Candidate(t, g)))));
        h["POST " + P + "users/onboard"] = c => Change(c, t => Onboard(c, t));
        h["POST " + P + "users/create"] = c => Change(c, t => CreateUser(c, t));
        h["GET " + P + "users/{userId}"] = c => WithUser(c, (t, u) => Reply.Ok(UserDto(u)));
        h["GET " + P + "users/{userId}/detail"] = c => WithUser(c, (t, u) => Reply.Ok(Detail(t, u)));
        h["PUT " + P + "users/{dtoId}"] = c => Change(c, t => UpdateUser(c, t));
        h["POST " + P + "users/{userId}/activate"] = c => ChangeUser(c, (t, u) => { u.Set("isActive", true); return Reply.NoContent; });
        h["POST " + P + "users/{userId}/deactivate"] = c => ChangeUser(c, (t, u) => { u.Set("isActive", false); return Reply.NoContent; });
        h["DELETE " + P + "users/{userId}"] = c => ChangeUser(c, (t, u) => { t.A("users").Remove(u); return Reply.Ok(new JsonObject()); });
        h["POST " + P + "users/{userId}/password"] = c => ChangeUser(c, (t, u) => SetPassword(c, u));
        h["POST " + P + "users/{userId}/password-link"] = c => WithUser(c, (t, u) => Reply.Ok(new JsonObject
        {
            ["result"] = 2, ["sent"] = false, ["email"] = u.S("email"), ["isSetup"] = !u.B("hasPassword"),
            ["message"] = $"No link was e-mailed to {u.S("email")}, as this server sends no mail.",
        }));
        h["POST " + P + "users/{userId}/entity/{userEntityId}"] = c => ChangeUser(c, (t, u) => { u.Set("entityId", c.ArgI("userEntityId")); return Reply.NoContent; });
        h["POST " + P + "users/{userId}/company/{companyId}"] = c => ChangeUser(c, (t, u) =>
            t.A("companies").Objs().Any(x => x.I("id") == c.ArgI("companyId"))
                ? Do(() => u.Set("companyId", c.ArgI("companyId")), Reply.NoContent)
                : Reply.Error(404, $"The tenant has no company {c.ArgI("companyId")}."));
        h["PUT " + P + "users/{userId}/roles"] = c => ChangeUser(c, (t, u) => SetRoles(c, t, u));
        h["POST " + P + "users/{userId}/impersonate"] = c => WithUser(c, (t, u) => Impersonate(c, t, u));
        h["GET " + P + "roles"] = c => With(c, t => Reply.Ok(J.Arr(t.A("roles").Objs().Select(r => (JsonNode?)new JsonObject { ["id"] = r.I("id"), ["name"] = r.S("name") }))));
        h["GET " + P + "role-summaries"] = c => With(c, t => Reply.Ok(J.Arr(t.A("roles").Objs().Select(r => (JsonNode?)new JsonObject
            { ["id"] = r.I("id"), ["name"] = r.S("name"), ["isSystem"] = r.B("isSystem") }))));
        h["GET " + P + "roles/{roleId}"] = c => With(c, t => t.A("roles").Objs().FirstOrDefault(r => r.I("id") == c.ArgI("roleId")) is { } r
            ? Reply.Ok(r.DeepClone()) : Reply.Error(404, $"No role {c.ArgI("roleId")}."));
        h["GET " + P + "permissions"] = c => With(c, t => Reply.Ok(c.S.Seed.O("tenantAdmin").A("permissions").DeepClone()));
        h["GET " + P + "companies"] = c => With(c, t => Reply.Ok(t.A("companies").DeepClone()));

        h["GET " + P + "email"] = c => With(c, t => Reply.Ok(Email(t)));
        h["POST " + P + "email/import"] = c => Change(c, t => ImportEmail(c, t));
        h["POST " + P + "email/channels/{channelId}/test"] = c => ChangeChannel(c, (t, ch) => TestChannel(t, ch));
        h["POST " + P + "email/channels/{channelId}/customer-mail"] = c => ChangeChannel(c, (t, ch) => CustomerMail(t, ch));
        h["POST " + P + "email/channels/{channelId}/send-only"] = c => ChangeChannel(c, (t, ch) => SendOnly(c, t, ch));

        h["GET tenant-admin/tenant-access"] = TenantAccess;
        h["POST tenant-admin/tenant-access/add"] = c => ChangeAccess(c, add: true);
        h["POST tenant-admin/tenant-access/remove"] = c => ChangeAccess(c, add: false);
    }

    static Reply Do(Action a, Reply r)
    {
        a();
        return r;
    }

    // ---- tenants -------------------------------------------------------------------------------

    static IEnumerable<JsonObject> Tenants(Call c)
    {
        if (!c.Store.Exists(Coll))
        {
            foreach (var t in c.S.Seed.O("tenantAdmin").A("tenants").Objs())
            {
                var doc = t.Clone()!;
                foreach (var cap in doc.List("capabilities").Objs()) cap.Set("capabilityEnum", Number(c, cap.S("capability")));
                c.Store.Coll(Coll).Put(doc.I("entityId").ToString(), doc);
            }
            foreach (var g in c.S.Seed.O("tenantAdmin").A("globalUsers").Objs()) c.Store.Coll(Global).Put(g.I("id").ToString(), g.Clone()!);
        }
        return c.Store.Coll(Coll).Items;
    }

    static IEnumerable<JsonObject> GlobalUsers(Call c)
    {
        Tenants(c);
        return c.Store.Coll(Global).Items;
    }

    static JsonObject? Tenant(Call c) => Tenants(c).FirstOrDefault(t => t.I("entityId") == c.ArgI("entityId"));

    static Reply With(Call c, Func<JsonObject, Reply> f) =>
        Tenant(c) is { } t ? f(t) : Reply.Error(404, $"Entity {c.ArgI("entityId")} is not a tenant.");

    /// <summary>Runs a change on the tenant and stores it when the change succeeded.</summary>
    static Reply Change(Call c, Func<JsonObject, Reply> f) => With(c, t =>
    {
        var reply = f(t);
        if (reply.Status < 300) c.Store.Coll(Coll).Put(t.I("entityId").ToString(), t);
        return reply;
    });

    static Reply WithUser(Call c, Func<JsonObject, JsonObject, Reply> f) => With(c, t =>
        User(t, c.ArgI("userId")) is { } u ? f(t, u) : Reply.Error(404, $"The tenant has no user {c.ArgI("userId")}."));

    static Reply ChangeUser(Call c, Func<JsonObject, JsonObject, Reply> f) => Change(c, t =>
        User(t, c.ArgI("userId")) is { } u ? f(t, u) : Reply.Error(404, $"The tenant has no user {c.ArgI("userId")}."));

    static JsonObject Info(Call c, JsonObject t) => new()
    {
        ["id"] = t.I("id"),
        ["name"] = t.S("name"),
        ["tenantKey"] = t.S("tenantKey"),
        ["timeZone"] = t.S("timeZone"),
        ["databaseServer"] = t.S("databaseServer"),
        ["databaseName"] = t.S("databaseName"),
        ["connectionStringDisplay"] = $"Server={t.S("databaseServer")};Database={t.S("databaseName")};",
        ["isSupportTenant"] = t.B("isSupportTenant"),
        ["isInactive"] = t.B("isInactive"),
        ["capabilities"] = J.Arr(t.A("capabilities").Objs().Select(x => (JsonNode?)new JsonObject
        {
            ["capabilityEnum"] = x.I("capabilityEnum"), ["payload"] = x.S("payload"),
        })),
    };

    // ---- capabilities --------------------------------------------------------------------------

    static int? Number(Call c, string? name)
    {
        var numbers = c.S.Seed.O("tenantAdmin").O("capabilityNumbers");
        if (name is null) return null;
        if (int.TryParse(name, out var n)) return numbers.Any(kv => J.Int(kv.Value) == n) ? n : null;
        return numbers.FirstOrDefault(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)).Value is { } v ? J.Int(v) : null;
    }

    static string NameOf(Call c, int number) =>
        c.S.Seed.O("tenantAdmin").O("capabilityNumbers").FirstOrDefault(kv => J.Int(kv.Value) == number).Key ?? number.ToString();

    static JsonObject? Capability(JsonObject t, int number) => t.A("capabilities").Objs().FirstOrDefault(x => x.I("capabilityEnum") == number);

    static Reply Editor(Call c, JsonObject t)
    {
        if (Number(c, c.Arg("capability")) is not { } number) return Reply.Error(400, $"Unknown capability {c.Arg("capability")}.");
        var stored = Capability(t, number)?.S("payload");
        var spec = c.S.Seed.O("tenantAdmin").O("capabilityEditors").O(NameOf(c, number));
        var result = new JsonObject
        {
            ["capability"] = number,
            ["hasProvider"] = spec.Count > 0,
            ["rawPayload"] = stored,
            ["discriminatorKey"] = spec.S("discriminatorKey"),
            ["discriminatorLabel"] = spec.S("discriminatorLabel"),
            ["lookups"] = Lookups(t, spec),
            ["variants"] = new JsonArray(),
        };
        if (spec.Count == 0) return Reply.Ok(result);

        var payload = ParseObject(stored);
        var discriminator = spec.S("discriminatorKey");
        var selected = discriminator is null ? null : payload?.S(discriminator);
        result["selectedVariantKey"] = selected ?? spec.A("variants").Objs().FirstOrDefault()?.S("key");
        foreach (var variant in spec.A("variants").Objs())
        {
            // Current values fill the variant the payload was saved for.
            bool current = discriminator is null || string.Equals(variant.S("key"), selected, StringComparison.OrdinalIgnoreCase);
            var fields = new JsonArray();
            foreach (var field in variant.A("fields").Objs())
            {
                var f = field.Clone()!;
                var value = current ? payload?.P(field.S("key") ?? "") : null;
                if (field.I("type") == FieldMultiSelect)
                    f.Set("currentValues", value is JsonArray a ? J.Arr(a.Select(v => (JsonNode?)J.Str(v))) : new JsonArray());
                else
                    f.Set("currentValue", J.Str(value));
                fields.Add(f);
            }
            result.A("variants").Add(new JsonObject { ["key"] = variant.S("key"), ["label"] = variant.S("label"), ["fields"] = fields });
        }
        return Reply.Ok(result);
    }

    /// <summary>
    /// The lookup lists an editor reads: the spec's own, then the tenant's (its seed "lookups" and its
    /// companies), each option as a text id and a name.
    /// </summary>
    static JsonObject Lookups(JsonObject t, JsonObject spec)
    {
        var lookups = spec.O("lookups").Clone()!;
        foreach (var (name, list) in t.O("lookups")) lookups[name] = list.Clone();
        lookups["companies"] = J.Arr(t.A("companies").Objs().Select(x => (JsonNode?)new JsonObject { ["id"] = x.I("id").ToString(), ["name"] = x.S("name") }));
        return lookups;
    }

    static JsonObject? ParseObject(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        try { return J.Parse(text) as JsonObject; }
        catch (System.Text.Json.JsonException) { return null; }
    }

    /// <summary>
    /// Adds the capability or replaces its payload. TenantAdministration is for the support tenant only; a
    /// payload for a capability with an editor must be a JSON object naming a known variant and filling its
    /// required fields (a capability switched on without a payload is configured later).
    /// </summary>
    static Reply SetCapability(Call c, JsonObject t)
    {
        if (Number(c, c.Arg("capability")) is not { } number) return Reply.Error(400, $"Unknown capability {c.Arg("capability")}.");
        var name = NameOf(c, number);
        if (name == "TenantAdministration" && !t.B("isSupportTenant"))
            return Reply.Error(400, "Tenant administration is only for the support tenant.");

        var payload = c.BodyObj.S("payload");
        var spec = c.S.Seed.O("tenantAdmin").O("capabilityEditors").O(name);
        if (spec.Count > 0 && !string.IsNullOrWhiteSpace(payload))
        {
            if (ParseObject(payload) is not { } obj) return Reply.Error(400, $"The {name} settings are not a JSON object.");
            var discriminator = spec.S("discriminatorKey");
            var key = discriminator is null ? null : obj.S(discriminator);
            var variant = spec.A("variants").Objs().FirstOrDefault(v => discriminator is null
                || string.Equals(v.S("key"), key, StringComparison.OrdinalIgnoreCase));
            if (variant is null) return Reply.Error(400, $"Choose the {spec.S("discriminatorLabel") ?? discriminator}.");
            var missing = variant.A("fields").Objs().Where(f => f.B("required") && string.IsNullOrWhiteSpace(J.Str(obj.P(f.S("key") ?? ""))))
                .Select(f => f.S("label") ?? f.S("key")).ToList();
            if (missing.Count > 0) return Reply.Error(400, $"{string.Join(", ", missing)} {(missing.Count == 1 ? "is" : "are")} required.");
        }

        if (Capability(t, number) is { } existing) existing.Set("payload", payload);
        else t.List("capabilities").Add(new JsonObject { ["capability"] = name, ["capabilityEnum"] = number, ["payload"] = payload });
        return Reply.Ok(new JsonObject());
    }

    static Reply RemoveCapability(Call c, JsonObject t)
    {
        if (Number(c, c.Arg("capability")) is not { } number) return Reply.Error(400, $"Unknown capability {c.Arg("capability")}.");
        if (Capability(t, number) is not { } existing) return Reply.Error(404, $"The tenant does not have {NameOf(c, number)}.");
        t.A("capabilities").Remove(existing);
        return Reply.Ok(new JsonObject());
    }

    // ---- lifecycle -----------------------------------------------------------------------------

    /// <summary>Taking a tenant offline needs its exact name and the signed-in admin's own password.</summary>
    static Reply TakeOffline(Call c, JsonObject t)
    {
        var b = c.BodyObj;
        if (!string.Equals(b.S("confirmedTenantName"), t.S("name"), StringComparison.Ordinal))
            return Reply.Ok(new JsonObject { ["success"] = false, ["warning"] = "The tenant name does not match." });
        var cred = c.S.Seed.A("users").Objs().FirstOrDefault(u => u.I("id") == c.User!.UserId);
        if (cred is null || cred.S("password") != b.S("password"))
            return Reply.Ok(new JsonObject { ["success"] = false, ["warning"] = "The password is not right." });
        return Lifecycle(t, offline: true, null);
    }

    static Reply Lifecycle(JsonObject t, bool offline, string? warning)
    {
        bool changed = t.B("isInactive") != offline;
        t.Set("isInactive", offline);
        return Reply.Ok(new JsonObject
        {
            ["success"] = true, ["linkStateChanged"] = changed, ["databaseStateChanged"] = changed,
            ["warning"] = changed ? warning : offline ? "The tenant was already offline." : "The tenant was already online.",
        });
    }

    static Reply Backup(Call c, JsonObject t)
    {
        if (t.B("isInactive")) return Reply.Error(409, "The tenant's database is offline; bring it online to back it up.");
        var blob = $"{t.S("tenantKey")}-{DateTime.UtcNow:yyyyMMddHHmmss}.bacpac";
        // The size grows with what the tenant holds: its users, capabilities and companies.
        long size = 4_194_304L + 65_536L * (t.A("users").Count + t.A("capabilities").Count + t.A("companies").Count);
        return Reply.Ok(new JsonObject
        {
            ["environmentId"] = 1, ["environmentName"] = "Production", ["tenantKey"] = t.S("tenantKey"),
            ["databaseName"] = t.S("databaseName"), ["blobSasUrl"] = $"backups/{blob}", ["blobSizeBytes"] = size,
        });
    }

    // ---- sandbox -------------------------------------------------------------------------------

    static JsonObject SandboxStatus(JsonObject t)
    {
        var s = t.P("sandbox") as JsonObject;
        if (s is null) return new JsonObject { ["exists"] = false, ["status"] = SandboxNotProvisioned, ["databaseName"] = "", ["statusMessage"] = "No sandbox." };
        var expires = J.Utc(s.S("expiresAtUtc"));
        bool expired = expires is { } e && e <= DateTime.UtcNow;
        return new JsonObject
        {
            ["exists"] = !expired,
            ["status"] = expired ? SandboxNotProvisioned : s.I("status"),
            ["databaseName"] = s.S("databaseName"),
            ["expiresAtUtc"] = s.S("expiresAtUtc"),
            ["statusMessage"] = expired ? "The sandbox expired." : s.S("statusMessage"),
        };
    }

    static int MaxHours(Call c) => c.S.Seed.O("tenantAdmin").I("sandboxMaxHours") is > 0 and var m ? m : 72;

    /// <summary>Creates (or re-copies) the sandbox: a job that reports its stages on the hub, then marks it up.</summary>
    static Reply ProvisionSandbox(Call c, JsonObject t)
    {
        int ttl = c.BodyObj.I("ttlHours");
        if (ttl < 1 || ttl > MaxHours(c)) return Reply.Error(400, $"The time to live is 1 to {MaxHours(c)} hours.");
        if (t.B("isInactive")) return Reply.Error(409, "The tenant is offline; bring it online before making a sandbox.");
        var jobId = Guid.NewGuid();
        var created = DateTime.UtcNow;
        t.Set("sandbox", new JsonObject
        {
            ["status"] = SandboxNotStarted, ["databaseName"] = t.S("databaseName") + "_SANDBOX", ["createdUtc"] = J.IsoUtc(created),
            ["expiresAtUtc"] = J.IsoUtc(created.AddHours(ttl)), ["statusMessage"] = "Copying from live.", ["jobId"] = jobId.ToString(),
        });
        RunJob(c, t, jobId, ["Copying the database", "Scrubbing outbound settings"], sandbox =>
        {
            sandbox.Set("status", SandboxUp);
            sandbox.Set("statusMessage", "Ready.");
            return "Sandbox ready";
        });
        return Reply.Ok(new JsonObject { ["jobId"] = jobId.ToString() });
    }

    /// <summary>A new expiry of now plus the hours asked, never past the sandbox's creation plus the maximum.</summary>
    static Reply ExtendSandbox(Call c, JsonObject t)
    {
        int ttl = c.BodyObj.I("ttlHours");
        if (ttl < 1 || ttl > MaxHours(c)) return Reply.Error(400, $"The time to live is 1 to {MaxHours(c)} hours.");
        if (!SandboxStatus(t).B("exists") || t.O("sandbox").I("status") != SandboxUp)
            return Reply.Error(409, "There is no running sandbox to extend.");
        var sandbox = t.O("sandbox");
        var cap = (J.Utc(sandbox.S("createdUtc")) ?? DateTime.UtcNow).AddHours(MaxHours(c));
        var wanted = DateTime.UtcNow.AddHours(ttl);
        sandbox.Set("expiresAtUtc", J.IsoUtc(wanted < cap ? wanted : cap));
        return Reply.Ok(SandboxStatus(t));
    }

    static Reply DeleteSandbox(Call c, JsonObject t)
    {
        if (t.P("sandbox") is not JsonObject) return Reply.Error(404, "The tenant has no sandbox.");
        var jobId = Guid.NewGuid();
        t.O("sandbox").Set("jobId", jobId.ToString());
        RunJob(c, t, jobId, ["Dropping the sandbox database"], _ =>
        {
            t.Remove("sandbox");
            return "Sandbox deleted";
        });
        return Reply.Ok(new JsonObject { ["jobId"] = jobId.ToString() });
    }

    /// <summary>Runs the job's stages after the reply, pushing a JobProgress message for each and one at the end.</summary>
    static void RunJob(Call c, JsonObject t, Guid jobId, string[] stages, Func<JsonObject, string> finish)
    {
        var server = c.S;
        var userName = c.User!.Email;
        var tenantKey = t.S("tenantKey") ?? "";
        JsonObject Message(string stage, int index, int status) => new()
        {
            ["jobId"] = jobId.ToString(), ["tenantKey"] = tenantKey, ["userName"] = userName, ["jobType"] = 0,
            ["stage"] = stage, ["stageIndex"] = index, ["stageCount"] = stages.Length + 1, ["status"] = status,
            ["processed"] = index, ["failed"] = 0, ["message"] = stage, ["failures"] = new JsonArray(),
        };
        c.After.Add(async () =>
        {
            for (int i = 0; i < stages.Length; i++)
            {
                await Task.Delay(700);
                await server.SendHub("JobProgress", Message(stages[i], i, JobRunning));
            }
            await Task.Delay(700);
            string done;
            lock (server.Store.Gate)
            {
                // A later job on the same sandbox supersedes this one.
                if (t.O("sandbox").S("jobId") != jobId.ToString() && t.P("sandbox") is not null) return;
                done = finish(t.O("sandbox"));
                server.Store.Coll(Coll).Put(t.I("entityId").ToString(), t);
            }
            await server.SendHub("JobProgress", Message(done, stages.Length, JobCompleted));
        });
    }

    // ---- subscription --------------------------------------------------------------------------

    static JsonObject Catalog(Call c) => c.S.Seed.O("tenantAdmin").O("subscriptionCatalog").Clone()!;

    static Reply SaveSubscription(Call c, JsonObject t)
    {
        var quote = Quote(Catalog(c), c.BodyObj.A("picks").Objs().ToList(), priceAll: true);
        quote.Set("savedAt", J.IsoUtc(DateTime.UtcNow));
        quote.Set("savedByUserId", c.User!.UserId);
        t.Set("subscription", quote);
        return Reply.Ok(quote.DeepClone());
    }

    /// <summary>
    /// Prices the plan and each add-on in catalog order from its pick or defaults: a tier pick costs the tier's
    /// flat price; a quantity (raised to the item's minimum) is priced by the first tier that covers it, as the
    /// tier's flat price plus its unit price for each unit (or started block) above its included units. A
    /// setup fee comes with any line that costs something. A line without a price, or past every tier, marks
    /// the quote incomplete. Without priceAll an empty (never saved) quote is given.
    /// </summary>
    public static JsonObject Quote(JsonObject catalog, List<JsonObject> picks, bool priceAll)
    {
        var result = new JsonObject { ["lines"] = new JsonArray(), ["setupTotal"] = 0m, ["monthlyTotal"] = 0m, ["isIncomplete"] = false };
        if (!priceAll) return result;
        var byKey = new Dictionary<string, JsonObject>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in picks.Where(p => !string.IsNullOrWhiteSpace(p.S("key")))) byKey[p.S("key")!] = p;
        decimal setupTotal = 0, monthlyTotal = 0;
        bool incomplete = false;
        var items = new[] { catalog.O("plan") }.Concat(catalog.A("addOns").Objs());
        foreach (var item in items)
        {
            byKey.TryGetValue(item.S("key") ?? "", out var pick);
            var tiers = item.A("tiers").Objs().ToList();
            var line = new JsonObject { ["key"] = item.S("key"), ["name"] = item.S("name"), ["unitLabel"] = item.S("unitLabel") };
            JsonObject? tier;
            decimal monthly = 0;
            bool known = true, outOfRange = false;
            if (string.Equals(item.S("mode"), "Tier", StringComparison.OrdinalIgnoreCase) || item.S("mode") == "1")
            {
                int index = pick?.P("tierIndex") is { } ti ? J.Int(ti) ?? item.I("defaultTier") : item.I("defaultTier");
                if (index < 0 || index >= tiers.Count) index = item.I("defaultTier");
                tier = index >= 0 && index < tiers.Count ? tiers[index] : null;
                line.Set("tierIndex", index);
                if (tier is not null && tier.P("flatPrice") is null) known = false;
                else if (tier is not null)
                {
                    monthly = tier.D("flatPrice");
                    line.Set("units", tier.P("units")?.DeepClone());
                    if (tier.P("units") is not null && tier.D("units") > 0)
                        line.Set("averageUnitPrice", decimal.Round(tier.D("flatPrice") / tier.D("units"), 4));
                }
            }
            else
            {
                decimal quantity = Math.Max(pick?.P("quantity") is { } q && J.Str(q) is { } qs
                    && decimal.TryParse(qs, NumberStyles.Number, CultureInfo.InvariantCulture, out var qv) ? qv : item.D("defaultQuantity"), item.D("minQuantity"));
                line.Set("quantity", quantity);
                tier = quantity <= 0 ? null : tiers.FirstOrDefault(x => x.P("upTo") is null || quantity <= x.D("upTo"));
                if (quantity > 0 && tier is null) outOfRange = true;
                else if (tier is not null && tier.P("flatPrice") is null && tier.P("unitPrice") is null) known = false;
                else if (tier is not null)
                {
                    decimal over = Math.Max(0, quantity - tier.D("unitsAbove"));
                    decimal units = tier.P("unitBlock") is not null && tier.D("unitBlock") > 0 ? Math.Ceiling(over / tier.D("unitBlock")) : over;
                    monthly = tier.D("flatPrice") + tier.D("unitPrice") * units;
                }
            }
            decimal setup = monthly > 0 ? item.D("setupPrice") : 0;
            line.Set("tierLabel", tier?.S("label"));
            line.Set("monthly", monthly);
            line.Set("setup", setup);
            line.Set("priceKnown", known);
            line.Set("outOfRange", outOfRange);
            result.A("lines").Add(line);
            setupTotal += setup;
            monthlyTotal += monthly;
            incomplete |= !known || outOfRange;
        }
        result.Set("setupTotal", setupTotal);
        result.Set("monthlyTotal", monthlyTotal);
        result.Set("isIncomplete", incomplete);
        return result;
    }

    // ---- users ---------------------------------------------------------------------------------

    static IEnumerable<JsonObject> Users(JsonObject t) => t.A("users").Objs();

    static JsonObject? User(JsonObject t, int id) => Users(t).FirstOrDefault(u => u.I("id") == id);

    static List<string> RoleNames(JsonObject t, JsonObject u) => J.Ints(u.P("roleIds"))
        .Select(r => t.A("roles").Objs().FirstOrDefault(x => x.I("id") == r)?.S("name")).OfType<string>().ToList();

    static JsonObject Summary(JsonObject t, JsonObject u) => new()
    {
        ["id"] = u.I("id"), ["email"] = u.S("email"), ["entityName"] = u.S("entityName") ?? "", ["entityFileAs"] = u.S("entityFileAs") ?? "",
        ["isActive"] = u.B("isActive"), ["isEmailVerified"] = u.B("isEmailVerified"), ["lastLogin"] = u.S("lastLogin"),
        ["roleNames"] = J.Arr(RoleNames(t, u).Select(n => (JsonNode?)n)), ["noSignIn"] = false,
    };

    static JsonObject UserDto(JsonObject u) => new()
    {
        ["id"] = u.I("id"), ["entityId"] = u.I("entityId"), ["email"] = u.S("email"), ["isEmailVerified"] = u.B("isEmailVerified"),
        ["roleIds"] = u.A("roleIds").DeepClone(), ["isActive"] = u.B("isActive"), ["lastLogin"] = u.S("lastLogin"),
        ["createTime"] = u.S("createTime") ?? J.IsoUtc(DateTime.UtcNow),
    };

    static JsonObject Detail(JsonObject t, JsonObject u)
    {
        var roles = J.Ints(u.P("roleIds"));
        var permissions = t.A("roles").Objs().Where(r => roles.Contains(r.I("id"))).SelectMany(r => J.Ints(r.P("permissionIds"))).Distinct().OrderBy(p => p);
        return new JsonObject
        {
            ["id"] = u.I("id"), ["entityId"] = u.I("entityId"), ["email"] = u.S("email"), ["entityName"] = u.S("entityName") ?? "",
            ["isActive"] = u.B("isActive"), ["isEmailVerified"] = u.B("isEmailVerified"), ["lastLogin"] = u.S("lastLogin"),
            ["roleIds"] = J.Arr(roles), ["permissionIds"] = J.Arr(permissions), ["hasPassword"] = u.B("hasPassword"),
            ["noSignIn"] = false, ["monitoredChannelIds"] = new JsonArray(),
        };
    }

    /// <summary>A global user as an onboarding candidate: whether (and as which user) the tenant has them already.</summary>
    static JsonObject Candidate(JsonObject t, JsonObject g)
    {
        var existing = Users(t).FirstOrDefault(u => u.I("globalUserId") == g.I("id")
            || string.Equals(u.S("email"), g.S("email"), StringComparison.OrdinalIgnoreCase));
        return new JsonObject
        {
            ["id"] = g.I("id"), ["name"] = $"{g.S("firstName")} {g.S("lastName")}".Trim(), ["email"] = g.S("email"),
            ["firstName"] = g.S("firstName"), ["lastName"] = g.S("lastName"), ["globalGroupNames"] = g.A("groups").DeepClone(),
            ["isInUno"] = existing is not null, ["tenantUserId"] = existing?.I("id"), ["tenantFileAs"] = existing?.S("entityFileAs"),
        };
    }

    static int NextUserId(JsonObject t) => Users(t).Select(u => u.I("id")).DefaultIfEmpty(0).Max() + 1;

    static JsonObject AddUser(Call c, JsonObject t, int globalUserId, string email, string? first, string? last, int? companyId)
    {
        var name = $"{first} {last}".Trim();
        var user = new JsonObject
        {
            ["id"] = NextUserId(t), ["globalUserId"] = globalUserId, ["entityId"] = c.Store.NewId(), ["email"] = email,
            ["entityName"] = name.Length > 0 ? name : email, ["entityFileAs"] = last is { Length: > 0 } ? $"{last}, {first}".TrimEnd(' ', ',') : email,
            ["isActive"] = true, ["isEmailVerified"] = false, ["roleIds"] = new JsonArray(), ["hasPassword"] = false,
            ["createTime"] = J.IsoUtc(DateTime.UtcNow),
        };
        if (companyId is { } co) user.Set("companyId", co);
        else if (t.A("companies").Count == 1) user.Set("companyId", t.A("companies").Objs().First().I("id"));
        t.List("users").Add(user);
        return user;
    }

    /// <summary>Each global user becomes a tenant user unless the tenant has them already; a tenant with more than one company needs the new user linked to one.</summary>
    static Reply Onboard(Call c, JsonObject t)
    {
        var items = new JsonArray();
        foreach (var id in J.Ints(c.BodyObj.P("globalUserIds")))
        {
            var g = GlobalUsers(c).FirstOrDefault(x => x.I("id") == id);
            if (g is null)
            {
                items.Add(new JsonObject { ["globalUserId"] = id, ["success"] = false, ["warning"] = $"No global user {id}." });
                continue;
            }
            var existing = Candidate(t, g);
            if (existing.B("isInUno"))
            {
                items.Add(new JsonObject { ["globalUserId"] = id, ["success"] = true, ["tenantUserCreated"] = false,
                    ["tenantUserId"] = existing.I("tenantUserId"), ["warning"] = $"{g.S("email")} is already a user here." });
                continue;
            }
            var user = AddUser(c, t, id, g.S("email") ?? "", g.S("firstName"), g.S("lastName"), null);
            items.Add(new JsonObject { ["globalUserId"] = id, ["success"] = true, ["tenantUserCreated"] = true, ["tenantUserId"] = user.I("id"),
                ["companyLinkNeeded"] = !user.Has("companyId") });
        }
        return Reply.Ok(new JsonObject { ["items"] = items });
    }

    static Reply CreateUser(Call c, JsonObject t)
    {
        var b = c.BodyObj;
        var email = b.S("email")?.Trim();
        if (string.IsNullOrEmpty(email) || !email.Contains('@')) return Reply.Error(400, "Enter an e-mail address.");
        if (Users(t).Any(u => string.Equals(u.S("email"), email, StringComparison.OrdinalIgnoreCase)))
            return Reply.Error(409, $"{email} is already a user here.");
        var g = GlobalUsers(c).FirstOrDefault(x => string.Equals(x.S("email"), email, StringComparison.OrdinalIgnoreCase));
        if (g is null)
        {
            g = new JsonObject { ["id"] = c.Store.NewId(), ["firstName"] = b.S("firstName"), ["lastName"] = b.S("lastName"), ["email"] = email, ["groups"] = new JsonArray() };
            c.Store.Coll(Global).Put(g.I("id").ToString(), g);
        }
        var user = AddUser(c, t, g.I("id"), email, b.S("firstName"), b.S("lastName"), b.P("companyId") is null ? null : b.I("companyId"));
        return Reply.Ok(new JsonObject { ["items"] = new JsonArray(new JsonObject
        {
            ["globalUserId"] = g.I("id"), ["success"] = true, ["tenantUserCreated"] = true, ["tenantUserId"] = user.I("id"),
            ["companyLinkNeeded"] = !user.Has("companyId"),
        }) });
    }

    static Reply UpdateUser(Call c, JsonObject t)
    {
        if (User(t, c.ArgI("dtoId")) is not { } u) return Reply.Error(404, $"The tenant has no user {c.ArgI("dtoId")}.");
        var b = c.BodyObj;
        if (b.S("email") is { Length: > 0 } email) u.Set("email", email);
        if (b.Has("isActive")) u.Set("isActive", b.B("isActive"));
        if (b.P("roleIds") is JsonArray roles) u.Set("roleIds", J.Arr(J.Ints(roles).Where(r => t.A("roles").Objs().Any(x => x.I("id") == r))));
        if (b.I("entityId") > 0) u.Set("entityId", b.I("entityId"));
        return Reply.Ok(UserDto(u));
    }

    static Reply SetPassword(Call c, JsonObject u)
    {
        var password = c.BodyObj.S("password") ?? "";
        if (password.Length < 8) return Reply.Error(400, "A password has at least 8 characters.");
        u.Set("hasPassword", true);
        return Reply.NoContent;
    }

    static Reply SetRoles(Call c, JsonObject t, JsonObject u)
    {
        var wanted = J.Ints(c.BodyObj.P("roleIds")).Distinct().ToList();
        var unknown = wanted.Where(r => t.A("roles").Objs().All(x => x.I("id") != r)).ToList();
        if (unknown.Count > 0) return Reply.Error(400, $"Unknown role {string.Join(", ", unknown)}.");
        var before = J.Ints(u.P("roleIds"));
        string Name(int id) => t.A("roles").Objs().First(x => x.I("id") == id).S("name") ?? id.ToString();
        u.Set("roleIds", J.Arr(wanted));
        return Reply.Ok(new JsonObject
        {
            ["success"] = true,
            ["rolesAdded"] = J.Arr(wanted.Except(before).Select(r => (JsonNode?)Name(r))),
            ["rolesRemoved"] = J.Arr(before.Except(wanted).Select(r => (JsonNode?)Name(r))),
        });
    }

    /// <summary>A token for the tenant user (an AuthResultDto), refused for an inactive user or an offline tenant.</summary>
    static Reply Impersonate(Call c, JsonObject t, JsonObject u)
    {
        if (!u.B("isActive")) return Reply.Error(409, "The user is not active.");
        if (t.B("isInactive")) return Reply.Error(409, "The tenant is offline.");
        var claims = new JsonObject
        {
            ["sub"] = u.I("id").ToString(), ["email"] = u.S("email"),
            ["role"] = J.Arr(RoleNames(t, u).Select(n => (JsonNode?)n)), ["Permissions"] = string.Join(",", J.Ints(Detail(t, u).P("permissionIds"))),
            ["Capabilities"] = string.Join(",", t.A("capabilities").Objs().Select(x => NameOf(c, x.I("capabilityEnum")))),
            ["TenantKey"] = t.S("tenantKey"), ["TenantName"] = t.S("name"), ["TenantId"] = t.I("id").ToString(),
            ["EntityId"] = u.I("entityId").ToString(), ["EntityFileAs"] = u.S("entityFileAs") ?? "",
            ["IsSupportAgent"] = "false", ["IsSwitchboardUser"] = "false", ["IsSandbox"] = "false",
            ["ImpersonatedBy"] = c.User!.Email,
        };
        return Reply.Ok(c.S.Tokens.Issue(claims, u.I("id")));
    }

    // ---- email onboarding ----------------------------------------------------------------------

    // EmailProviderEnum, EmailChannelHealthEnum values as the client numbers them.
    const int ProviderImapSmtp = 2, ProviderMicrosoft365 = 5, ProviderGoogleOAuth = 7, ProviderOutlookOAuth = 8, ProviderGraphMailbox = 9;
    const int HealthUnknown = 0, HealthPass = 2, HealthFail = 4;

    static bool IsMicrosoft365(string? host) => host is not null
        && (host.Contains("office365", StringComparison.OrdinalIgnoreCase) || host.Contains("outlook", StringComparison.OrdinalIgnoreCase));

    static JsonObject? ChannelFor(JsonObject t, string? address) => t.A("emailChannels").Objs()
        .FirstOrDefault(ch => string.Equals(ch.S("address"), address, StringComparison.OrdinalIgnoreCase));

    /// <summary>What bringing a Legacy account over would do: nothing without an address, for an account Legacy marked invalid or one already a channel.</summary>
    static string Outcome(JsonObject t, JsonObject legacy) =>
        string.IsNullOrWhiteSpace(legacy.S("address")) ? "Skipped: no usable email address."
        : legacy.B("invalid") ? "Skipped: flagged invalid in Legacy."
        : ChannelFor(t, legacy.S("address")) is { } ch ? $"Skipped: channel {ch.I("id")} already exists for this address."
        : "Would import as a new channel.";

    static JsonObject Email(JsonObject t) => new()
    {
        ["tenantKey"] = t.S("tenantKey"),
        ["tenantName"] = t.S("name"),
        ["customerMailChannelId"] = t.P("customerMailChannelId")?.DeepClone(),
        ["legacyAccounts"] = J.Arr(t.A("legacyEmail").Objs().Select(l => (JsonNode?)new JsonObject
        {
            ["address"] = l.S("address") ?? "", ["host"] = l.S("host"), ["ownerUserId"] = l.P("ownerUserId")?.DeepClone(),
            ["outcome"] = Outcome(t, l), ["channelId"] = ChannelFor(t, l.S("address"))?.I("id"), ["scope"] = l.S("scope"),
            ["companyId"] = l.P("companyId")?.DeepClone(), ["ownerEmail"] = l.S("ownerEmail"),
        })),
        ["channels"] = t.A("emailChannels").DeepClone(),
    };

    static Reply ImportEmail(Call c, JsonObject t)
    {
        var addresses = c.BodyObj.A("addresses").Select(J.Str).OfType<string>().ToList();
        if (addresses.Count == 0) return Reply.Error(400, "Pick at least one account to bring over.");
        foreach (var address in addresses)
        {
            var legacy = t.A("legacyEmail").Objs().Where(l => string.Equals(l.S("address"), address, StringComparison.OrdinalIgnoreCase)).ToList();
            var importable = legacy.FirstOrDefault(l => Outcome(t, l).StartsWith("Would import"));
            if (importable is null) return Reply.Error(400, legacy.Count == 0 ? $"Legacy has no account {address}." : $"{address}: {Outcome(t, legacy[0])}");
            var owner = importable.S("scope") == "User" ? importable.P("ownerUserId")?.DeepClone() : null;
            t.List("emailChannels").Add(new JsonObject
            {
                ["id"] = c.Store.NewId(), ["name"] = address, ["displayName"] = t.S("name"), ["address"] = address,
                ["providerType"] = IsMicrosoft365(importable.S("host")) ? ProviderMicrosoft365 : ProviderImapSmtp,
                ["stream"] = 0, ["purpose"] = 0, ["ownerUserId"] = owner, ["ownerUserName"] = owner is null ? null : importable.S("ownerEmail"),
                ["settings"] = new JsonObject { ["host"] = importable.S("host") }, ["hasSecrets"] = importable.B("password"),
                ["allowAutomatedMail"] = false, ["healthStatus"] = HealthUnknown, ["sendOnly"] = false, ["canSend"] = true, ["canReceive"] = true,
            });
        }
        return Reply.Ok(Email(t));
    }

    static Reply ChangeChannel(Call c, Func<JsonObject, JsonObject, Reply> f) => Change(c, t =>
        t.A("emailChannels").Objs().FirstOrDefault(ch => ch.I("id") == c.ArgI("channelId")) is { } ch
            ? f(t, ch) : Reply.Error(404, $"The tenant has no email channel {c.ArgI("channelId")}."));

    /// <summary>Signs in with the password brought from Legacy; Microsoft 365 no longer takes a password.</summary>
    static Reply TestChannel(JsonObject t, JsonObject ch)
    {
        var (health, message) = !ch.B("hasSecrets") ? (HealthFail, "no password was brought over")
            : ch.I("providerType") == ProviderMicrosoft365 ? (HealthFail, "Microsoft 365 needs a sign-in with Microsoft")
            : (HealthPass, (string?)null);
        ch.Set("healthStatus", health);
        ch.Set("healthMessage", message);
        ch.Set("isVerified", health == HealthPass);
        return Reply.Ok(Email(t));
    }

    /// <summary>Only a mailbox that signed in carries customer mail; it turns on automated mail.</summary>
    static Reply CustomerMail(JsonObject t, JsonObject ch)
    {
        if (ch.I("healthStatus") != HealthPass) return Reply.Error(409, "Test the mailbox first: only a mailbox that signed in can carry customer mail.");
        ch.Set("allowAutomatedMail", true);
        t.Set("customerMailChannelId", ch.I("id"));
        return Reply.Ok(Email(t));
    }

    static Reply SendOnly(Call c, JsonObject t, JsonObject ch)
    {
        if (ch.I("providerType") is ProviderGoogleOAuth or ProviderOutlookOAuth or ProviderGraphMailbox) return Reply.Error(400, "A mailbox signed in with Google or Microsoft can't be send only.");
        ch.Set("sendOnly", c.QB("on") == true);
        ch.Set("canReceive", c.QB("on") != true);
        return Reply.Ok(Email(t));
    }

    // ---- tenant access -------------------------------------------------------------------------

    static Reply TenantAccess(Call c)
    {
        var email = c.Q("email")?.Trim();
        var g = GlobalUsers(c).FirstOrDefault(x => string.Equals(x.S("email"), email, StringComparison.OrdinalIgnoreCase));
        if (g is null) return Reply.Error(404, $"No global user {email}.");
        return Reply.Ok(Access(c, g));
    }

    static JsonObject Access(Call c, JsonObject g)
    {
        var tenants = new JsonArray();
        var addable = new JsonArray();
        foreach (var t in Tenants(c))
        {
            var u = Users(t).FirstOrDefault(x => x.I("globalUserId") == g.I("id"));
            if (u is null)
            {
                addable.Add(new JsonObject { ["tenantId"] = t.I("id"), ["tenantName"] = t.S("name") });
                continue;
            }
            tenants.Add(new JsonObject
            {
                ["tenantId"] = t.I("id"), ["tenantKey"] = t.S("tenantKey"), ["tenantName"] = t.S("name"), ["tenantUserId"] = u.I("id"),
                ["entityId"] = u.I("entityId"), ["firstName"] = g.S("firstName"), ["lastName"] = g.S("lastName"), ["isActive"] = u.B("isActive"),
                ["isAgent"] = false, ["tenantResolves"] = !t.B("isInactive"), ["isEntitled"] = u.B("isActive") && !t.B("isInactive"),
                ["notEntitledReason"] = t.B("isInactive") ? "The tenant is offline." : u.B("isActive") ? null : "The user is not active.",
            });
        }
        return new JsonObject
        {
            ["isSwitchboardUser"] = tenants.Count > 1, ["globalUserId"] = g.I("id"), ["email"] = g.S("email"),
            ["tenants"] = tenants, ["addableTenants"] = addable,
        };
    }

    static Reply ChangeAccess(Call c, bool add)
    {
        var b = c.BodyObj;
        var g = GlobalUsers(c).FirstOrDefault(x => x.I("id") == b.I("globalUserId"));
        var t = Tenants(c).FirstOrDefault(x => x.I("id") == b.I("tenantId"));
        if (g is null || t is null) return Reply.Error(404, "No such user or tenant.");
        var item = new JsonObject { ["globalUserId"] = g.I("id"), ["success"] = true };
        var u = Users(t).FirstOrDefault(x => x.I("globalUserId") == g.I("id"));
        if (add && u is null)
        {
            u = AddUser(c, t, g.I("id"), g.S("email") ?? "", g.S("firstName"), g.S("lastName"), null);
            item.Set("tenantUserCreated", true);
            item.Set("companyLinkNeeded", !u.Has("companyId"));
        }
        else if (add) u!.Set("isActive", true);
        else if (u is not null) u.Set("isActive", false);
        else item.Set("warning", $"{g.S("email")} has no access to {t.S("name")}.");
        item.Set("tenantUserId", u?.I("id"));
        c.Store.Coll(Coll).Put(t.I("entityId").ToString(), t);
        return Reply.Ok(new JsonObject { ["items"] = new JsonArray(item) });
    }
}
