// Stands in for the product's server: the cached lookup tables. meta/{DtoName} (or the kebab segment)
// answers {items, deletedIds, version} or 304 when sinceVersion is current, from the same collections
// the lookup-admin (and product lookup) routes edit; an edit pushes CacheInvalidated on the hub.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Meta
{
    /// <summary>The client's cache registry: resource key (DTO name) → route segment.</summary>
    public static readonly Dictionary<string, string> Segments = new(StringComparer.OrdinalIgnoreCase)
    {
        ["AccountingClassDto"] = "accounting-classes", ["AddressTypeDto"] = "address-types", ["BreedDto"] = "breeds",
        ["ClientSettingDto"] = "settings", ["CompanyDto"] = "companies", ["ContactTypeDto"] = "contact-types",
        ["DeliveryMethodDto"] = "delivery-methods", ["EntityGroupDto"] = "entity-groups", ["EntityTagDto"] = "entity-tags",
        ["EntityTypeDto"] = "entity-types", ["EventPlanDto"] = "event-plans", ["EventStatusDto"] = "event-statuses",
        ["EventTypeDto"] = "event-types", ["GenderDto"] = "genders", ["InventoryLocationDto"] = "inventory-locations",
        ["OrderCategoryDto"] = "order-categories", ["OrderFulfillmentStatusDto"] = "order-fulfillment-statuses",
        ["OrderRoleDto"] = "order-roles", ["OrderStatusDto"] = "order-statuses", ["OrderTermDto"] = "order-terms",
        ["OrderTypeDto"] = "order-types", ["PaymentMethodDto"] = "payment-methods", ["PersonPrefixDto"] = "person-prefixes",
        ["PersonSuffixDto"] = "person-suffixes", ["ProductBatteryDto"] = "product-batteries",
        ["ProductBatteryPlanDto"] = "product-battery-plans", ["ProductCatalogDto"] = "product-catalog",
        ["ProductCategoryDto"] = "product-categories", ["ProductDto"] = "products", ["ProductStatusDto"] = "product-statuses",
        ["ProductTagDto"] = "product-tags", ["ProductTypeDto"] = "product-types", ["PromotionDto"] = "promotions",
        ["RenewMethodDto"] = "renew-methods", ["SendMethodDto"] = "send-methods", ["SpecieDto"] = "species",
        ["SubdivisionDto"] = "subdivisions", ["TaxCodeDto"] = "tax-codes", ["VendorDto"] = "vendors",
    };

    /// <summary>Other routes whose collection is one of the cached lookups.</summary>
    static readonly Dictionary<string, string> Aliases = new(StringComparer.OrdinalIgnoreCase)
    {
        ["product/types"] = "product-types", ["product/categories"] = "product-categories",
        ["product/statuses"] = "product-statuses", ["product/tags"] = "product-tags", ["product/vendors"] = "vendors",
        ["product/maintenance"] = "product-catalog", ["lookup-admin/products"] = "product-catalog",
        ["scheduler/companies"] = "companies",
        ["event/priorities"] = "priorities", ["lookup-admin/priorities"] = "priorities",
    };

    public static string Coll(string segment) => "meta:" + segment;

    /// <summary>A lookup's rows as {id, name} options.</summary>
    public static JsonArray Options(Call c, string lookup) => J.Arr(c.Store.Coll(Coll(lookup)).Items
        .Select(x => (JsonNode?)new JsonObject { ["id"] = x.I("id"), ["name"] = x.S("name") ?? "" }));

    /// <summary>The store collection behind a route's collection path.</summary>
    public static string Alias(string path)
    {
        if (Aliases.TryGetValue(path, out var seg)) return Coll(seg);
        if (path.StartsWith("lookup-admin/", StringComparison.OrdinalIgnoreCase))
        {
            var rest = path["lookup-admin/".Length..];
            if (Segments.ContainsValue(rest.ToLowerInvariant())) return Coll(rest.ToLowerInvariant());
        }
        return path;
    }

    public static string? ResourceKey(string coll)
    {
        if (!coll.StartsWith("meta:")) return null;
        var seg = coll[5..];
        return Segments.FirstOrDefault(kv => kv.Value == seg).Key;
    }

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET meta/{resourceKey}"] = Get;
    }

    static Reply Get(Call c)
    {
        var key = c.Arg("resourceKey");
        var seg = Segments.TryGetValue(key, out var s) ? s
            : Segments.ContainsValue(key.ToLowerInvariant()) ? key.ToLowerInvariant() : null;
        if (seg is null) return Reply.Error(404, $"No cached resource {key}.");
        var coll = c.Store.Coll(Coll(seg));
        var since = c.Q("sinceVersion");
        var version = coll.Version.ToString();
        if (since == version) return new Reply(304, null);
        long.TryParse(since, out var sinceVersion);
        return Reply.Ok(new JsonObject
        {
            ["items"] = J.Arr(coll.Items.Select(i => (JsonNode?)(seg == "payment-methods" ? Payments.Method(i) : i.DeepClone()))),
            ["deletedIds"] = J.Arr(coll.Deleted.Where(d => d.Version > sinceVersion)
                .Select(d => int.TryParse(d.Id, out var n) ? n : 0).Where(n => n != 0)),
            ["version"] = version,
        });
    }
}

/// <summary>Loads seed.json into the store.</summary>
static class SeedData
{
    public static void Load(Server s)
    {
        var seed = s.Seed;
        var store = s.Store;
        foreach (var u in seed.A("users").Objs())
        {
            var doc = u.Clone()!;
            doc.Remove("password");
            store.Upsert("users", doc);
        }
        foreach (var r in seed.A("roles").Objs()) store.Upsert("roles", r.Clone()!);
        foreach (var (segment, items) in seed.O("lookups"))
            foreach (var i in (items as JsonArray ?? []).Objs()) store.Upsert(Meta.Coll(segment), i.Clone()!);
        foreach (var p in seed.A("products").Objs())
        {
            store.Upsert(Meta.Coll("product-catalog"), p.Clone()!);
            store.Upsert(Meta.Coll("products"), p.Clone()!);
        }
        foreach (var e in seed.A("entities").Objs())
        {
            var doc = e.Clone()!;
            Entities.Normalize(doc);
            store.Coll("entities").Put(doc.O("entityDto").I("id").ToString(), doc);
            store.SeenId(doc.O("entityDto").I("id"));
            foreach (var list in Entities.ChildLists.Values)
                foreach (var child in doc.A(list).Objs()) store.SeenId(child.I("id"));
        }
        foreach (var cal in seed.A("calendars").Objs()) store.Upsert("scheduler/calendars", cal.Clone()!);
        foreach (var (path, items) in seed.O("collections"))
            foreach (var i in (items as JsonArray ?? []).Objs()) store.Upsert(path, i.Clone()!);
    }
}
