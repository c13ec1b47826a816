// Stands in for the product's server: deal pipelines and the opportunities that move through their stages.
// A "Deals" pipeline (Lead, Qualified, Proposal, Won, Lost), with one open opportunity, and a "Sales" pipeline
// are seeded, both of the deal subject, which the board and the create dialog both list. An
// opportunity is answered with its pipeline, stage, entity and owner names; a new one starts in the first
// stage of its pipeline (its history row a Manual trigger); a move records a MovedByHand history row and
// closes it in a Won/Lost stage; pause/resume keep the pause. Every write goes out on the hub as OpportunityChanged. Routes not handled here (links, the
// appointment subject routes, templates) take the generic answer (Generic.cs).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Opportunities
{
    const string Pipelines = "pipelines";
    const string Coll = "opportunities";
    const string History = "opportunities/history";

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
                    ["missingFields"] = new JsonArray(), ["cancelReasons"] = new JsonArray(),
                })));
        };
        h["POST opportunities/{id}/move"] = c =>
        {
            if (Find(c) is not { } o) return Missing(c);
            var to = c.BodyObj.I("toStageId");
            if (StageOf(c, to) is not { } target) return Reply.Error(400, $"No stage {to}.");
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

    static Reply SavePipeline(Call c)
    {
        var doc = c.BodyObj.DeepClone().AsObject();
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
