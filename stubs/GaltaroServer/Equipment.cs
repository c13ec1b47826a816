// Stands in for the product's server: a customer's equipment (the entity record's Equipment section).
// Equipment is an order line that sold an equipment product (seed key "equipment", one document per
// order item: entity, order, product, serial number, install date), each with its maintenance schedules
// (a service product every so many months) and their service history. SKU and description come from the
// product; a maintenance's last service is its latest history date and its next service is the last
// service (else the install date, else the order date) plus the schedule in months. The schedule and
// inactive routes change one document and answer the owning entity's refreshed equipment list.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Equipment
{
    const string Coll = "entity:equipment";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET entity/{entityId}/equipment"] = c => Reply.Ok(List(c, c.ArgI("entityId")));
        h["PUT entity/equipment/maintenance/{customerEquipmentMaintenanceId}/schedule"] = c =>
            WithMaintenance(c, m => m.Set("schedule", c.BodyObj.I("schedule")));
        h["PUT entity/equipment/maintenance/{customerEquipmentMaintenanceId}/inactive"] = c =>
            WithMaintenance(c, m => m.Set("isInactive", c.BodyObj.B("isInactive")));
        h["PUT entity/equipment/{orderItemId}/inactive"] = c =>
        {
            var item = c.Store.Coll(Coll).Get(c.ArgI("orderItemId"));
            if (item is null) return Reply.Error(404, $"No equipment on order item {c.ArgI("orderItemId")}.");
            item.Set("isInactive", c.BodyObj.B("isInactive"));
            c.Store.Upsert(Coll, item, "orderItemId");
            return Reply.Ok(List(c, item.I("entityId")));
        };
    }

    public static void Seed(Server s)
    {
        foreach (var e in s.Seed.A("equipment").Objs()) s.Store.Upsert(Coll, e.Clone()!, "orderItemId");
    }

    static Reply WithMaintenance(Call c, Action<JsonObject> change)
    {
        int id = c.ArgI("customerEquipmentMaintenanceId");
        foreach (var item in c.Store.Coll(Coll).Items.ToList())
        {
            var maintenance = item.A("maintenances").Objs().FirstOrDefault(m => m.I("customerEquipmentMaintenanceId") == id);
            if (maintenance is null) continue;
            change(maintenance);
            c.Store.Upsert(Coll, item, "orderItemId");
            return Reply.Ok(List(c, item.I("entityId")));
        }
        return Reply.Error(404, $"No equipment maintenance {id}.");
    }

    /// <summary>Every customer's equipment: the stored piece (its product id) with its EntityEquipmentDto.</summary>
    public static IEnumerable<(JsonObject Piece, JsonObject Dto)> All(Call c) =>
        c.Store.Coll(Coll).Items.Select(e => (e, Dto(c, e)));

    /// <summary>The entity's equipment as EntityEquipmentDto: active first, newest order first.</summary>
    static JsonArray List(Call c, int entityId) => J.Arr(c.Store.Coll(Coll).Items
        .Where(e => e.I("entityId") == entityId)
        .OrderBy(e => e.B("isInactive")).ThenByDescending(e => e.S("orderDate"))
        .Select(e => (JsonNode?)Dto(c, e)));

    static JsonObject Dto(Call c, JsonObject e)
    {
        var product = Product(c, e.I("productId"));
        var start = e.T("installDate") ?? e.T("orderDate") ?? DateTime.Today;
        return new JsonObject
        {
            ["orderItemId"] = e.I("orderItemId"), ["entityId"] = e.I("entityId"),
            ["serialNumber"] = e.S("serialNumber"), ["installDate"] = e.S("installDate"),
            ["sku"] = product.S("sku") ?? "", ["description"] = product.S("name") ?? "",
            ["orderId"] = e.I("orderId"), ["orderDate"] = e.S("orderDate"), ["isInactive"] = e.B("isInactive"),
            ["maintenances"] = J.Arr(e.A("maintenances").Objs().Select(m => (JsonNode?)Maintenance(c, m, start))),
        };
    }

    static JsonObject Maintenance(Call c, JsonObject m, DateTime start)
    {
        var product = Product(c, m.I("productId"));
        var history = m.A("serviceHistory").Objs().OrderByDescending(x => x.S("serviceDate")).ToList();
        var last = history.Select(x => x.T("serviceDate")).FirstOrDefault();
        return new JsonObject
        {
            ["customerEquipmentMaintenanceId"] = m.I("customerEquipmentMaintenanceId"),
            ["description"] = product.S("name") ?? "", ["sku"] = product.S("sku") ?? "",
            ["schedule"] = m.I("schedule"), ["isInactive"] = m.B("isInactive"),
            ["lastServiceDate"] = last is { } l ? J.Date(l) : null,
            ["nextServiceDate"] = J.Date((last ?? start).AddMonths(m.I("schedule"))),
            ["serviceHistory"] = J.Arr(history.Select(x =>
            {
                var service = Product(c, x.I("productId"));
                return (JsonNode?)new JsonObject
                {
                    ["orderId"] = x.I("orderId"), ["sku"] = service.S("sku") ?? "", ["description"] = service.S("name") ?? "",
                    ["serviceDate"] = x.S("serviceDate"), ["isDefinitive"] = x.B("isDefinitive"),
                };
            })),
        };
    }

    static JsonObject Product(Call c, int productId) => c.Store.Coll(Meta.Coll("products")).Get(productId) ?? new JsonObject();
}
