// Stands in for the product's server: the custom-field filters maintenance, per owner type (Entity,
// Event, OrderItem …). One list per owner: listed by GET entity/filters/{owner}, added or replaced by
// POST entity/filter/{owner} (a filter needs a name, as the client's Save asks) and removed by
// DELETE entity/filter/{owner}/{id}. Field templates: the custom fields (from the custom-field admin
// list, those available on the owner type) each filter shows, in their sort order; a template needs
// an existing filter and field.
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
        h["GET entity/template-filters/{owner}"] = c => Reply.Ok(Lookup(c.Store.Coll(Coll(c)).Items));
        h["GET entity/template-fields/{owner}"] = c => Reply.Ok(Lookup(Fields(c)));
        h["GET entity/templates/{owner}/{filterId}"] = c => Reply.Ok(J.Arr(c.Store.Coll(Templates(c)).Items
            .Where(t => t.I("filterId") == c.ArgI("filterId")).OrderBy(t => t.I("sortOrder")).Select(t => (JsonNode?)t.DeepClone())));
        h["POST entity/template/{owner}"] = c =>
        {
            var b = c.BodyObj;
            if (c.Store.Coll(Coll(c)).Get(b.I("filterId")) is null) return Reply.Error(400, "Choose a filter.");
            var field = Fields(c).FirstOrDefault(f => f.I("id") == b.I("customFieldId"));
            if (field is null) return Reply.Error(400, "Choose a custom field.");
            if (b.I("id") > 0 && c.Store.Coll(Templates(c)).Get(b.I("id")) is null) return Reply.Error(404, $"No template {b.I("id")}.");
            var doc = b.Clone()!;
            doc["customFieldName"] = field.S("name");
            c.Store.Upsert(Templates(c), doc);
            return Reply.Ok(doc.DeepClone());
        };
        h["DELETE entity/template/{owner}/{id}"] = c =>
            c.Store.Remove(Templates(c), c.ArgI("id").ToString()) is null ? Reply.Error(404, $"No template {c.ArgI("id")}.") : Reply.NoContent;
    }

    static string Templates(Call c) => "custom-field-templates:" + c.Arg("owner").ToLowerInvariant();

    /// <summary>The custom fields offered on the owner type (IsEntity, IsEvent, IsOrderItem, IsPet).</summary>
    static IEnumerable<JsonObject> Fields(Call c) => c.Store.Coll(Meta.Alias("entity/custom-field-admin")).Items
        .Where(f => f.B("is" + c.Arg("owner")));

    static JsonArray Lookup(IEnumerable<JsonObject> items) => J.Arr(items.OrderBy(i => i.S("name"), StringComparer.OrdinalIgnoreCase)
        .Select(i => (JsonNode?)new JsonObject { ["id"] = i.I("id"), ["name"] = i.S("name") }));
}
