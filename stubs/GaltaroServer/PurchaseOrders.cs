// Stands in for the product's server: a vendor's purchase orders (the vendor record's Purchase Orders
// section). One document per purchase order (seed key "purchaseOrders": vendor, customer, date, type,
// status, notes and its lines) and one per packing slip (seed key "purchaseOrderPackingSlips": the
// order, status, shipped/received dates, courier, tracking, shipping and the quantity of each order
// line it carries, with serials). A line's received quantity is what posted slips carry of it and its
// pending quantity what open slips carry; a line's amount is quantity × price × (1 − discount), a
// slip's total adds its shipping. Lines are edited and removed on the order; a new slip takes what
// is still outstanding of each line; posting a slip receives it.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class PurchaseOrders
{
    const string Coll = "purchaseorders";
    const string Slips = "purchaseorder:packingslips";
    const int Closed = 4, SlipOpen = 1, SlipPosted = 2;
    static readonly string[] StatusNames = ["", "New", "Submitted", "Confirmed", "Closed"];
    static readonly string[] TypeNames = ["", "Purchase", "Exchange"];
    static readonly string[] SlipStatusNames = ["", "Open", "Posted"];

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET purchaseorder"] = List;
        h["GET purchaseorder/{purchaseOrderId}"] = c => WithOrder(c, po => Reply.Ok(Info(c, po)));
        h["PATCH purchaseorder/{purchaseOrderId}"] = c => WithOrder(c, po =>
        {
            var b = c.BodyObj;
            if (J.Time(b.S("purchaseOrderDate")) is DateTime date) po.Set("purchaseOrderDate", J.Date(date));
            foreach (var key in new[] { "purchaseOrderTypeId", "orderTermId", "notes" })
                if (b.P(key) is { } value) po.Set(key, value.DeepClone());
            return Saved(c, po);
        });
        h["POST purchaseorder/{purchaseOrderId}/close"] = c => WithOrder(c, po => { po.Set("purchaseOrderStatusId", Closed); return Saved(c, po); });
        h["PATCH purchaseorder/{purchaseOrderId}/items/{itemId}"] = c => WithOrder(c, po =>
        {
            var line = po.A("items").Objs().FirstOrDefault(i => i.I("id") == c.ArgI("itemId"));
            if (line is null) return Reply.Error(404, $"No line {c.ArgI("itemId")} on purchase order {po.I("id")}.");
            foreach (var key in new[] { "quantity", "discount", "price", "description" })
                if (c.BodyObj.P(key) is { } value) line.Set(key, value.DeepClone());
            return Saved(c, po);
        });
        h["DELETE purchaseorder/{purchaseOrderId}/items/{itemId}"] = c => WithOrder(c, po =>
        {
            var items = po.List("items");
            var line = items.Objs().FirstOrDefault(i => i.I("id") == c.ArgI("itemId"));
            if (line is null) return Reply.Error(404, $"No line {c.ArgI("itemId")} on purchase order {po.I("id")}.");
            if (SlipLines(c, line.I("id")).Any()) return Reply.Error(409, "The line is on a packing slip.");
            items.Remove(line);
            return Saved(c, po);
        });

        h["GET purchaseorder/{purchaseOrderId}/packingslips"] = c => WithOrder(c, po =>
            Reply.Ok(J.Arr(OrderSlips(c, po.I("id")).Select(s => (JsonNode?)SlipListItem(c, s)))));
        h["GET purchaseorder/packingslips/{packingSlipId}"] = c => WithSlip(c, s => Reply.Ok(SlipInfo(c, s)));
        h["POST purchaseorder/{purchaseOrderId}/packingslips"] = c => WithOrder(c, po =>
        {
            if (po.I("purchaseOrderStatusId") == Closed) return Reply.Error(409, "The purchase order is closed.");
            var slip = new JsonObject
            {
                ["purchaseOrderId"] = po.I("id"), ["companyId"] = 1, ["statusId"] = SlipOpen, ["shippingAmount"] = 0,
                ["items"] = J.Arr(po.A("items").Objs()
                    .Select(i => (Line: i, Left: i.D("quantity") - SlipLines(c, i.I("id")).Sum(x => x.D("quantity"))))
                    .Where(x => x.Left > 0)
                    .Select(x => (JsonNode?)new JsonObject { ["id"] = c.Store.NewId(), ["purchaseOrderItemId"] = x.Line.I("id"), ["quantity"] = x.Left, ["serials"] = new JsonArray() })),
            };
            c.Store.Upsert(Slips, slip);
            return Reply.Ok(SlipInfo(c, slip));
        });
        h["PATCH purchaseorder/packingslips/{packingSlipId}"] = c => WithSlip(c, s =>
        {
            var b = c.BodyObj;
            foreach (var key in new[] { "dateShipped", "dateReceived" })
                if (J.Time(b.S(key)) is DateTime date) s.Set(key, J.Date(date));
            foreach (var key in new[] { "courier", "trackingNumber", "inventoryLocationId", "shippingAmount" })
                if (b.P(key) is { } value) s.Set(key, value.DeepClone());
            return SlipSaved(c, s);
        });
        h["POST purchaseorder/packingslips/{packingSlipId}/post"] = c => WithSlip(c, s =>
        {
            s.Set("statusId", SlipPosted);
            if (s.S("dateReceived") is null) s.Set("dateReceived", J.Date(DateTime.Today));
            return SlipSaved(c, s);
        });
        h["POST purchaseorder/packingslips/{packingSlipId}/unpost"] = c => WithSlip(c, s => { s.Set("statusId", SlipOpen); return SlipSaved(c, s); });
        h["PATCH purchaseorder/packingslips/items/{packingSlipItemId}/quantity"] = c =>
            WithSlipItem(c, item => item.Set("quantity", c.BodyObj.D("quantity")));
        h["PATCH purchaseorder/packingslips/items/{packingSlipItemId}/serials"] = c =>
            WithSlipItem(c, item => item.Set("serials", (c.Body as JsonArray)?.DeepClone() ?? new JsonArray()));
        h["DELETE purchaseorder/{purchaseOrderId}/packingslips/{packingSlipId}"] = c =>
        {
            var slip = c.Store.Coll(Slips).Get(c.ArgI("packingSlipId"));
            if (slip is null || slip.I("purchaseOrderId") != c.ArgI("purchaseOrderId"))
                return Reply.Ok(new JsonObject { ["deleted"] = false, ["reason"] = "No such packing slip on this purchase order." });
            if (slip.I("statusId") == SlipPosted)
                return Reply.Ok(new JsonObject { ["deleted"] = false, ["reason"] = "The packing slip is posted." });
            c.Store.Remove(Slips, slip.I("id").ToString());
            return Reply.Ok(new JsonObject { ["deleted"] = true });
        };
    }

    public static void Seed(Server s)
    {
        foreach (var po in s.Seed.A("purchaseOrders").Objs()) s.Store.Upsert(Coll, po.Clone()!);
        foreach (var slip in s.Seed.A("purchaseOrderPackingSlips").Objs()) s.Store.Upsert(Slips, slip.Clone()!);
    }

    /// <summary>The vendor's orders, newest first, filtered by date, type and status (closed ones only when asked).</summary>
    static Reply List(Call c)
    {
        IEnumerable<JsonObject> orders = c.Store.Coll(Coll).Items.Where(po => po.I("vendorId") == (c.QI("vendorId") ?? 0));
        if (c.QB("includeClosed") != true) orders = orders.Where(po => po.I("purchaseOrderStatusId") != Closed);
        if (c.QI("statusId") is int status) orders = orders.Where(po => po.I("purchaseOrderStatusId") == status);
        if (c.QI("typeId") is int type) orders = orders.Where(po => po.I("purchaseOrderTypeId") == type);
        if (J.Time(c.Q("from")) is DateTime from) orders = orders.Where(po => po.T("purchaseOrderDate") >= from.Date);
        if (J.Time(c.Q("to")) is DateTime to) orders = orders.Where(po => po.T("purchaseOrderDate") <= to.Date);
        var list = orders.OrderByDescending(po => po.S("purchaseOrderDate")).ThenByDescending(po => po.I("id")).ToList();
        return Generic.Page(c, list.Select(po => (JsonNode?)new JsonObject
        {
            ["id"] = po.I("id"), ["purchaseOrderDate"] = po.S("purchaseOrderDate"),
            ["purchaseOrderStatusId"] = po.I("purchaseOrderStatusId"), ["purchaseOrderStatusName"] = Name(StatusNames, po.I("purchaseOrderStatusId")),
            ["purchaseOrderTypeName"] = Name(TypeNames, po.I("purchaseOrderTypeId")),
            ["itemCount"] = po.A("items").Count, ["packingSlipCount"] = OrderSlips(c, po.I("id")).Count(), ["total"] = Total(po),
        }).ToList(), w => w["grandTotal"] = list.Sum(Total));
    }

    static Reply WithOrder(Call c, Func<JsonObject, Reply> f)
    {
        var po = c.Store.Coll(Coll).Get(c.ArgI("purchaseOrderId"));
        return po is null ? Reply.Error(404, $"No purchase order {c.ArgI("purchaseOrderId")}.") : f(po);
    }

    static Reply WithSlip(Call c, Func<JsonObject, Reply> f)
    {
        var slip = c.Store.Coll(Slips).Get(c.ArgI("packingSlipId"));
        return slip is null ? Reply.Error(404, $"No packing slip {c.ArgI("packingSlipId")}.") : f(slip);
    }

    static Reply WithSlipItem(Call c, Action<JsonObject> change)
    {
        int id = c.ArgI("packingSlipItemId");
        var slip = c.Store.Coll(Slips).Items.FirstOrDefault(s => s.A("items").Objs().Any(i => i.I("id") == id));
        if (slip is null) return Reply.Error(404, $"No packing slip line {id}.");
        change(slip.A("items").Objs().First(i => i.I("id") == id));
        return SlipSaved(c, slip);
    }

    static Reply Saved(Call c, JsonObject po)
    {
        c.Store.Upsert(Coll, po);
        return Reply.Ok(Info(c, po));
    }

    static Reply SlipSaved(Call c, JsonObject slip)
    {
        c.Store.Upsert(Slips, slip);
        return Reply.Ok(SlipInfo(c, slip));
    }

    static string Name(string[] names, int id) => id > 0 && id < names.Length ? names[id] : "";

    static decimal Amount(JsonObject line) => line.D("quantity") * line.D("price") * (1 - line.D("discount"));

    static decimal Total(JsonObject po) => po.A("items").Objs().Sum(Amount);

    static IEnumerable<JsonObject> OrderSlips(Call c, int purchaseOrderId) =>
        c.Store.Coll(Slips).Items.Where(s => s.I("purchaseOrderId") == purchaseOrderId);

    /// <summary>Each packing-slip line that carries the order line, with the slip's status.</summary>
    static IEnumerable<JsonObject> SlipLines(Call c, int purchaseOrderItemId, int? statusId = null) =>
        c.Store.Coll(Slips).Items.Where(s => statusId is null || s.I("statusId") == statusId)
            .SelectMany(s => s.A("items").Objs()).Where(i => i.I("purchaseOrderItemId") == purchaseOrderItemId);

    static JsonObject Product(Call c, int productId) => c.Store.Coll(Meta.Coll("products")).Get(productId)?.DeepClone() as JsonObject ?? new JsonObject();

    static JsonObject Info(Call c, JsonObject po) => new()
    {
        ["id"] = po.I("id"), ["purchaseOrderDate"] = po.S("purchaseOrderDate"),
        ["purchaseOrderTypeName"] = Name(TypeNames, po.I("purchaseOrderTypeId")),
        ["purchaseOrderStatusName"] = Name(StatusNames, po.I("purchaseOrderStatusId")),
        ["vendor"] = Entities.Lite(Entities.Find(c.Store, po.I("vendorId"))),
        ["customer"] = po.I("customerId") > 0 ? Entities.Lite(Entities.Find(c.Store, po.I("customerId"))) : null,
        ["notes"] = po.S("notes"), ["total"] = Total(po),
        ["items"] = J.Arr(po.A("items").Objs().Select(i => (JsonNode?)new JsonObject
        {
            ["id"] = i.I("id"), ["purchaseOrderId"] = po.I("id"), ["parentId"] = i.I("parentId"), ["productId"] = i.I("productId"),
            ["product"] = Product(c, i.I("productId")), ["description"] = i.S("description") ?? "",
            ["quantity"] = i.D("quantity"), ["discount"] = i.D("discount"), ["price"] = i.D("price"),
            ["receivedQuantity"] = SlipLines(c, i.I("id"), SlipPosted).Sum(x => x.D("quantity")),
            ["pendingQuantity"] = SlipLines(c, i.I("id"), SlipOpen).Sum(x => x.D("quantity")),
            ["isSerialized"] = i.B("isSerialized"),
            ["serials"] = J.Arr(SlipLines(c, i.I("id"), SlipPosted).SelectMany(x => x.A("serials")).Select(n => n?.DeepClone())),
        })),
    };

    static (JsonObject Slip, JsonObject Line, JsonObject? OrderLine) Lines(Call c, JsonObject slip, JsonObject line)
    {
        var po = c.Store.Coll(Coll).Get(slip.I("purchaseOrderId"));
        return (slip, line, po?.A("items").Objs().FirstOrDefault(i => i.I("id") == line.I("purchaseOrderItemId")));
    }

    static decimal SlipTotal(Call c, JsonObject slip) =>
        slip.A("items").Objs().Select(l => Lines(c, slip, l))
            .Sum(x => x.Line.D("quantity") * x.OrderLine.D("price") * (1 - x.OrderLine.D("discount"))) + slip.D("shippingAmount");

    static JsonObject SlipListItem(Call c, JsonObject slip) => new()
    {
        ["id"] = slip.I("id"), ["purchaseOrderId"] = slip.I("purchaseOrderId"),
        ["statusId"] = slip.I("statusId"), ["statusName"] = Name(SlipStatusNames, slip.I("statusId")),
        ["dateShipped"] = slip.S("dateShipped"), ["dateReceived"] = slip.S("dateReceived"),
        ["itemCount"] = slip.A("items").Count, ["total"] = SlipTotal(c, slip),
    };

    static JsonObject SlipInfo(Call c, JsonObject slip)
    {
        var info = SlipListItem(c, slip);
        info.Remove("itemCount");
        foreach (var key in new[] { "companyId", "inventoryLocationId", "courier", "trackingNumber", "shippingAmount", "isSentToAccounting" })
            info[key] = slip.P(key)?.DeepClone();
        info["shippingAmount"] = slip.D("shippingAmount");
        info["isSentToAccounting"] = slip.B("isSentToAccounting");
        info["items"] = J.Arr(slip.A("items").Objs().Select(l => Lines(c, slip, l)).Select(x => (JsonNode?)new JsonObject
        {
            ["id"] = x.Line.I("id"), ["purchaseOrderItemId"] = x.Line.I("purchaseOrderItemId"), ["parentId"] = x.OrderLine.I("parentId"),
            ["productId"] = x.OrderLine.I("productId"), ["product"] = Product(c, x.OrderLine.I("productId")),
            ["description"] = x.OrderLine.S("description") ?? "", ["orderedQuantity"] = x.OrderLine.D("quantity"),
            ["quantity"] = x.Line.D("quantity"),
            ["receivedQuantity"] = SlipLines(c, x.Line.I("purchaseOrderItemId"), SlipPosted).Sum(l => l.D("quantity")),
            ["pendingQuantity"] = SlipLines(c, x.Line.I("purchaseOrderItemId"), SlipOpen).Sum(l => l.D("quantity")),
            ["price"] = x.OrderLine.D("price"), ["discount"] = x.OrderLine.D("discount"),
            ["isSerialized"] = x.OrderLine.B("isSerialized"), ["serials"] = x.Line.A("serials").DeepClone(),
        }));
        return info;
    }
}
