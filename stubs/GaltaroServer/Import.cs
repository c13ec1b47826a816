// Stands in for the product's server: data import (the Import screen). The areas a file can be imported
// into with their fields (seed key import.targets), each area's saved definitions (import.profiles, by
// targetKey) and its past imports (import.batches, newest first), a batch read back with its rows, and the
// AI mapping status (not available here). Staging a file is not stood in: nothing here reads an upload.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Import
{
    const string Profiles = "import:profiles", Batches = "import:batches";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET import/targets"] = c => Reply.Ok(c.S.Seed.O("import").A("targets").DeepClone());
        h["GET import/{targetKey}/profiles"] = c => Reply.Ok(J.Arr(c.Store.Coll(Profiles).Items
            .Where(p => p.S("targetKey") == c.Arg("targetKey")).OrderBy(p => p.S("name")).Select(p => (JsonNode?)p.DeepClone())));
        h["DELETE import/profiles/{profileId}"] = c => c.Store.Remove(Profiles, c.Arg("profileId")) is null
            ? Reply.Error(404, $"No import definition {c.Arg("profileId")}.") : Reply.NoContent;
        h["GET import/{targetKey}/batches"] = c => Reply.Ok(J.Arr(c.Store.Coll(Batches).Items
            .Where(b => b.S("targetKey") == c.Arg("targetKey")).OrderByDescending(b => b.S("createTime"))
            .Take(c.QI("take") is int take and > 0 ? take : 50).Select(b => (JsonNode?)b.DeepClone())));
        h["GET import/batches/{batchId}"] = c => c.Store.Coll(Batches).Get(c.ArgI("batchId")) is { } b
            ? Reply.Ok(b.DeepClone()) : Reply.Error(404, $"No import {c.ArgI("batchId")}.");
        h["GET import/batches/{batchId}/rows"] = c =>
        {
            if (c.Store.Coll(Batches).Get(c.ArgI("batchId")) is not { } b) return Reply.Error(404, $"No import {c.ArgI("batchId")}.");
            var rows = b.A("rows").Objs().ToList();
            return Reply.Ok(new JsonObject
            {
                ["rows"] = J.Arr(rows.Skip(c.QI("skip") ?? 0).Take(c.QI("take") is int take and > 0 ? take : 50).Select(r => (JsonNode?)r.DeepClone())),
                ["totalCount"] = rows.Count, ["plannedCounts"] = new JsonObject(),
            });
        };
        h["GET import/ai-status"] = _ => Reply.Ok(new JsonObject
        {
            ["isAvailable"] = false, ["hide"] = false, ["message"] = "AI mapping is not available on this server.",
        });
    }

    public static void Seed(Server s)
    {
        foreach (var p in s.Seed.O("import").A("profiles").Objs()) s.Store.Upsert(Profiles, p.Clone()!);
        foreach (var b in s.Seed.O("import").A("batches").Objs()) s.Store.Upsert(Batches, b.Clone()!);
    }
}
