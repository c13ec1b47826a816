// Stands in for the product's server: the tenant's e-sign templates. The catalog the tenant may clone
// from is the tenant-admin e-sign catalog's active entries (seed "esignCatalog"); cloning one adds a
// tenant template (its provider key and name, and the catalog id it came from) to the tenant's list. The
// tenant admin's Add New posts a new catalog entry, which is added to the catalog.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class ESignTemplates
{
    static string Catalog => Meta.Alias("tenant-admin/esign-catalog");
    static string Tenant => Meta.Alias("esignature/templates");

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET esignature/templates/catalog"] = c => Reply.Ok(J.Arr(c.Store.Coll(Catalog).Items.Where(e => e.B("isActive"))
            .Select(e => (JsonNode?)new JsonObject
            {
                ["id"] = e.I("id"), ["name"] = e.S("name"), ["providerKey"] = e.S("providerKey"),
                ["description"] = e.S("description"), ["requiredCapability"] = e.S("requiredCapability"),
            })));
        h["POST tenant-admin/esign-catalog"] = c =>
        {
            var doc = c.BodyObj.Clone()!;
            c.Store.Upsert(Catalog, doc);
            return Reply.Ok(doc.DeepClone());
        };
        h["POST esignature/templates/catalog/{catalogId}/clone"] = c =>
        {
            var entry = c.Store.Coll(Catalog).Get(c.ArgI("catalogId"));
            if (entry is null || !entry.B("isActive")) return Reply.Error(404, $"No catalog template {c.ArgI("catalogId")}.");
            var doc = new JsonObject { ["id"] = 0, ["providerKey"] = entry.S("providerKey"), ["name"] = entry.S("name"), ["catalogId"] = entry.I("id") };
            c.Store.Upsert(Tenant, doc);
            return Reply.Ok(doc.DeepClone());
        };
    }

    public static void Seed(Server s)
    {
        foreach (var e in s.Seed.A("esignCatalog").Objs()) s.Store.Upsert(Catalog, e.Clone()!);
    }
}
