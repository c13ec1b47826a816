// Stands in for the product's server: the payment lookups the order's payment dialog asks for. The
// methods are the site's payment-method lookup list; the categories (id -> name) come from the seed's
// "paymentCategories".
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Payments
{
    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET payment/getpaymentmethods"] = c => Reply.Ok(J.Arr(c.Store.Coll(Meta.Coll("payment-methods")).Items
            .Where(m => !m.B("isDeleted")).Select(m => (JsonNode?)m.DeepClone())));
        h["GET payment/getpaymentcategories"] = c => Reply.Ok(c.S.Seed.O("paymentCategories").DeepClone());
    }
}
