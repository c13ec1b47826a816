// Stands in for the product's server: the custom-field filters maintenance, per owner type (Entity,
// Event, OrderItem …). One list per owner: listed by GET entity/filters/{owner}, added or replaced by
// POST entity/filter/{owner} (a filter needs a name, as the client's Save asks) and removed by
// DELETE entity/filter/{owner}/{id}.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class CustomFieldFilters
{
    static string Coll(Call c) => "custom-field-filters:" + c.Arg("owner").ToLowerInvariant();

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET entity/filters/{owner}"] = c => Reply.Ok(J.Arr(c.Store.Coll(Coll(c)).Items
            .OrderBy(f => f.S("name"), StringComparer.OrdinalIgnoreCase).Select(f => (JsonNode?)f.DeepClone())));
        h["POST entity/filter/{owner}"] = c =>
        {
            var b = c.BodyObj;
            if (string.IsNullOrWhiteSpace(b.S("name"))) return Reply.Error(400, "A filter needs a name.");
            if (b.I("id") > 0 && c.Store.Coll(Coll(c)).Get(b.I("id")) is null) return Reply.Error(404, $"No filter {b.I("id")}.");
            var doc = b.Clone()!;
            c.Store.Upsert(Coll(c), doc);
            return Reply.Ok(doc.DeepClone());
        };
        h["DELETE entity/filter/{owner}/{id}"] = c =>
            c.Store.Remove(Coll(c), c.ArgI("id").ToString()) is null ? Reply.Error(404, $"No filter {c.ArgI("id")}.") : Reply.NoContent;
    }
}
