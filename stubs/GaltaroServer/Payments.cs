// Stands in for the product's server: the payment lookups the order's payment dialog asks for. The
// methods are the site's payment-method lookup list; the categories (id -> name) come from the seed's
// "paymentCategories". The payable invoices of an entity (the Payments section) are its orders with a
// balance due or not paid at all (a return, owing nothing, is not one); with includeRelated, the orders of its related entities too. A payment posted
// there (post-multi) or a card charged from an order's Add payment (post) is added to each allocated order.
// Maintenance > Payment Methods lists the same methods with their payment type's and deposit group's
// names; the payment types are the client's PaymentTypeEnum values, the deposit groups the seed's.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Payments
{
    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET payment/getpaymentmethods"] = c => Reply.Ok(J.Arr(c.Store.Coll(Meta.Coll("payment-methods")).Items
            .Where(m => !m.B("isDeleted")).Select(m => (JsonNode?)Method(m))));
        h["GET payment/getpaymentcategories"] = c => Reply.Ok(c.S.Seed.O("paymentCategories").DeepClone());
        h["GET payment/payable-invoices"] = PayableInvoices;
        h["POST payment/post-multi"] = PostMulti;
        h["POST payment/post"] = Post;
        h["GET lookup-admin/payment-types"] = c => Reply.Ok(J.Arr(PaymentTypes.Select((name, id) => (JsonNode?)new JsonObject { ["id"] = id, ["name"] = name })));
        h["GET lookup-admin/payment-methods"] = PaymentMethods;
    }

    static readonly string[] PaymentTypes = ["Cash", "Check", "Credit Card", "Card", "Card Process", "ACH"];

    /// <summary>A stored method as PaymentMethodDto: its PaymentType is its paymentTypeId's PaymentTypeEnum value.</summary>
    public static JsonObject Method(JsonObject m)
    {
        var dto = m.Clone()!;
        dto.Set("paymentType", m.I("paymentTypeId"));
        return dto;
    }

    static Reply PaymentMethods(Call c)
    {
        var groups = c.Store.Coll("lookup-admin/deposit-groups");
        return Reply.Ok(J.Arr(c.Store.Coll(Meta.Coll("payment-methods")).Items.Where(m => !m.B("isDeleted")).Select(m =>
        {
            var row = m.Clone()!;
            int type = m.I("paymentTypeId");
            row.Set("paymentTypeName", type >= 0 && type < PaymentTypes.Length ? PaymentTypes[type] : null);
            row.Set("depositGroupName", groups.Get(m.I("depositGroupId"))?.S("name"));
            return (JsonNode?)row;
        })));
    }

    /// <summary>The Payments section's payment: each allocation is paid on its order, one result per company.</summary>
    static Reply PostMulti(Call c)
    {
        var b = c.BodyObj;
        if (b.A("allocations").Objs().FirstOrDefault(a => c.Store.Coll(Orders.Coll).Get(a.I("orderId")) is null) is { } missing)
            return Reply.Error(404, $"No order {missing.I("orderId")}.");
        var results = b.A("allocations").Objs().GroupBy(a => a.I("companyId")).Select(company => (JsonNode?)new JsonObject
        {
            ["companyId"] = company.Key, ["companyName"] = c.Store.Coll(Meta.Coll("companies")).Get(company.Key)?.S("name"),
            ["amount"] = company.Sum(a => a.D("amount")), ["ccFee"] = 0m, ["approved"] = true, ["processorResult"] = "Approved",
            ["paymentId"] = company.Select(a => AddPayment(c, b, a.I("orderId"), a.D("amount"))).ToList().Last(),
        });
        return Reply.Ok(new JsonObject { ["companyResults"] = J.Arr(results) });
    }

    /// <summary>A card charged from an order's Add payment: paid on the allocated orders.</summary>
    static Reply Post(Call c)
    {
        var b = c.BodyObj;
        if (b.A("paymentAllocations").Objs().FirstOrDefault(a => c.Store.Coll(Orders.Coll).Get(a.I("orderId")) is null) is { } missing)
            return Reply.Error(404, $"No order {missing.I("orderId")}.");
        int paymentId = 0;
        foreach (var a in b.A("paymentAllocations").Objs()) paymentId = AddPayment(c, b, a.I("orderId"), a.D("amount"));
        return Reply.Ok(new JsonObject { ["paymentId"] = paymentId, ["approved"] = true, ["processorResult"] = "Approved", ["ccFee"] = 0m });
    }

    /// <summary>Adds a payment of the request's method, category and date to the order (as an order's own payment route
    /// does) and recomputes its totals. There is no card processor here: a card payload is taken as approved.</summary>
    static int AddPayment(Call c, JsonObject b, int orderId, decimal amount)
    {
        var order = c.Store.Coll(Orders.Coll).Get(orderId)!.Clone()!;
        int id = c.Store.NewId();
        order.List("payments").Add(Orders.Payment(c, order, new JsonObject { ["paymentId"] = id }, amount, b.O("paymentPayload").S("checkNumber")));
        Orders.Recompute(order);
        c.Store.Upsert(Orders.Coll, order);
        return id;
    }

    static Reply PayableInvoices(Call c)
    {
        int entityId = c.QI("entityId") ?? 0;
        var entityIds = new HashSet<int> { entityId };
        if (c.QB("includeRelated") == true && Entities.Find(c.Store, entityId) is { } entity)
            entityIds.UnionWith(entity.A("relationshipDtos").Objs().Select(r => r.I("linkedEntityId")));
        return Reply.Ok(J.Arr(c.Store.Coll(Orders.Coll).Items
            .Where(o => entityIds.Contains(o.O("entity").I("id")) && o.D("balance") >= 0 && (o.D("balance") > 0 || o.D("amountPaid") == 0))
            .OrderBy(o => o.S("orderDate")).ThenBy(o => o.I("id"))
            .Select(o => (JsonNode?)new JsonObject
            {
                ["orderId"] = o.I("id"), ["companyId"] = o.I("companyId"), ["companyName"] = o.S("companyName"),
                ["entityId"] = o.O("entity").I("id"), ["entityName"] = o.O("entity").S("fileAs"),
                ["orderDate"] = J.Date(J.Time(o.S("orderDate")) ?? DateTime.Today), ["orderTypeName"] = o.O("orderType").S("name"),
                ["total"] = o.D("total"), ["balance"] = o.D("balance"),
            })));
    }
}
