// Stands in for the product's server: the calendar maintenance answers. The form's choices (event and
// entity filters, flexibilities, entity value sources and tiles from seed "calendarMaintenance"; event
// types and statuses from the lookups, event roles from Maintenance's event roles), a calendar's editable form read
// from the stored calendar, saving it (a name and both filters are required, as the client checks;
// its resources become its entity filter's members) and deleting it.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class CalendarMaintenance
{
    const string Calendars = "scheduler/calendars";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET scheduler/calendars/maintenance/options"] = c =>
        {
            var seed = c.S.Seed.O("calendarMaintenance");
            JsonArray Named(IEnumerable<JsonObject> items) =>
                J.Arr(items.Select(i => (JsonNode?)new JsonObject { ["id"] = i.I("id"), ["name"] = i.S("name") }));
            return Reply.Ok(new JsonObject
            {
                ["eventFilters"] = Named(seed.A("eventFilters").Objs()),
                ["entityFilters"] = Named(seed.A("entityFilters").Objs()),
                ["eventTypes"] = Named(c.Store.Coll(Meta.Coll("event-types")).Items),
                ["eventStatuses"] = Named(c.Store.Coll(Meta.Coll("event-statuses")).Items),
                ["eventFlexibilities"] = Named(seed.A("eventFlexibilities").Objs()),
                ["eventRoles"] = Named(c.Store.Coll("event/roles").Items),
                ["entityValueSources"] = Named(seed.A("entityValueSources").Objs()),
                ["tiles"] = seed.A("tiles").DeepClone(),
            });
        };
        h["GET scheduler/calendars/{calendarId}/maintenance"] = c =>
            c.Store.Coll(Calendars).Get(c.ArgI("calendarId")) is { } cal
                ? Reply.Ok(Form(cal)) : Reply.Error(404, $"No calendar {c.ArgI("calendarId")}.");
        h["POST scheduler/calendars/maintenance"] = c =>
        {
            var b = c.BodyObj;
            if (string.IsNullOrWhiteSpace(b.S("name"))) return Reply.Error(400, "A calendar needs a name.");
            if (b.I("eventFilterId") <= 0 || b.I("entityFilterId") <= 0) return Reply.Error(400, "Choose both an event filter and an entity filter.");
            var existing = b.I("id") > 0 ? c.Store.Coll(Calendars).Get(b.I("id")) : null;
            if (b.I("id") > 0 && existing is null) return Reply.Error(404, $"No calendar {b.I("id")}.");
            var doc = existing?.Clone() ?? new JsonObject { ["id"] = 0, ["resourceEntityIds"] = new JsonArray() };
            foreach (var key in new[] { "name", "sortOrder", "quickAdd", "eventFilterId", "entityFilterId", "defaultEventStatusId",
                         "defaultEventFlexibilityId", "defaultEventTypeId", "tileKeys", "roles", "defaultEventTypeIds" })
                doc[key] = b.P(key)?.DeepClone();
            // The calendar's resources are the members of its entity filter.
            if (c.S.Seed.O("calendarMaintenance").A("entityFilters").Objs().FirstOrDefault(f => f.I("id") == b.I("entityFilterId")) is { } filter)
                doc["resourceEntityIds"] = filter.A("resourceEntityIds").DeepClone();
            c.Store.Upsert(Calendars, doc);
            return Reply.Ok(Form(doc));
        };
        h["DELETE scheduler/calendars/{calendarId}"] = c =>
            c.Store.Remove(Calendars, c.ArgI("calendarId").ToString()) is null
                ? Reply.Error(404, $"No calendar {c.ArgI("calendarId")}.") : Reply.NoContent;
    }

    static JsonObject Form(JsonObject cal) => new()
    {
        ["id"] = cal.I("id"), ["name"] = cal.S("name"), ["sortOrder"] = cal.I("sortOrder"), ["quickAdd"] = cal.B("quickAdd"),
        ["eventFilterId"] = cal.I("eventFilterId"), ["entityFilterId"] = cal.I("entityFilterId"),
        ["defaultEventStatusId"] = cal.I("defaultEventStatusId"), ["defaultEventFlexibilityId"] = cal.I("defaultEventFlexibilityId"),
        ["defaultEventTypeId"] = cal.I("defaultEventTypeId"),
        ["tileKeys"] = cal.A("tileKeys").DeepClone(), ["roles"] = cal.A("roles").DeepClone(),
        ["defaultEventTypeIds"] = cal.P("defaultEventTypeIds") is JsonArray ids ? ids.DeepClone()
            : J.Arr(cal.I("defaultEventTypeId") > 0 ? [cal.I("defaultEventTypeId")] : Array.Empty<int>()),
    };
}
