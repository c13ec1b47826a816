// Stands in for the product's server: the custom-field filters maintenance, per owner type (Entity,
// Event, OrderItem …). One list per owner: listed by GET entity/filters/{owner}, added or replaced by
// POST entity/filter/{owner} (a filter needs a name, as the client's Save asks) and removed by
// DELETE entity/filter/{owner}/{id}. Field templates: the custom fields (from the custom-field admin
// list, those available on the owner type) each filter shows, in their sort order; a template needs
// an existing filter and field. An entity's or event's custom fields are the fields of its owner
// type's templates under the filters not marked inactive (their match rules are not applied), each
// with the record's value, kept per record and field and cleared by the delete. A filter's match
// rules are kept with their value's name, offered from the lookup list of the rule's kind.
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
        h["GET entity/entity-filter-rule-options/{kind}"] = c => Reply.Ok(Lookup(RuleOptions(c, c.Arg("kind"))));
        h["GET entity/entity-filter-rules/{filterId}"] = c => Reply.Ok(J.Arr(c.Store.Coll(Rules).Items
            .Where(r => r.I("filterId") == c.ArgI("filterId")).Select(r => (JsonNode?)r.DeepClone())));
        h["POST entity/entity-filter-rule/{filterId}"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            var option = RuleOptions(c, J.Str(doc.P("kind")) ?? "").FirstOrDefault(o => o.I("id") == doc.I("refId"));
            if (option is null) return Reply.Error(400, "Choose a value for the rule.");
            doc.Set("filterId", c.ArgI("filterId"));
            doc.Set("refName", option.S("name"));
            c.Store.Upsert(Rules, doc);
            return Reply.Ok(doc.DeepClone());
        };
        h["DELETE entity/entity-filter-rule/{kind}/{id}"] = c =>
            c.Store.Remove(Rules, c.ArgI("id").ToString()) is null ? Reply.Error(404, $"No rule {c.ArgI("id")}.") : Reply.NoContent;
        foreach (var owner in new[] { "entity", "event" })
        {
            h[$"GET {owner}/{{{owner}Id}}/custom-fields"] = c => Reply.Ok(Links(c, owner, c.ArgI(owner + "Id")));
            h[$"PUT {owner}/custom-field"] = c => SaveValue(c, owner, c.BodyObj.I("id"), c.BodyObj.S("value"));
            h[$"DELETE {owner}/custom-field/{{id}}"] = c => SaveValue(c, owner, c.ArgI("id"), null);
        }
    }

    const string Values = "custom-field-values", Rules = "custom-field-filter-rules";

    /// <summary>The rows a match rule of the kind (its name or number) can name.</summary>
    static IEnumerable<JsonObject> RuleOptions(Call c, string kind) => c.Store.Coll(kind switch
    {
        "EntityType" or "0" => Meta.Coll("entity-types"), "EntityTag" or "1" => Meta.Coll("entity-tags"),
        "EntityGroup" or "2" => Meta.Coll("entity-groups"), "EventCategory" or "10" => "lookup-admin/event-categories",
        "EventType" or "11" => Meta.Coll("event-types"), "Product" or "20" => Meta.Coll("product-catalog"),
        "ProductCategory" or "21" => Meta.Coll("product-categories"), "ProductTag" or "22" => Meta.Coll("product-tags"),
        _ => "",
    }).Items;

    /// <summary>The record's fields by filter and sort order, each with its value row (made when first asked for).</summary>
    static JsonArray Links(Call c, string owner, int linkId)
    {
        var links = new JsonArray();
        var defs = c.Store.Coll(Meta.Alias("entity/custom-field-admin")).Items.ToDictionary(f => f.I("id"));
        foreach (var filter in c.Store.Coll("custom-field-filters:" + owner).Items.Where(f => !f.B("inactive")))
            foreach (var t in c.Store.Coll("custom-field-templates:" + owner).Items.Where(t => t.I("filterId") == filter.I("id")).OrderBy(t => t.I("sortOrder")))
            {
                if (!defs.TryGetValue(t.I("customFieldId"), out var def)) continue;
                var value = c.Store.Coll(Values).Items.FirstOrDefault(v => v.S("owner") == owner && v.I("linkId") == linkId && v.I("customFieldId") == def.I("id"));
                if (value is null)
                {
                    value = new JsonObject { ["id"] = 0, ["owner"] = owner, ["linkId"] = linkId, ["customFieldId"] = def.I("id"), ["value"] = null };
                    c.Store.Upsert(Values, value);
                }
                var options = def.A("values").Objs().OrderBy(o => o.I("sortOrder")).Select(o => o.S("value")).ToList();
                links.Add(new JsonObject
                {
                    ["id"] = value.I("id"), ["linkId"] = linkId, ["value"] = value.S("value"), ["sortOrder"] = t.I("sortOrder"),
                    ["templateFilterId"] = filter.I("id"), ["templateFilterName"] = filter.S("name"),
                    ["customField"] = new JsonObject { ["name"] = def.S("name"), ["editorTypeId"] = def.I("editorTypeId"), ["customFieldId"] = def.I("id") },
                    ["lookupValues"] = options.Count == 0 ? null : new JsonObject(options.Select((o, i) => KeyValuePair.Create((i + 1).ToString(), (JsonNode?)o))),
                });
            }
        return links;
    }

    static Reply SaveValue(Call c, string owner, int id, string? value)
    {
        var row = c.Store.Coll(Values).Get(id);
        if (row is null || row.S("owner") != owner) return Reply.Error(404, $"No custom field value {id}.");
        var copy = row.Clone()!;
        copy.Set("value", value);
        c.Store.Upsert(Values, copy);
        return Reply.NoContent;
    }

    static string Templates(Call c) => "custom-field-templates:" + c.Arg("owner").ToLowerInvariant();

    /// <summary>The custom fields offered on the owner type (IsEntity, IsEvent, IsOrderItem, IsPet).</summary>
    static IEnumerable<JsonObject> Fields(Call c) => c.Store.Coll(Meta.Alias("entity/custom-field-admin")).Items
        .Where(f => f.B("is" + c.Arg("owner")));

    static JsonArray Lookup(IEnumerable<JsonObject> items) => J.Arr(items.OrderBy(i => i.S("name"), StringComparer.OrdinalIgnoreCase)
        .Select(i => (JsonNode?)new JsonObject { ["id"] = i.I("id"), ["name"] = i.S("name") }));
}
