// Stands in for the product's server: sales orders. Each order is kept as one OrderInformationDto
// document; every change to its header, lines, payments or parties recomputes its totals (taxable and
// non-taxable totals, sub-total, tax from the order's tax code rate, total, amount paid, balance).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Orders
{
    public const string Coll = "order";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET order"] = List;
        h["GET order/{orderId}"] = c => With(c, o => Reply.Ok(o.DeepClone()));
        h["POST order"] = Create;
        h["PATCH order/{orderId}"] = c => Change(c, o =>
        {
            J.Merge(o, c.BodyObj, skipNulls: true);
            Resolve(c, o);
        });
        h["POST order/{orderId}/items"] = c => Change(c, o => AddItem(c, o));
        h["PATCH order/{orderId}/items/{itemId}"] = c => Change(c, o => ItemChange(c, o, i => J.Merge(i, c.BodyObj, skipNulls: true)));
        h["PUT order/{orderId}/items/{itemId}/product"] = c => Change(c, o => ItemChange(c, o, i => SetProduct(c, i, c.BodyObj.I("productId"))));
        h["DELETE order/{orderId}/items/{itemId}"] = c => Change(c, o =>
        {
            var item = Item(o, c.ArgI("itemId")) ?? throw new KeyNotFoundException($"No line {c.ArgI("itemId")}.");
            o.A("orderItems").Remove(item);
        });
        h["GET order/{orderId}/payments"] = c => With(c, o => Reply.Ok(o.A("payments").DeepClone()));
        h["POST order/{orderId}/payments"] = c => Change(c, o => o.List("payments").Add(Payment(c, o, new JsonObject { ["paymentId"] = c.Store.NewId() })));
        h["PUT order/{orderId}/payments/{paymentId}"] = c => Change(c, o =>
        {
            var p = PaymentOf(o, c.ArgI("paymentId"));
            o.A("payments")[o.A("payments").IndexOf(p)] = Payment(c, o, p.Clone()!);
        });
        h["POST order/{orderId}/payments/{paymentId}/void"] = c => Change(c, o => PaymentOf(o, c.ArgI("paymentId")).Set("isVoided", true));
        h["DELETE order/{orderId}/payments/{paymentId}"] = c => Change(c, o => o.A("payments").Remove(PaymentOf(o, c.ArgI("paymentId"))));
        h["POST order/{orderId}/entities"] = c => Change(c, o => o.List("orderEntities").Add(Party(c, o, c.BodyObj.I("entityId"), c.BodyObj.I("orderRoleId"))));
        h["PATCH order/{orderId}/entities/{orderEntityId}"] = c => Change(c, o =>
        {
            var party = o.A("orderEntities").Objs().First(x => x.I("id") == c.ArgI("orderEntityId"));
            J.Merge(party, c.BodyObj, skipNulls: true);
            var fresh = Party(c, o, party.I("entityId"), party.I("orderRoleId"));
            fresh.Set("id", party.I("id"));
            o.A("orderEntities")[o.A("orderEntities").IndexOf(party)] = fresh;
        });
        h["DELETE order/{orderId}/entities/{orderEntityId}"] = c => Change(c, o =>
            o.A("orderEntities").Remove(o.A("orderEntities").Objs().First(x => x.I("id") == c.ArgI("orderEntityId"))));
        // The roles a party can take on the order (the Add Order Entity dialog's list): every order role.
        h["GET order/{orderId}/roles"] = c => With(c, o => Reply.Ok(J.Arr(c.Store.Coll(Meta.Coll("order-roles")).Items.Select(r => (JsonNode?)r.DeepClone()))));
        h["DELETE order/{orderId}"] = c => With(c, o =>
        {
            c.Store.Remove(Coll, o.I("id").ToString());
            return Reply.Ok(new JsonObject { ["deleted"] = true });
        });
        h["POST order/{orderId}/post"] = c => Post(c, post: true);
        h["POST order/{orderId}/unpost"] = c => Post(c, post: false);
        h["GET order/for-event/{eventId}"] = c => Reply.Ok(J.Arr(c.Store.Coll(Coll).Items
            .Where(o => o.I("eventId") == c.ArgI("eventId")).Select(o => (JsonNode?)ListItem(o))));
        h["POST order/for-event/{eventId}/link/{orderId}"] = c => Link(c, c.ArgI("eventId"));
        h["DELETE order/for-event/{eventId}/link/{orderId}"] = c => Link(c, null);
    }

    static Reply With(Call c, Func<JsonObject, Reply> f)
    {
        var o = c.Store.Coll(Coll).Get(c.ArgI("orderId"));
        return o is null ? Reply.Error(404, $"No order {c.ArgI("orderId")}.") : f(o);
    }

    /// <summary>Applies a change to a copy of the order, recomputes it, stores it and answers with it.</summary>
    static Reply Change(Call c, Action<JsonObject> change) => With(c, stored =>
    {
        var o = stored.Clone()!;
        try { change(o); }
        catch (Exception ex) when (ex is KeyNotFoundException or InvalidOperationException)
        {
            return Reply.Error(404, ex.Message);
        }
        Recompute(o);
        c.Store.Upsert(Coll, o);
        return Reply.Ok(o.DeepClone());
    });

    static JsonObject? Item(JsonObject o, int id) => o.A("orderItems").Objs().FirstOrDefault(i => i.I("id") == id);

    static JsonObject PaymentOf(JsonObject o, int id) =>
        o.A("payments").Objs().FirstOrDefault(p => p.I("paymentId") == id) ?? throw new KeyNotFoundException($"No payment {id}.");

    static void ItemChange(Call c, JsonObject o, Action<JsonObject> f) =>
        f(Item(o, c.ArgI("itemId")) ?? throw new KeyNotFoundException($"No line {c.ArgI("itemId")}."));

    static JsonObject? Lookup(Call c, string segment, int id) => c.Store.Coll(Meta.Coll(segment)).Get(id)?.Clone();

    static int FirstId(Call c, string segment) => c.Store.Coll(Meta.Coll(segment)).Items.FirstOrDefault()?.I("id") ?? 0;

    static Reply List(Call c)
    {
        IEnumerable<JsonObject> orders = c.Store.Coll(Coll).Items;
        if (c.QI("entityId") is int entityId and > 0) orders = orders.Where(o => o.O("entity").I("id") == entityId);
        if (c.QI("typeId") is int type and > 0) orders = orders.Where(o => o.I("orderTypeId") == type);
        if (c.QI("statusId") is int status and > 0) orders = orders.Where(o => o.I("orderStatusId") == status);
        if (J.Time(c.Q("from")) is DateTime from) orders = orders.Where(o => J.Time(o.S("orderDate")) >= from.Date);
        if (J.Time(c.Q("to")) is DateTime to) orders = orders.Where(o => J.Time(o.S("orderDate")) <= to.Date);
        if (c.Q("search") is string s) orders = orders.Where(o => o.I("id").ToString() == s.Trim() || J.ContainsText(o, s.Trim()));
        var list = orders.OrderByDescending(o => o.S("orderDate")).ThenByDescending(o => o.I("id")).ToList();
        return Generic.Page(c, list.Select(o => (JsonNode?)ListItem(o)).ToList(), w =>
        {
            w["grandTotal"] = list.Sum(o => o.D("total"));
            w["grandBalance"] = list.Sum(o => o.D("balance"));
        });
    }

    public static JsonObject ListItem(JsonObject o) => new()
    {
        ["id"] = o.I("id"), ["entityId"] = o.O("entity").I("id"), ["companyId"] = o.I("companyId"),
        ["orderStatusId"] = o.I("orderStatusId"), ["orderStatusName"] = o.S("orderStatusName"),
        ["orderTypeId"] = o.I("orderTypeId"), ["orderTypeName"] = o.O("orderType").S("name"),
        ["orderDate"] = o.S("orderDate"), ["installedDate"] = o.S("installedDate"), ["postedDate"] = o.S("postedDate"),
        ["total"] = o.D("total"), ["balance"] = o.D("balance"),
    };

    static Reply Create(Call c)
    {
        var b = c.BodyObj;
        var customer = Entities.Find(c.Store, b.I("entityId"));
        if (customer is null) return Reply.Error(404, $"No entity {b.I("entityId")}.");
        int taxCodeId = customer.O("customerCardDto").I("taxCodeId") is int t and > 0 ? t : FirstId(c, "tax-codes");
        var o = new JsonObject
        {
            ["id"] = 0,
            ["companyId"] = b.I("companyId") > 0 ? b.I("companyId") : FirstId(c, "companies"),
            ["orderTypeId"] = b.I("orderTypeId") > 0 ? b.I("orderTypeId") : FirstId(c, "order-types"),
            ["orderStatusId"] = FirstId(c, "order-statuses"),
            ["orderTermId"] = FirstId(c, "order-terms"),
            ["orderCategoryId"] = FirstId(c, "order-categories"),
            ["accountingClassId"] = FirstId(c, "accounting-classes"),
            ["inventoryLocationId"] = FirstId(c, "inventory-locations"),
            ["taxCodeId"] = taxCodeId,
            ["eventId"] = b.I("eventId") > 0 ? b.I("eventId") : null,
            ["orderDate"] = b.S("orderDate") ?? J.Date(DateTime.Today),
            ["entity"] = Entities.Lite(customer),
            ["orderEntities"] = new JsonArray(),
            ["orderItems"] = new JsonArray(),
            ["payments"] = new JsonArray(),
            ["accountingStatusId"] = -1, ["sendToAccounting"] = true,
        };
        c.Store.Upsert(Coll, o);
        o.List("orderEntities").Add(Party(c, o, b.I("entityId"), FirstId(c, "order-roles")));
        if (b.I("selectedResourceEntityId") > 0)
        {
            var second = c.Store.Coll(Meta.Coll("order-roles")).Items.Skip(1).FirstOrDefault()?.I("id") ?? FirstId(c, "order-roles");
            o.List("orderEntities").Add(Party(c, o, b.I("selectedResourceEntityId"), second));
        }
        Resolve(c, o);
        Recompute(o);
        c.Store.Upsert(Coll, o);
        return Reply.Ok(o.DeepClone());
    }

    /// <summary>Fills the looked-up parts (company, type, term, status, tax code …) from the ids.</summary>
    static void Resolve(Call c, JsonObject o)
    {
        o.Set("companyName", c.Store.Coll(Meta.Coll("companies")).Get(o.I("companyId"))?.S("name"));
        o.Set("orderStatusName", c.Store.Coll(Meta.Coll("order-statuses")).Get(o.I("orderStatusId"))?.S("name"));
        o.Set("orderType", Lookup(c, "order-types", o.I("orderTypeId")));
        o.Set("orderTerm", Lookup(c, "order-terms", o.I("orderTermId")));
        o.Set("orderCategory", Lookup(c, "order-categories", o.I("orderCategoryId")));
        o.Set("accountingClass", Lookup(c, "accounting-classes", o.I("accountingClassId")));
        o.Set("inventoryLocation", Lookup(c, "inventory-locations", o.I("inventoryLocationId")));
        var tax = Lookup(c, "tax-codes", o.I("taxCodeId"));
        o.Set("taxCode", tax);
        o.Set("taxRate", tax?.D("taxRate") ?? 0m);
    }

    static JsonObject Party(Call c, JsonObject o, int entityId, int roleId)
    {
        var entity = Entities.Find(c.Store, entityId) ?? throw new KeyNotFoundException($"No entity {entityId}.");
        return new JsonObject
        {
            ["id"] = c.Store.NewId(), ["orderId"] = o.I("id"), ["entityId"] = entityId, ["orderRoleId"] = roleId,
            ["entity"] = Entities.Lite(entity),
            ["role"] = c.Store.Coll(Meta.Coll("order-roles")).Get(roleId)?.S("name") ?? "",
        };
    }

    static void AddItem(Call c, JsonObject o)
    {
        var b = c.BodyObj;
        var item = new JsonObject
        {
            ["id"] = c.Store.NewId(), ["orderId"] = o.I("id"), ["quantity"] = 1, ["discount"] = 0,
            ["isIncoming"] = b.B("isIncoming"), ["isOutgoing"] = b.B("isOutgoing") || !b.B("isIncoming"),
            ["inventoryLocationId"] = o.I("inventoryLocationId"), ["show"] = true, ["configurations"] = new JsonArray(),
        };
        SetProduct(c, item, b.I("productId"));
        o.List("orderItems").Add(item);
    }

    static void SetProduct(Call c, JsonObject item, int productId)
    {
        var p = c.Store.Coll(Meta.Coll("product-catalog")).Get(productId) ?? throw new KeyNotFoundException($"No product {productId}.");
        item.Set("productId", productId);
        item.Set("product", new JsonObject
        {
            ["id"] = productId, ["name"] = p.S("name"), ["sku"] = p.S("sku"), ["description"] = p.S("description"),
            ["price"] = p.D("suggestedRetailPrice"), ["isTaxable"] = !p.Has("isTaxable") || p.B("isTaxable"),
            ["isSerialized"] = p.B("isSerialized"), ["productCategoryId"] = p.I("productCategoryId"),
        });
        item.Set("price", p.D("suggestedRetailPrice"));
        item.Set("description", p.S("name"));
        item.Set("isTaxable", !p.Has("isTaxable") || p.B("isTaxable"));
        item.Set("isSerialized", p.B("isSerialized"));
    }

    static JsonObject Payment(Call c, JsonObject o, JsonObject p) => Payment(c, o, p, c.BodyObj.D("amount"), c.BodyObj.S("checkNumber"));

    /// <summary>A payment of the request's method, category and date on the order, for the amount and check number given.</summary>
    internal static JsonObject Payment(Call c, JsonObject o, JsonObject p, decimal amount, string? checkNumber)
    {
        var b = c.BodyObj;
        var method = Lookup(c, "payment-methods", b.I("paymentMethodId")) ?? new JsonObject { ["id"] = b.I("paymentMethodId") };
        p.Set("orderId", o.I("id"));
        p.Set("amount", amount);
        p.Set("paymentTotal", amount);
        p.Set("paymentMethod", method);
        p.Set("paymentCategoryId", b.I("paymentCategoryId"));
        p.Set("categoryName", c.S.Seed.O("paymentCategories").S(b.I("paymentCategoryId").ToString()));
        p.Set("paymentDate", b.S("paymentDate") ?? J.Date(DateTime.Today));
        p.Set("checkNumber", checkNumber);
        p.Set("canVoid", true);
        if (!p.Has("isVoided")) p.Set("isVoided", false);
        return p;
    }

    /// <summary>Line total = quantity × price × (1 − discount), the discount a fraction as the client's extended
    /// price has it; incoming-only lines count negative.</summary>
    public static void Recompute(JsonObject o)
    {
        decimal taxable = 0, nonTaxable = 0;
        foreach (var i in o.A("orderItems").Objs().Where(i => !i.B("isDeleted")))
        {
            decimal line = i.D("quantity") * i.D("price") * (1m - i.D("discount"));
            if (i.B("isIncoming") && !i.B("isOutgoing")) line = -line;
            if (i.B("isTaxable")) taxable += line; else nonTaxable += line;
        }
        decimal tax = Math.Round(taxable * o.D("taxRate") / 100m, 2, MidpointRounding.AwayFromZero); // the rate is a percent
        decimal paid = o.A("payments").Objs().Where(p => !p.B("isVoided")).Sum(p => p.D("amount"));
        decimal total = taxable + nonTaxable + tax;
        o.Set("taxableTotal", taxable);
        o.Set("nonTaxableTotal", nonTaxable);
        o.Set("subTotal", taxable + nonTaxable);
        o.Set("taxTotal", tax);
        o.Set("total", total);
        o.Set("amountPaid", paid);
        o.Set("balance", total - paid);
        o.Set("datePaid", total > 0 && paid >= total ? o.S("datePaid") ?? J.Date(DateTime.Today) : null);
    }

    static Reply Post(Call c, bool post) => With(c, stored =>
    {
        var o = stored.Clone()!;
        bool posted = o.S("postedDate") is not null;
        if (posted == post)
        {
            return new Reply(422, new JsonObject
            {
                ["success"] = false, ["order"] = stored.DeepClone(), ["statusConflict"] = true,
                ["errors"] = new JsonArray(post ? "The order is already posted." : "The order is not posted."),
            });
        }
        o.Set("postedDate", post ? J.Iso(DateTime.Now) : null);
        // The client reads a posted order by its status (OrderStatusId 2, as the seed's posted orders have it).
        o.Set("orderStatusId", post ? 2 : FirstId(c, "order-statuses"));
        o.Set("orderStatusName", c.Store.Coll(Meta.Coll("order-statuses")).Get(o.I("orderStatusId"))?.S("name"));
        c.Store.Upsert(Coll, o);
        return Reply.Ok(new JsonObject { ["success"] = true, ["order"] = o.DeepClone(), ["errors"] = new JsonArray() });
    });

    static Reply Link(Call c, int? eventId) => With(c, stored =>
    {
        var o = stored.Clone()!;
        o.Set("eventId", eventId);
        c.Store.Upsert(Coll, o);
        return Reply.Ok(new JsonObject
        {
            ["orderId"] = o.I("id"), ["eventId"] = c.ArgI("eventId"), ["linked"] = eventId is not null,
            ["orders"] = J.Arr(c.Store.Coll(Coll).Items.Where(x => x.I("eventId") == c.ArgI("eventId")).Select(x => (JsonNode?)ListItem(x))),
        });
    });
}
