// Stands in for the product's server: the maintenance screens' own answers. System settings: the
// setting groups and catalog (seed "settingTypes"/"settings"), the stored values per scope (tenant-wide,
// per company, per user) with the effective value, and saving/clearing values. Companies: the
// maintenance list and record, read from and written to the cached companies lookup. Sandbox: the
// signed-in site's disposable copy, which comes up a few seconds after it is asked for, expires after
// its time to live, can be extended while up, and is gone a few seconds after a delete. Message
// templates: the providers (seed "messageTemplateProviders") and each provider's templates. Payment
// providers: per company, one per processor kind (seed "paymentProcessors": the kinds and their
// fields); a secret field is stored but never sent back, and a left-out field keeps its stored value.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Maintenance
{
    const string Values = "setting-values";
    const int Environment = 1, Company = 2, User = 4;

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET setting/types"] = SettingTypes;
        h["GET setting/catalog"] = Catalog;
        h["GET setting/{settingId}/values"] = c => ScopeValues(c, c.ArgI("settingId"));
        h["POST setting/values"] = SaveValues;
        h["GET companies/maintenance"] = c => Reply.Ok(J.Arr(Companies(c).Items.Select(x => (JsonNode?)CompanyRow(c, x))));
        h["GET companies/{companyId}/maintenance"] = c =>
        {
            var company = Companies(c).Get(c.ArgI("companyId"));
            return company is null ? Reply.Error(404, $"No company {c.ArgI("companyId")}.") : Reply.Ok(CompanyRecord(c, company));
        };
        h["POST companies/maintenance"] = SaveCompany;
        h["GET messagetemplate/providers"] = c => Reply.Ok(c.S.Seed.A("messageTemplateProviders").DeepClone());
        h["GET messagetemplate/provider/{providerKey}"] = c =>
            c.S.Seed.A("messageTemplateProviders").Objs().FirstOrDefault(p => ProviderIndex(p.P("key")) == ProviderIndex(JsonValue.Create(c.Arg("providerKey")))) is { } provider
                ? Reply.Ok(provider.DeepClone()) : Reply.Error(404, $"No template provider {c.Arg("providerKey")}.");
        h["GET messagetemplate/provider/{providerKey}/templates"] = c => Reply.Ok(J.Arr(c.Store.Coll("messagetemplate").Items
            .Where(t => ProviderIndex(t.P("providerKey")) == ProviderIndex(JsonValue.Create(c.Arg("providerKey"))))
            .OrderBy(t => t.S("name"), StringComparer.OrdinalIgnoreCase).Select(t => (JsonNode?)t.DeepClone())));
        h["GET messagetemplate/templates"] = c => Reply.Ok(J.Arr(c.Store.Coll("messagetemplate").Items
            .OrderBy(t => t.S("name"), StringComparer.OrdinalIgnoreCase).Select(t => (JsonNode?)new JsonObject
            {
                ["id"] = t.I("id"), ["name"] = t.S("name"), ["providerKey"] = t.P("providerKey")?.DeepClone(), ["isActive"] = t.B("isActive"),
                ["hasSmsVersion"] = !string.IsNullOrWhiteSpace(t.S("smsBody")),
                ["hasEmailVersion"] = !string.IsNullOrWhiteSpace(t.S("emailBody")),
                ["messageType"] = (string.IsNullOrWhiteSpace(t.S("smsBody")) ? 0 : 1) | (string.IsNullOrWhiteSpace(t.S("emailBody")) ? 0 : 2),
            })));
        h["POST messagetemplate"] = c =>
        {
            if (string.IsNullOrWhiteSpace(c.BodyObj.S("name"))) return Reply.Error(400, "A template needs a name.");
            var doc = c.BodyObj.Clone()!;
            doc.Set("id", 0);
            c.Store.Upsert("messagetemplate", doc);
            return Reply.Ok(doc.DeepClone());
        };
        h["GET payment-providers"] = c => Reply.Ok(J.Arr(c.Store.Coll(Providers).Items.Select(p => (JsonNode?)ProviderRow(c, p))));
        h["GET payment-providers/editor"] = c =>
        {
            int id = c.QI("id") ?? 0;
            var stored = id > 0 ? c.Store.Coll(Providers).Get(id) : null;
            if (id > 0 && stored is null) return Reply.Error(404, $"No payment provider {id}.");
            var values = J.Parse(stored?.S("payload") ?? "{}") as JsonObject ?? new JsonObject();
            return Reply.Ok(new JsonObject
            {
                ["id"] = id, ["companyId"] = stored?.I("companyId") ?? 0,
                ["selectedProviderType"] = stored?.I("providerType") ?? Processors(c).First().I("providerType"),
                ["isActive"] = stored?.B("isActive") ?? false, ["merchantId"] = stored?.S("merchantId"),
                ["variants"] = J.Arr(Processors(c).Select(v => (JsonNode?)new JsonObject
                {
                    ["providerType"] = v.I("providerType"), ["label"] = v.S("label"),
                    ["fields"] = J.Arr(v.A("fields").Objs().Select(f => (JsonNode?)new JsonObject
                    {
                        ["key"] = f.S("key"), ["label"] = f.S("label"), ["type"] = f.I("type"),
                        ["currentValue"] = f.I("type") == 1 || stored?.I("providerType") != v.I("providerType") ? null : values.S(f.S("key")!),
                    })),
                })),
            });
        };
        h["PUT payment-providers"] = c =>
        {
            var b = c.BodyObj;
            var kind = Processors(c).FirstOrDefault(v => v.I("providerType") == b.I("providerType"));
            if (kind is null) return Reply.Error(400, "Choose a payment processor.");
            if (Companies(c).Get(b.I("companyId")) is null) return Reply.Error(400, "Choose a company.");
            var existing = b.I("id") > 0 ? c.Store.Coll(Providers).Get(b.I("id")) : null;
            if (b.I("id") > 0 && existing is null) return Reply.Error(404, $"No payment provider {b.I("id")}.");
            if (c.Store.Coll(Providers).Items.Any(p => p.I("id") != b.I("id") && p.I("companyId") == b.I("companyId") && p.I("providerType") == b.I("providerType")))
                return Reply.Error(409, $"This company already has a {kind.S("label")} provider.");
            var values = existing?.I("providerType") == b.I("providerType") ? J.Parse(existing.S("payload") ?? "{}") as JsonObject ?? new JsonObject() : new JsonObject();
            if (J.Parse(b.S("payload") ?? "{}") is JsonObject sent)
                foreach (var (key, value) in sent) values[key] = value?.DeepClone();
            var doc = new JsonObject
            {
                ["id"] = b.I("id"), ["companyId"] = b.I("companyId"), ["providerType"] = b.I("providerType"),
                ["isActive"] = b.B("isActive"), ["merchantId"] = b.S("merchantId"), ["payload"] = values.ToJsonString(),
            };
            c.Store.Upsert(Providers, doc);
            if (doc.B("isActive")) Activate(c, doc);
            return Reply.Ok(ProviderRow(c, doc));
        };
        h["POST payment-providers/{id}/active/{isActive}"] = c =>
        {
            var p = c.Store.Coll(Providers).Get(c.ArgI("id"));
            if (p is null) return Reply.Error(404, $"No payment provider {c.ArgI("id")}.");
            bool on = string.Equals(c.Arg("isActive"), "true", StringComparison.OrdinalIgnoreCase);
            p.Set("isActive", on);
            if (on) Activate(c, p);
            return Reply.NoContent;
        };
        h["DELETE payment-providers/{id}"] = c =>
            c.Store.Remove(Providers, c.ArgI("id").ToString()) is null ? Reply.Error(404, $"No payment provider {c.ArgI("id")}.") : Reply.NoContent;
        h["GET sandbox/mine/status"] = c => Reply.Ok(SandboxStatus(c));
        h["POST sandbox/mine/provision"] = c =>
        {
            int ttl = c.BodyObj.I("ttlHours");
            if (ttl <= 0) return Reply.Error(400, "A sandbox needs a time to live of at least one hour.");
            if (SandboxStatus(c).I("status") is NotStarted or Up) return Reply.Error(409, "The site already has a sandbox.");
            var now = DateTime.UtcNow;
            c.Store.SetDoc(Sandbox, new JsonObject
            {
                ["readyUtc"] = J.IsoUtc(now.AddSeconds(4)), ["expiresAtUtc"] = J.IsoUtc(now.AddHours(ttl)),
                ["databaseName"] = $"{c.S.Seed.O("site").S("tenantKey")}_sandbox",
            });
            return Reply.Ok(new JsonObject { ["jobId"] = Job(c, "Copying the site's data…", TimeSpan.FromSeconds(4)) });
        };
        h["POST sandbox/mine/extend"] = c =>
        {
            int ttl = c.BodyObj.I("ttlHours");
            if (ttl <= 0) return Reply.Error(400, "Extend by at least one hour.");
            if (SandboxStatus(c).I("status") != Up) return Reply.Error(409, "There is no running sandbox to extend.");
            var doc = (JsonObject)c.Store.Doc(Sandbox)!;
            doc.Set("expiresAtUtc", J.IsoUtc(J.Utc(doc.S("expiresAtUtc"))!.Value.AddHours(ttl)));
            return Reply.Ok(SandboxStatus(c));
        };
        h["POST sandbox/mine/delete"] = c =>
        {
            if (c.Store.Doc(Sandbox) is not JsonObject doc) return Reply.Error(409, "There is no sandbox to delete.");
            doc.Set("deletedUtc", J.IsoUtc(DateTime.UtcNow.AddSeconds(3)));
            return Reply.Ok(new JsonObject { ["jobId"] = Job(c, "Deleting the sandbox…", TimeSpan.FromSeconds(3)) });
        };
    }

    /// <summary>A sandbox job: its progress on the hub (JobProgress: running now, completed when it is done).</summary>
    static string Job(Call c, string stage, TimeSpan takes)
    {
        var id = Guid.NewGuid();
        var server = c.S;
        string tenant = server.Seed.O("site").S("tenantKey") ?? "", user = c.User?.Email ?? "";
        JsonObject Progress(int status, string text, int index) => new()
        {
            ["jobId"] = id.ToString(), ["tenantKey"] = tenant, ["userName"] = user, ["jobType"] = 0,
            ["stage"] = text, ["stageIndex"] = index, ["stageCount"] = 2, ["status"] = status,
            ["processed"] = index, ["failed"] = 0, ["message"] = text, ["failures"] = new JsonArray(),
        };
        c.After.Add(async () =>
        {
            await Task.Delay(200);
            await server.SendHub("JobProgress", Progress(0, stage, 0));
            await Task.Delay(takes);
            await server.SendHub("JobProgress", Progress(4, "Done.", 1));
        });
        return id.ToString();
    }

    const string Providers = "payment-providers";

    static IEnumerable<JsonObject> Processors(Call c) => c.S.Seed.A("paymentProcessors").Objs();

    /// <summary>One active provider per company: turning one on turns the company's others off.</summary>
    static void Activate(Call c, JsonObject provider)
    {
        foreach (var other in c.Store.Coll(Providers).Items.Where(p => p.I("companyId") == provider.I("companyId") && p.I("id") != provider.I("id")))
            other.Set("isActive", false);
    }

    static JsonObject ProviderRow(Call c, JsonObject p) => new()
    {
        ["id"] = p.I("id"), ["companyId"] = p.I("companyId"), ["providerType"] = p.I("providerType"),
        ["isActive"] = p.B("isActive"), ["merchantId"] = p.S("merchantId"),
        ["companyName"] = Companies(c).Get(p.I("companyId"))?.S("name") ?? "",
        ["providerTypeName"] = Processors(c).FirstOrDefault(v => v.I("providerType") == p.I("providerType"))?.S("label") ?? "",
    };

    static readonly string[] ProviderKeys = ["Member", "Twilio", "Fulfillment"];

    /// <summary>A provider key as the client sends it: its number, or its name (in a path or a body).</summary>
    static int ProviderIndex(JsonNode? key) => J.Int(key) ?? Array.FindIndex(ProviderKeys, k => string.Equals(k, J.Str(key), StringComparison.OrdinalIgnoreCase));

    const string Sandbox = "sandbox:mine";
    const int NotProvisioned = 1, NotStarted = 2, Up = 3;

    static JsonObject SandboxStatus(Call c)
    {
        var now = DateTime.UtcNow;
        var doc = c.Store.Doc(Sandbox) as JsonObject;
        if (doc is not null && (J.Utc(doc.S("deletedUtc")) <= now || J.Utc(doc.S("expiresAtUtc")) <= now))
        {
            c.Store.SetDoc(Sandbox, null);
            doc = null;
        }
        if (doc is null) return new JsonObject { ["exists"] = false, ["status"] = NotProvisioned };
        bool up = J.Utc(doc.S("readyUtc")) <= now;
        return new JsonObject
        {
            ["exists"] = true, ["status"] = up ? Up : NotStarted, ["databaseName"] = doc.S("databaseName"),
            ["expiresAtUtc"] = doc.S("expiresAtUtc"),
            ["statusMessage"] = doc.Has("deletedUtc") ? "Deleting…" : up ? "Running" : "Copying the site's data…",
        };
    }

    static IEnumerable<JsonObject> Definitions(Call c) => c.S.Seed.A("settings").Objs();

    static Reply SettingTypes(Call c) => Reply.Ok(J.Arr(c.S.Seed.A("settingTypes").Objs().Select(t =>
    {
        var o = t.Clone()!;
        o.Set("settingCount", Definitions(c).Count(d => d.I("settingTypeId") == t.I("id")));
        return (JsonNode?)o;
    })));

    static Reply Catalog(Call c)
    {
        int? type = c.QI("settingTypeId");
        string? search = c.Q("search");
        var names = c.S.Seed.A("settingTypes").Objs().ToDictionary(t => t.I("id"), t => t.S("name"));
        return Reply.Ok(J.Arr(Definitions(c)
            .Where(d => type is null or 0 || d.I("settingTypeId") == type)
            .Where(d => string.IsNullOrWhiteSpace(search)
                        || (d.S("name") ?? "").Contains(search, StringComparison.OrdinalIgnoreCase)
                        || (d.S("displayName") ?? "").Contains(search, StringComparison.OrdinalIgnoreCase))
            .Select(d =>
            {
                var o = d.Clone()!;
                o.Set("settingTypeName", names.GetValueOrDefault(d.I("settingTypeId")));
                return (JsonNode?)o;
            })));
    }

    static string Key(int settingId, int? companyId, int? userId) => $"{settingId}:{companyId ?? 0}:{userId ?? 0}";

    static JsonObject Entry(Call c, JsonObject stored)
    {
        int companyId = stored.I("companyId"), userId = stored.I("userId");
        string? target = userId != 0 ? c.Store.Coll("users").Get(userId)?.S("email")
            : companyId != 0 ? Companies(c).Get(companyId)?.S("shortName") : null;
        return new JsonObject
        {
            ["companyId"] = companyId == 0 ? null : companyId,
            ["userId"] = userId == 0 ? null : userId,
            ["scopeTargetName"] = target,
            ["hasValue"] = true,
            ["value"] = stored.S("value"),
        };
    }

    static Reply ScopeValues(Call c, int settingId)
    {
        var def = Definitions(c).FirstOrDefault(d => d.I("id") == settingId);
        if (def is null) return Reply.Error(404, $"No setting {settingId}.");
        var stored = c.Store.Coll(Values).Items.Where(v => v.I("settingId") == settingId).ToList();
        var env = stored.FirstOrDefault(v => v.I("companyId") == 0 && v.I("userId") == 0);
        var companies = stored.Where(v => v.I("companyId") != 0 && v.I("userId") == 0).ToList();
        var users = stored.Where(v => v.I("userId") != 0).ToList();

        // The effective value for the asked company: its own override, else the tenant-wide value, else the default.
        int companyId = c.QI("companyId") ?? 0;
        var forCompany = companies.FirstOrDefault(v => v.I("companyId") == companyId);
        var (effective, scope) = forCompany is not null ? (forCompany.S("value"), Company)
            : env is not null ? (env.S("value"), Environment)
            : (def.S("defaultValue"), 0);

        return Reply.Ok(new JsonObject
        {
            ["settingId"] = settingId,
            ["environment"] = env is null ? null : Entry(c, env),
            ["companies"] = J.Arr(companies.Select(v => (JsonNode?)Entry(c, v))),
            ["users"] = J.Arr(users.Select(v => (JsonNode?)Entry(c, v))),
            ["effectiveValue"] = effective,
            ["effectiveScope"] = scope,
        });
    }

    static Reply SaveValues(Call c)
    {
        var body = c.BodyObj;
        int settingId = body.I("settingId");
        var def = Definitions(c).FirstOrDefault(d => d.I("id") == settingId);
        if (def is null) return Reply.Error(404, $"No setting {settingId}.");
        if (!def.B("isEditable")) return Reply.Error(400, def.S("readOnlyReason") ?? $"{def.S("displayName")} can't be edited.");
        int allowed = def.I("scope");

        foreach (var v in body.A("values").Objs())
        {
            int? companyId = J.Int(v.P("companyId")) is > 0 ? v.I("companyId") : null;
            int? userId = J.Int(v.P("userId")) is > 0 ? v.I("userId") : null;
            int scope = userId is not null ? User : companyId is not null ? Company : Environment;
            if ((allowed & scope) == 0)
                return Reply.Error(400, $"{def.S("displayName")} can't be set at that scope.");
            if (def.O("editor").I("maxLength") is > 0 and var max && (v.S("value") ?? "").Length > max)
                return Reply.Error(400, $"{def.S("displayName")} is longer than {max} characters.");
        }

        foreach (var v in body.A("cleared").Objs())
            c.Store.Remove(Values, Key(settingId, J.Int(v.P("companyId")), J.Int(v.P("userId"))));
        foreach (var v in body.A("values").Objs())
        {
            int companyId = v.I("companyId"), userId = v.I("userId");
            var key = Key(settingId, companyId, userId);
            var value = v.S("value");
            if (value is null) { c.Store.Remove(Values, key); continue; }
            c.Store.Coll(Values).Put(key, new JsonObject
            {
                ["settingId"] = settingId, ["companyId"] = companyId, ["userId"] = userId, ["value"] = value,
            });
            c.Store.Touched.Add(Values);
        }
        return Reply.NoContent;
    }

    static Coll Companies(Call c) => c.Store.Coll(Meta.Coll("companies"));

    static string FileAs(Call c, JsonObject company)
    {
        int entityId = company.I("entityId");
        var entity = entityId == 0 ? null : c.Store.Coll("entities").Get(entityId)?.O("entityDto");
        return entity?.S("fileAs") ?? company.S("name") ?? "";
    }

    static JsonObject CompanyRow(Call c, JsonObject company) => new()
    {
        ["id"] = company.I("id"),
        ["entityId"] = company.I("entityId"),
        ["shortName"] = company.S("shortName") ?? "",
        ["entityFileAs"] = FileAs(c, company),
    };

    static JsonObject CompanyRecord(Call c, JsonObject company)
    {
        var o = CompanyRow(c, company);
        o["invoiceAddress"] = company.S("invoiceAddress");
        o["thankYou"] = company.S("thankYou");
        o["hasLogo"] = company.B("hasLogo");
        return o;
    }

    static Reply SaveCompany(Call c)
    {
        var body = c.BodyObj;
        if (string.IsNullOrWhiteSpace(body.S("shortName"))) return Reply.Error(400, "A company needs a short name.");
        var existing = body.I("id") > 0 ? Companies(c).Get(body.I("id")) : null;
        var doc = existing?.Clone() ?? new JsonObject { ["name"] = body.S("shortName") };
        foreach (var field in new[] { "id", "entityId", "shortName", "invoiceAddress", "thankYou" })
            doc.Set(field, body.P(field)?.DeepClone());
        c.Store.Upsert(Meta.Coll("companies"), doc);
        return Reply.Ok(CompanyRecord(c, doc));
    }
}
