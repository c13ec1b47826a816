// Stands in for the product's server: the lookup-admin answers behind Maintenance > Postal Codes,
// Schedule Groups, Event Items, Event Plans, Contact Types and the four lookup-list groups. A row carries the names
// of the rows its ids point at (company, tax code, event type, filter, role, plan…), joined when it is
// read or saved. Postal codes carry their locations (cities); a search matches code, state or
// territory, a blank one gives the 25 newest. Schedule groups count their postal codes and members
// (the employees: entities with an employee card). An event item keeps its stored (rich) message
// unless the save replaces it, and lists the plans that use it. Event plans are the cached event-plan
// lookup, with their steps. The fixed lists (event item and plan types, entity filters, tag groups,
// stages) are the seed's; sources are the cached promotions, event roles and relationship types the
// entity and event screens' own lists.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class MaintenanceLists
{
    const string PostalCodes = "lookup-admin/postal-codes", Locations = "lookup-admin/postal-code-locations";
    const string Groups = "lookup-admin/schedule-groups", Items = "lookup-admin/event-items";
    const string SourceTypes = "lookup-admin/source-types", EventRoles = "event/roles";
    static readonly string Plans = Meta.Coll("event-plans");

    /// <summary>id property → (name property, the collection that names it).</summary>
    static readonly (string Id, string Name, string Coll)[] Joins =
    [
        ("entityFilterId", "entityFilterName", "lookup-admin/entity-filters"),
        ("parentEntityFilterId", "parentEntityFilterName", "lookup-admin/entity-filters"),
        ("childEntityFilterId", "childEntityFilterName", "lookup-admin/entity-filters"),
        ("entityTypeId", "entityTypeName", Meta.Coll("entity-types")),
        ("entityTagGroupId", "entityTagGroupName", "lookup-admin/entity-tag-groups"),
        ("promotionTypeId", "promotionTypeName", SourceTypes),
        ("eventRoleId", "eventRoleName", EventRoles),
        ("orderRoleId", "orderRoleName", Meta.Coll("order-roles")),
        ("ladsiId", "ladsiName", "lookup-admin/ladsis"),
        ("pricePlanId", "pricePlanName", "lookup-admin/price-plans"),
        ("priceLevelId", "priceLevelName", "lookup-admin/price-levels"),
        ("productCategoryId", "productCategoryName", Meta.Coll("product-categories")),
        ("productStatusId", "productStatusName", Meta.Coll("product-statuses")),
        ("productTypeId", "productTypeName", Meta.Coll("product-types")),
        ("eventItemTypeId", "eventItemTypeName", "lookup-admin/event-item-types"),
        ("eventTypeId", "eventTypeName", Meta.Coll("event-types")),
        ("eventPlanTypeId", "eventPlanTypeName", "lookup-admin/event-plan-types"),
        ("eventItemId", "eventItemName", Items),
        ("companyId", "companyName", Meta.Coll("companies")),
        ("taxCodeId", "taxCodeName", Meta.Coll("tax-codes")),
        ("contactMediumId", "contactMediumName", "lookup-admin/contact-mediums"),
    ];

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        Crud(h, "relationship-types", "relationship-types", "entity/relationship-types");
        Crud(h, "entity-tags", "entity-tags", Meta.Coll("entity-tags"));
        Crud(h, "contact-types", "contact-types", Meta.Coll("contact-types"));
        Crud(h, "sources", "sources", Meta.Coll("promotions"));
        Crud(h, "event-roles", "event-roles", EventRoles);
        Crud(h, "event-role-order-roles", "event-role-order-roles", "lookup-admin/event-role-order-roles");
        Crud(h, "event-status-groups/admin", "event-status-groups", "lookup-admin/event-status-groups");
        Crud(h, "price-multipliers", "price-multipliers", "lookup-admin/price-multipliers");
        Crud(h, "product-filters", "product-filters", "lookup-admin/product-filters");
        h["GET lookup-admin/event-roles/picker"] = c => Reply.Ok(Picker(c, EventRoles));
        h["GET lookup-admin/source-types/picker"] = c => Reply.Ok(Picker(c, SourceTypes));
        h["GET lookup-admin/event-types/picker"] = c => Reply.Ok(Picker(c, Meta.Coll("event-types")));
        h["GET lookup-admin/event-items/picker"] = c => Reply.Ok(Picker(c, Items));
        h["GET lookup-admin/tax-codes/user-created"] = c => Reply.Ok(J.Arr(c.Store.Coll(Meta.Coll("tax-codes")).Items
            .Where(t => !t.B("servicesIncluded")).Select(t => (JsonNode?)new JsonObject { ["id"] = t.I("id"), ["name"] = t.S("name") })));
        h["GET lookup-admin/employees"] = c => Reply.Ok(J.Arr(Employees(c).Select(e => (JsonNode?)e)));

        h["GET lookup-admin/postal-codes"] = SearchPostalCodes;
        h["GET lookup-admin/postal-codes/{id}"] = c => Found(c.Store.Coll(PostalCodes).Get(c.ArgI("id")), "postal code", c, PostalCode);
        h["POST lookup-admin/postal-codes"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            doc.Remove("locations");
            doc.Set("lastRefresh", J.Iso(DateTime.Now));
            c.Store.Upsert(PostalCodes, doc);
            return Reply.Ok(PostalCode(c, doc));
        };
        h["POST lookup-admin/postal-code-locations"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            if (c.Store.Coll(PostalCodes).Get(doc.I("postalCodeId")) is null) return Reply.Error(400, $"No postal code {doc.I("postalCodeId")}.");
            c.Store.Upsert(Locations, Named(c, doc));
            return Reply.Ok(doc.DeepClone());
        };

        h["GET lookup-admin/schedule-groups"] = c => Reply.Ok(J.Arr(c.Store.Coll(Groups).Items
            .OrderBy(g => g.S("name"), StringComparer.OrdinalIgnoreCase).Select(g => (JsonNode?)Group(c, g))));
        h["GET lookup-admin/schedule-groups/{id}"] = c => Found(c.Store.Coll(Groups).Get(c.ArgI("id")), "schedule group", c, Group);
        h["POST lookup-admin/schedule-groups"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            c.Store.Upsert(Groups, doc);
            return Reply.Ok(Group(c, doc));
        };

        h["GET lookup-admin/event-items"] = c => Reply.Ok(J.Arr(c.Store.Coll(Items).Items
            .OrderBy(i => i.S("name"), StringComparer.OrdinalIgnoreCase).Select(i => (JsonNode?)Item(c, i))));
        h["GET lookup-admin/event-items/{id}"] = c => Found(c.Store.Coll(Items).Get(c.ArgI("id")), "event item", c, Item);
        h["POST lookup-admin/event-items"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            var stored = c.Store.Coll(Items).Get(doc.I("id"));
            // Without a replace, the stored message (rich or not) stays as it is.
            if (!doc.B("replaceMessage") && stored is not null)
            {
                doc.Set("messageText", stored.S("messageText"));
                doc.Set("messageIsRich", stored.B("messageIsRich"));
            }
            else doc.Set("messageIsRich", false);
            doc.Set("replaceMessage", false);
            doc.Remove("plans");
            c.Store.Upsert(Items, doc);
            return Reply.Ok(Item(c, doc));
        };

        h["GET lookup-admin/event-plans"] = c => Reply.Ok(J.Arr(c.Store.Coll(Plans).Items
            .OrderBy(p => p.S("name"), StringComparer.OrdinalIgnoreCase).Select(p => (JsonNode?)Plan(c, p))));
        h["GET lookup-admin/event-plans/{id}"] = c => Found(c.Store.Coll(Plans).Get(c.ArgI("id")), "event plan", c, Plan);
        h["POST lookup-admin/event-plans"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            // The steps are replaced wholesale, each new one given its id.
            foreach (var step in doc.A("items").Objs().Where(s => s.I("id") == 0)) step.Set("id", c.Store.NewId());
            c.Store.Upsert(Plans, doc);
            return Reply.Ok(Plan(c, doc));
        };
    }

    /// <summary>List, save and delete of one lookup list on its collection, with its names joined.</summary>
    static void Crud(Dictionary<string, Func<Call, Reply>> h, string list, string route, string coll)
    {
        h[$"GET lookup-admin/{list}"] = c => Reply.Ok(J.Arr(c.Store.Coll(coll).Items.Select(i => (JsonNode?)Named(c, i.Clone()!))));
        h[$"POST lookup-admin/{route}"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            c.Store.Upsert(coll, Named(c, doc));
            return Reply.Ok(doc.DeepClone());
        };
        h[$"DELETE lookup-admin/{route}/{{id}}"] = c =>
            c.Store.Remove(coll, c.Arg("id")) is null ? Reply.Error(404, $"Nothing to delete at {route}/{c.Arg("id")}.") : Reply.NoContent;
    }

    static Reply Found(JsonObject? doc, string what, Call c, Func<Call, JsonObject, JsonObject> shape) =>
        doc is null ? Reply.Error(404, $"No {what} {c.Arg("id")}.") : Reply.Ok(shape(c, doc));

    /// <summary>(id, name) rows of a collection; source types begin with the built-in General (0).</summary>
    static IEnumerable<(int Id, string? Name)> Rows(Call c, string coll) =>
        (coll == SourceTypes ? [(0, "General")] : Enumerable.Empty<(int, string?)>())
            .Concat(c.Store.Coll(coll).Items.Select(i => (i.I("id"), i.S("name"))));

    static JsonArray Picker(Call c, string coll) =>
        J.Arr(Rows(c, coll).Select(r => (JsonNode?)new JsonObject { ["id"] = r.Id, ["name"] = r.Name }));

    /// <summary>Sets each name beside an id the row carries.</summary>
    static JsonObject Named(Call c, JsonObject doc)
    {
        foreach (var (id, name, coll) in Joins)
            if (doc.Has(id))
                doc.Set(name, Rows(c, coll).FirstOrDefault(r => r.Id == doc.I(id)).Name);
        return doc;
    }

    static IEnumerable<JsonObject> Employees(Call c) => c.Store.Coll(Entities.Coll).Items
        .Where(d => d.P("employeeCardDto") is JsonObject && Entities.Header(d).P("isActive")?.ToString() != "false")
        .Select(d => new JsonObject { ["id"] = Entities.Header(d).I("id"), ["name"] = Entities.Header(d).S("name") ?? Entities.Header(d).S("fileAs") })
        .OrderBy(e => e.S("name"), StringComparer.OrdinalIgnoreCase);

    static Reply SearchPostalCodes(Call c)
    {
        var text = c.Q("search")?.Trim();
        var all = c.Store.Coll(PostalCodes).Items;
        var rows = string.IsNullOrEmpty(text)
            ? all.OrderByDescending(p => p.I("id")).Take(25)
            : all.Where(p => new[] { p.S("name"), p.S("state"), p.S("territory") }
                    .Any(v => v?.Contains(text, StringComparison.OrdinalIgnoreCase) == true))
                .OrderBy(p => p.S("name"), StringComparer.OrdinalIgnoreCase).Take(300);
        return Reply.Ok(J.Arr(rows.Select(p => (JsonNode?)PostalCode(c, p))));
    }

    static JsonObject PostalCode(Call c, JsonObject stored)
    {
        var row = Named(c, stored.Clone()!);
        row.Set("locations", J.Arr(c.Store.Coll(Locations).Items.Where(l => l.I("postalCodeId") == stored.I("id"))
            .OrderBy(l => l.S("city"), StringComparer.OrdinalIgnoreCase).Select(l => (JsonNode?)Named(c, l.Clone()!))));
        return row;
    }

    static JsonObject Group(Call c, JsonObject stored)
    {
        var row = stored.Clone()!;
        var employees = Employees(c).ToDictionary(e => e.I("id"), e => e.S("name"));
        foreach (var member in row.A("members").Objs()) member.Set("name", employees.GetValueOrDefault(member.I("id")) ?? member.S("name"));
        row.Set("postalCodeCount", row.A("postalCodes").Count);
        row.Set("memberCount", row.A("members").Count);
        return row;
    }

    static JsonObject Item(Call c, JsonObject stored)
    {
        var row = Named(c, stored.Clone()!);
        row.Set("plans", J.Arr(c.Store.Coll(Plans).Items.Where(p => p.A("items").Objs().Any(s => s.I("eventItemId") == stored.I("id")))
            .Select(p => (JsonNode?)new JsonObject { ["id"] = p.I("id"), ["name"] = p.S("name") })));
        return row;
    }

    static JsonObject Plan(Call c, JsonObject stored)
    {
        var row = Named(c, stored.Clone()!);
        var steps = row.A("items").Objs().ToList();
        foreach (var step in steps) Named(c, step);
        row.Set("itemCount", steps.Count);
        return row;
    }
}
