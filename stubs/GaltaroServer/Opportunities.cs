// Stands in for the product's server: deal pipelines and the opportunities that move through their stages.
// A "Deals" pipeline (Lead, Qualified, Proposal, Won, Lost), with one open opportunity, and a "Sales" pipeline
// are seeded, both of the deal subject, which the board and the create dialog both list. An
// opportunity is answered with its pipeline, stage, entity and owner names; a new one starts in the first
// stage of its pipeline (its history row a Manual trigger); a move records a MovedByHand history row and
// closes it in a Won/Lost stage, and is refused (as its move option lists the fields) into a stage whose required-to-enter
// fields the opportunity lacks; pause/resume keep the pause. Every write goes out on the hub as OpportunityChanged.
// Pipeline templates are kept by the server (seed "pipelineTemplates", built in; an administrator publishes a pipeline
// into the shared catalog and removes catalog entries); a copy is saved as the editor's save is. Routes not handled
// here (links, the appointment subject routes) take the generic answer (Generic.cs).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Opportunities
{
    const string Pipelines = "pipelines";
    const string Coll = "opportunities";
    const string History = "opportunities/history";
    const string Templates = "pipelines/templates";

    // PipelineSubjectEnum.Sales (= Opportunity = Opportunities); PipelineStageKindEnum Open/Won/Lost;
    // PipelineTriggerTypeEnum Manual/MovedByHand (the client sends enums as numbers).
    const int SubjectDeals = 5;
    const int KindOpen = 0, KindWon = 3, KindLost = 4;
    const int TriggerManual = 0, TriggerMovedByHand = 1;

    public static void Seed(Server s)
    {
        var store = s.Store;
        AddPipeline(store, 900, "Deals", SubjectDeals, 0);
        AddPipeline(store, 920, "Sales", SubjectDeals, 1);
        var now = DateTime.UtcNow;
        store.Upsert(Coll, new JsonObject
        {
            ["id"] = 911, ["name"] = "Yard containment install", ["entityId"] = 3, ["subject"] = SubjectDeals, ["pipelineId"] = 900,
            ["pipelineStageId"] = 902, ["value"] = 2400, ["ownerUserId"] = 1, ["source"] = "Referral",
            ["stageEnteredTime"] = J.IsoUtc(now.AddDays(-3)), ["createTime"] = J.IsoUtc(now.AddDays(-10)),
        });
        foreach (var t in s.Seed.A("pipelineTemplates").Objs()) store.Coll(Templates).Put(t.S("key")!, t.Clone()!);
    }

    static void AddPipeline(Store store, int id, string name, int subject, int sortOrder)
    {
        var stages = new JsonArray();
        var names = new[] { ("Lead", KindOpen, 10), ("Qualified", KindOpen, 30), ("Proposal", KindOpen, 60), ("Won", KindWon, 100), ("Lost", KindLost, 0) };
        for (int i = 0; i < names.Length; i++)
        {
            var (stage, kind, probability) = names[i];
            stages.Add(new JsonObject
            {
                ["id"] = id + 1 + i, ["pipelineId"] = id, ["name"] = stage, ["kind"] = kind, ["probability"] = probability,
                ["sortOrder"] = i, ["color"] = 0, ["requiredFields"] = new JsonArray(), ["actions"] = new JsonArray(),
            });
        }
        store.SeenId(id + names.Length);
        store.Upsert(Pipelines, new JsonObject
        {
            ["id"] = id, ["name"] = name, ["description"] = "From first contact to a signed deal", ["isActive"] = true,
            ["sortOrder"] = sortOrder, ["subject"] = subject, ["stages"] = stages, ["transitions"] = new JsonArray(),
            ["copyNotes"] = new JsonArray(),
        });
    }

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET pipelines"] = c => Reply.Ok(J.Arr(c.Store.Coll(Pipelines).Items
            .Where(p => c.QB("includeInactive") == true || p.P("isActive")?.GetValue<bool>() != false)
            .Select(p => (JsonNode?)Pipeline(c, p))));
        h["GET pipelines/{id}"] = c => c.Store.Coll(Pipelines).Get(c.ArgI("id")) is { } p
            ? Reply.Ok(Pipeline(c, p)) : Reply.Error(404, $"No pipeline {c.ArgI("id")}.");
        h["POST pipelines"] = SavePipeline;
        h["GET pipelines/templates"] = c => Reply.Ok(J.Arr(c.Store.Coll(Templates).Items.Select(t => (JsonNode?)t.DeepClone())));
        h["POST pipelines/templates/{key}/copy"] = CopyTemplate;
        h["GET pipelines/catalog/can-publish"] = c => Reply.Ok(Security.IsAdmin(c));
        h["POST pipelines/{pipelineId}/publish"] = Publish;
        h["DELETE pipelines/templates/{key}"] = c =>
        {
            if (!Security.IsAdmin(c)) return Reply.Error(403, "Only an administrator may change the catalog.");
            if (c.Store.Coll(Templates).Get(c.Arg("key")) is not { } t || !t.B("isCatalog"))
                return Reply.Error(404, $"No catalog entry {c.Arg("key")}.");
            c.Store.Remove(Templates, c.Arg("key"));
            return Reply.NoContent;
        };

        h["GET opportunities"] = c => Reply.Ok(J.Arr(c.Store.Coll(Coll).Items
            .Where(o => c.QI("pipelineId") is not { } pid || o.I("pipelineId") == pid)
            .Where(o => c.QI("entityId") is not { } eid || o.I("entityId") == eid)
            .Where(o => c.QI("ownerUserId") is not { } uid || o.I("ownerUserId") == uid)
            .Where(o => c.QB("openOnly") != true || o.S("closedTime") is null)
            .Select(o => (JsonNode?)Opportunity(c, o))));
        h["GET opportunities/{id}"] = c => Find(c) is { } o ? Reply.Ok(Opportunity(c, o)) : Missing(c);
        h["POST opportunities"] = SaveOpportunity;
        h["DELETE opportunities/{id}"] = c =>
        {
            var removed = c.Store.Remove(Coll, c.Arg("id"));
            if (removed is null) return Missing(c);
            Changed(c, removed, null);
            return Reply.NoContent;
        };
        h["GET opportunities/{id}/history"] = c => Reply.Ok(J.Arr(c.Store.Coll(History).Items
            .Where(x => x.I("opportunityId") == c.ArgI("id")).Reverse().Select(x => (JsonNode?)x.DeepClone())));
        h["GET opportunities/{id}/move-options"] = c =>
        {
            if (Find(c) is not { } o) return Missing(c);
            var pipeline = c.Store.Coll(Pipelines).Get(o.I("pipelineId"));
            return Reply.Ok(J.Arr(pipeline.A("stages").Objs().Where(s => s.I("id") != o.I("pipelineStageId"))
                .Select(s => (JsonNode?)new JsonObject
                {
                    ["toStageId"] = s.I("id"), ["stageName"] = s.S("name"), ["pipelineName"] = pipeline.S("name"),
                    ["missingFields"] = J.Arr(MissingFields(o, s).Select(f => (JsonNode?)f)), ["cancelReasons"] = new JsonArray(),
                })));
        };
        h["POST opportunities/{id}/move"] = c =>
        {
            if (Find(c) is not { } o) return Missing(c);
            var to = c.BodyObj.I("toStageId");
            if (StageOf(c, to) is not { } target) return Reply.Error(400, $"No stage {to}.");
            if (MissingFields(o, target.Stage) is { Count: > 0 } missing) return Reply.Error(400, $"Fill in first: {string.Join(", ", missing)}.");
            var from = o.I("pipelineStageId");
            var fromPipeline = o.I("pipelineId");
            o.Set("pipelineStageId", to);
            o.Set("pipelineId", target.Pipeline.I("id"));
            o.Set("stageEnteredTime", J.IsoUtc(DateTime.UtcNow));
            var kind = target.Stage.I("kind");
            o.Set("closedTime", kind is KindWon or KindLost ? J.IsoUtc(DateTime.UtcNow) : null);
            AddHistory(c, o, from, c.BodyObj.S("note"));
            Changed(c, o, fromPipeline);
            return Reply.Ok(Opportunity(c, o));
        };
        h["POST opportunities/{id}/pause"] = c =>
        {
            if (Find(c) is not { } o) return Missing(c);
            o.Set("pausedUntil", c.BodyObj.S("until"));
            o.Set("pauseNote", c.BodyObj.S("note"));
            Changed(c, o, null);
            return Reply.Ok(Opportunity(c, o));
        };
        h["POST opportunities/{id}/resume"] = c =>
        {
            if (Find(c) is not { } o) return Missing(c);
            o.Set("pausedUntil", null);
            o.Set("pauseNote", null);
            Changed(c, o, null);
            return Reply.Ok(Opportunity(c, o));
        };
    }

    static JsonObject? Find(Call c) => c.Store.Coll(Coll).Get(c.ArgI("id"));

    static Reply Missing(Call c) => Reply.Error(404, $"No opportunity {c.ArgI("id")}.");

    /// <summary>The stage's required-to-enter fields the opportunity has no value in (none, or a blank one).</summary>
    static List<string> MissingFields(JsonObject o, JsonObject stage) =>
        stage.A("requiredFields").Select(J.Str).OfType<string>().Where(f => string.IsNullOrWhiteSpace(o.S(f))).ToList();

    static (JsonObject Pipeline, JsonObject Stage)? StageOf(Call c, int stageId)
    {
        foreach (var p in c.Store.Coll(Pipelines).Items)
            if (p.A("stages").Objs().FirstOrDefault(s => s.I("id") == stageId) is { } stage) return (p, stage);
        return null;
    }

    static JsonObject Pipeline(Call c, JsonObject p)
    {
        var doc = p.DeepClone().AsObject();
        doc.Set("openCount", c.Store.Coll(Coll).Items.Count(o => o.I("pipelineId") == p.I("id") && o.S("closedTime") is null));
        return doc;
    }

    static Reply SavePipeline(Call c) => SavePipeline(c, c.BodyObj.DeepClone().AsObject());

    static Reply SavePipeline(Call c, JsonObject doc)
    {
        doc.Remove("openCount");
        if (string.IsNullOrWhiteSpace(doc.S("name"))) return Reply.Error(400, "A pipeline needs a name.");
        var id = int.Parse(c.Store.Upsert(Pipelines, doc));
        var added = new Dictionary<int, int>();
        foreach (var stage in doc.A("stages").Objs())
        {
            if (stage.I("id") <= 0) stage.Set("id", added[stage.I("id")] = c.Store.NewId());
            stage.Set("pipelineId", id);
        }
        // A rule that points at a stage added in the same save (the editor's temporary id below zero) takes its new id.
        foreach (var rule in doc.A("transitions").Objs())
        {
            if (rule.I("id") <= 0) rule.Set("id", c.Store.NewId());
            if (added.TryGetValue(rule.I("toStageId"), out var to)) rule.Set("toStageId", to);
            if (rule.Int("fromStageId") is { } f && added.TryGetValue(f, out var from)) rule.Set("fromStageId", from);
        }
        return Reply.Ok(Pipeline(c, doc));
    }

    /// <summary>
    /// Makes a tenant pipeline of each of the template's pipelines, saved as the editor's save is: stages take
    /// temporary ids below zero and rules point at them by the stage names the template uses. Answers the full list.
    /// </summary>
    static Reply CopyTemplate(Call c)
    {
        if (c.Store.Coll(Templates).Get(c.Arg("key")) is not { } t) return Reply.Error(404, $"No template {c.Arg("key")}.");
        var sort = c.Store.Coll(Pipelines).Items.Select(p => p.I("sortOrder")).DefaultIfEmpty(-1).Max();
        var notes = new Dictionary<int, JsonArray>();
        foreach (var tp in t.A("pipelines").Objs())
        {
            var ids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var stages = new JsonArray();
            foreach (var st in tp.A("stages").Objs())
            {
                ids[st.S("name") ?? ""] = -(ids.Count + 1);
                stages.Add(new JsonObject
                {
                    ["id"] = -ids.Count, ["name"] = st.S("name"), ["description"] = st.S("description"), ["kind"] = st.I("kind"),
                    // The template holds a 0-1 fraction; the stage holds a percentage.
                    ["probability"] = st.P("probability") is null ? null : st.D("probability") * 100, ["color"] = st.I("color"),
                    ["sortOrder"] = stages.Count, ["requiredFields"] = st.A("requiredFields").DeepClone(),
                    ["designerX"] = st.P("designerX")?.DeepClone(), ["designerY"] = st.P("designerY")?.DeepClone(),
                    ["actions"] = J.Arr(st.A("actions").Objs().Select((a, i) => (JsonNode?)new JsonObject
                        { ["actionType"] = a.I("actionType"), ["sortOrder"] = i, ["config"] = a.O("config").DeepClone() })),
                });
            }
            var rules = new JsonArray();
            var copyNotes = new JsonArray();
            foreach (var r in tp.A("rules").Objs())
            {
                int? from = r.S("from") is { } f ? ids.GetValueOrDefault(f) : null;
                if (!ids.TryGetValue(r.S("to") ?? "", out var to) || from == 0)
                {
                    copyNotes.Add($"Rule \"{r.S("name")}\" names a stage the template lacks; add it by hand.");
                    continue;
                }
                rules.Add(new JsonObject
                {
                    ["name"] = r.S("name"), ["triggerType"] = r.I("triggerType"), ["triggerConfig"] = r.O("config").DeepClone(),
                    ["conditions"] = r.A("conditions").DeepClone(), ["allowManual"] = r.B("allowManual"),
                    ["isActive"] = !r.Has("isActive") || r.B("isActive"), ["sortOrder"] = rules.Count, ["fromStageId"] = from, ["toStageId"] = to,
                });
            }
            if (tp.O("callQueue").S("stage") is { } queue) copyNotes.Add($"Set up the call list for \"{queue}\" by hand.");
            var doc = new JsonObject
            {
                ["name"] = tp.S("name"), ["description"] = tp.S("description"), ["color"] = tp.I("color"), ["isActive"] = true,
                ["sortOrder"] = ++sort, ["templateKey"] = t.S("key"), ["entryQueryKey"] = tp.S("entryQueryKey"),
                ["subject"] = tp.I("subject"), ["stages"] = stages, ["transitions"] = rules, ["copyNotes"] = new JsonArray(),
            };
            if (SavePipeline(c, doc) is { Status: not 200 } failed) return failed;
            notes[doc.I("id")] = copyNotes;
        }
        foreach (var m in t.A("messageTemplates").Objs())
            notes.Values.FirstOrDefault()?.Add($"Add the {m.S("providerKey")} message \"{m.S("name")}\" by hand.");
        // The tenant's full list, the pipelines just made first: the screen selects the first one as the copy.
        return Reply.Ok(J.Arr(c.Store.Coll(Pipelines).Items.OrderBy(p => !notes.ContainsKey(p.I("id"))).Select(p =>
        {
            var doc = Pipeline(c, p);
            if (notes.TryGetValue(p.I("id"), out var n)) doc.Set("copyNotes", n);
            return (JsonNode?)doc;
        })));
    }

    /// <summary>
    /// Puts one of the tenant's pipelines in the catalog under a key made from the entry's name (so publishing again
    /// under the same name replaces it), stages and rules by name; a rule that hands off to another pipeline stays out.
    /// </summary>
    static Reply Publish(Call c)
    {
        if (!Security.IsAdmin(c)) return Reply.Error(403, "Only an administrator may change the catalog.");
        if (c.Store.Coll(Pipelines).Get(c.ArgI("pipelineId")) is not { } p) return Reply.Error(404, $"No pipeline {c.ArgI("pipelineId")}.");
        var body = c.BodyObj;
        var name = body.S("name")?.Trim();
        if (string.IsNullOrEmpty(name)) return Reply.Error(400, "A catalog entry needs a name.");
        var key = string.Join("-", name.ToLowerInvariant().Split(name.Where(ch => !char.IsLetterOrDigit(ch)).ToArray(),
            StringSplitOptions.RemoveEmptyEntries));
        if (key.Length == 0) key = $"pipeline-{p.I("id")}";
        var existing = c.Store.Coll(Templates).Get(key);
        if (existing is not null && !existing.B("isCatalog"))
            return Reply.Error(400, $"\"{name}\" is the name of a built-in template; pick another.");
        var stages = p.A("stages").Objs().OrderBy(s => s.I("sortOrder")).ToList();
        string? StageName(int? id) => stages.FirstOrDefault(s => s.I("id") == id)?.S("name");
        var notes = new JsonArray();
        var rules = new JsonArray();
        foreach (var r in p.A("transitions").Objs())
        {
            var fromId = J.Int(r.P("fromStageId")) is int f and > 0 ? f : (int?)null;
            var from = StageName(fromId);
            if (StageName(r.I("toStageId")) is not { } to || (fromId is not null && from is null))
            {
                notes.Add($"Rule \"{r.S("name")}\" hands off to another pipeline and was left out.");
                continue;
            }
            rules.Add(new JsonObject
            {
                ["name"] = r.S("name"), ["triggerType"] = r.I("triggerType"), ["allowManual"] = r.B("allowManual"),
                ["config"] = r.O("triggerConfig").DeepClone(), ["to"] = to, ["from"] = from,
                ["isActive"] = !r.Has("isActive") || r.B("isActive"), ["conditions"] = r.A("conditions").DeepClone(),
            });
        }
        var template = new JsonObject
        {
            ["isCatalog"] = true, ["key"] = key, ["name"] = name, ["description"] = body.S("description") ?? "",
            ["capabilities"] = body.A("capabilities").DeepClone(), ["messageTemplates"] = new JsonArray(),
            ["pipelines"] = new JsonArray(new JsonObject
            {
                ["name"] = p.S("name"), ["description"] = p.S("description"), ["color"] = p.I("color"), ["subject"] = p.I("subject"),
                ["entryQueryKey"] = p.S("entryQueryKey"), ["rules"] = rules,
                ["stages"] = J.Arr(stages.Select(s => (JsonNode?)new JsonObject
                {
                    ["name"] = s.S("name"), ["kind"] = s.I("kind"), ["description"] = s.S("description"),
                    ["requiredFields"] = s.A("requiredFields").DeepClone(),
                    ["probability"] = s.P("probability") is null ? null : s.D("probability") / 100, ["color"] = s.I("color"),
                    ["designerX"] = s.P("designerX")?.DeepClone(), ["designerY"] = s.P("designerY")?.DeepClone(),
                    ["actions"] = J.Arr(s.A("actions").Objs().OrderBy(a => a.I("sortOrder")).Select(a => (JsonNode?)new JsonObject
                        { ["actionType"] = a.I("actionType"), ["config"] = a.O("config").DeepClone() })),
                })),
            }),
        };
        c.Store.Coll(Templates).Put(key, template);
        // The pipeline remembers its entry, so the publish form opens filled in from it next time.
        p.Set("templateKey", key);
        return Reply.Ok(new JsonObject { ["replaced"] = existing is not null, ["template"] = template.DeepClone(), ["notes"] = notes });
    }

    static Reply SaveOpportunity(Call c)
    {
        var body = c.BodyObj;
        if (string.IsNullOrWhiteSpace(body.S("name"))) return Reply.Error(400, "An opportunity needs a name.");
        var existing = body.I("id") > 0 ? c.Store.Coll(Coll).Get(body.I("id")) : null;
        var doc = existing ?? new JsonObject();
        foreach (var key in new[] { "name", "value", "ownerUserId", "source", "expectedCloseDate", "notes" })
            doc.Set(key, body.P(key)?.DeepClone());
        if (existing is null)
        {
            var pipeline = c.Store.Coll(Pipelines).Get(body.I("pipelineId"));
            var first = pipeline.A("stages").Objs().OrderBy(s => s.I("sortOrder")).FirstOrDefault();
            if (first is null) return Reply.Error(400, "Pick a pipeline with stages.");
            doc.Set("entityId", body.I("entityId"));
            doc.Set("subject", pipeline.I("subject"));
            doc.Set("pipelineId", pipeline.I("id"));
            doc.Set("pipelineStageId", first.I("id"));
            doc.Set("ownerUserId", body.Int("ownerUserId") ?? c.User?.UserId);
            doc.Set("stageEnteredTime", J.IsoUtc(DateTime.UtcNow));
            doc.Set("createTime", J.IsoUtc(DateTime.UtcNow));
            c.Store.Upsert(Coll, doc);
            AddHistory(c, doc, null, null);
        }
        Changed(c, doc, null);
        return Reply.Ok(Opportunity(c, doc));
    }

    static int? Int(this JsonObject o, string name) => J.Int(o.P(name));

    static void AddHistory(Call c, JsonObject o, int? fromStageId, string? note)
    {
        var from = fromStageId is { } f ? StageOf(c, f) : null;
        var to = StageOf(c, o.I("pipelineStageId"));
        c.Store.Upsert(History, new JsonObject
        {
            ["opportunityId"] = o.I("id"), ["fromStageId"] = fromStageId, ["fromStageName"] = from?.Stage.S("name"),
            ["fromPipelineName"] = from?.Pipeline.S("name"), ["toStageId"] = o.I("pipelineStageId"),
            ["toStageName"] = to?.Stage.S("name"), ["toPipelineName"] = to?.Pipeline.S("name"),
            ["triggerType"] = fromStageId is null ? TriggerManual : TriggerMovedByHand,
            ["note"] = note, ["createTime"] = J.IsoUtc(DateTime.UtcNow), ["userName"] = c.User?.Email,
        });
    }

    static void Changed(Call c, JsonObject o, int? fromPipelineId) =>
        c.Push("OpportunityChanged", new JsonObject
        {
            ["opportunityId"] = o.I("id"), ["entityId"] = o.I("entityId"), ["pipelineId"] = o.I("pipelineId"),
            ["fromPipelineId"] = fromPipelineId,
        });

    /// <summary>The stored opportunity with the names the client shows.</summary>
    static JsonObject Opportunity(Call c, JsonObject o)
    {
        var doc = o.DeepClone().AsObject();
        if (StageOf(c, o.I("pipelineStageId")) is { } at)
        {
            doc.Set("pipelineName", at.Pipeline.S("name"));
            doc.Set("stageName", at.Stage.S("name"));
            doc.Set("stageKind", at.Stage.I("kind"));
            doc.Set("stageColor", at.Stage.I("color"));
            doc.Set("probability", at.Stage.P("probability")?.DeepClone());
        }
        if (Entities.Find(c.Store, o.I("entityId")) is { } entity) doc.Set("entityName", Entities.Header(entity).S("fileAs"));
        if (o.Int("ownerUserId") is { } owner && c.Store.Coll("users").Get(owner) is { } user)
            doc.Set("ownerName", Entities.Find(c.Store, user.I("entityId")) is { } person ? Entities.Header(person).S("fileAs") : user.S("email"));
        doc["externalLinks"] ??= new JsonArray();
        return doc;
    }
}
