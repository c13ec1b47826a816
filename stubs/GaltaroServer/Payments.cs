// Stands in for the product's server: the payment lookups the order's payment dialog asks for. The
// methods are the site's payment-method lookup list; the categories (id -> name) come from the seed's
// "paymentCategories". The payable invoices of an entity (the Payments section) are its orders with a
// balance due or not paid at all; with includeRelated, the orders of its related entities too.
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

    static Reply PayableInvoices(Call c)
    {
        int entityId = c.QI("entityId") ?? 0;
        var entityIds = new HashSet<int> { entityId };
        if (c.QB("includeRelated") == true && Entities.Find(c.Store, entityId) is { } entity)
            entityIds.UnionWith(entity.A("relationshipDtos").Objs().Select(r => r.I("linkedEntityId")));
        return Reply.Ok(J.Arr(c.Store.Coll(Orders.Coll).Items
            .Where(o => entityIds.Contains(o.O("entity").I("id")) && (o.D("balance") > 0 || o.D("amountPaid") == 0))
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
