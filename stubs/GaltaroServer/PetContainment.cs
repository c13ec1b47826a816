// Stands in for the product's server: pet containment (the pet-containment/* routes). Pets of an entity with
// their receivers and custom field values; battery plans whose end date and shipment schedule are computed
// from the plan product (number of shipments × months between them); the Process Battery Plan run for a
// process month: the fulfillment summary of the unsent shipments due by the month's end and its posting
// (shipments marked sent, one fulfillment order per company, stored), the auto-renew preview and charge
// (a charged customer's plans are renewed, on one order paid by card, by new plans starting the day after they end), the renewal list
// (plans ending in the month that renew by notice) and the renewal notices sent (stored per month); and the
// advanced-search "pet" area. Seeded from seed.json's "petContainment" key.
using System.Globalization;
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class PetContainment
{
    const string Pets = "pc:pets";
    const string Plans = "pc:plans";
    const string Receivers = "pc:receivers";
    const string FieldDefs = "pc:custom-fields";
    const string FieldValues = "pc:custom-field-values";
    const string Fulfillments = "pc:fulfillments";
    const string Notices = "pc:renewal-notices";
    const string Cards = "pc:payment-accounts";

    /// <summary>The renewal methods the seed's renew-methods lookup names.</summary>
    const int RenewAuto = 1, RenewNotice = 2;

    /// <summary>The client reads enums as numbers: AutoRenewOutcome, RenewalNoticeOutcome, RenewalNoticeDelivery.</summary>
    const int OutcomeCharged = 0, OutcomeDeclined = 1, OutcomeNoCard = 2, OutcomeError = 3;
    const int NoticeSent = 0, NoticeNoMobile = 3, DeliveryPending = 0;

    static readonly Dictionary<string, JsonObject> SearchResults = new();

    public static void Register(Dictionary<string, Func<Call, Reply>> h, Server s)
    {
        Load(s);
        const string P = "pet-containment/";
        h["GET " + P + "entity/{entityId}/battery-plans"] = c => Reply.Ok(J.Arr(PlansOf(c.Store, c.ArgI("entityId"))
            .OrderBy(p => p.S("startDate")).Select(p => (JsonNode?)ListItem(c.Store, p))));
        h["GET " + P + "battery-plan/{planId}"] = c => WithPlan(c, p => Reply.Ok(Detail(c.Store, p)));
        h["PUT " + P + "battery-plan/header"] = SaveHeader;
        h["PUT " + P + "battery-plan/{planId}/shipments"] = c => WithPlan(c, p => SaveShipments(c, p));
        h["DELETE " + P + "battery-plan/{planId}"] = c => WithPlan(c, p =>
        {
            foreach (var other in c.Store.Coll(Plans).Items.Where(o => o.I("renewedByPlanId") == p.I("id")).ToList())
                Put(c.Store, Plans, other, o => o.Set("renewedByPlanId", 0));
            c.Store.Remove(Plans, p.I("id").ToString());
            return Reply.NoContent;
        });

        const string Run = P + "battery-plan/process/";
        h["GET " + Run + "process"] = c => Reply.Ok(ProcessList(c, DueInMonth(c).Select(p => p.Plan)));
        h["GET " + Run + "renewals"] = c => Reply.Ok(ProcessList(c, DueForRenewal(c, RenewNotice)));
        h["GET " + Run + "fulfillment-summary"] = FulfillmentSummary;
        h["POST " + Run + "post-fulfillment"] = PostFulfillment;
        h["GET " + Run + "auto-renew-eligible"] = AutoRenewEligible;
        h["GET " + Run + "auto-renew-backlog"] = AutoRenewBacklog;
        h["POST " + Run + "auto-renew"] = c => ProcessAutoRenew(c, h);
        h["GET " + Run + "renewal-notice-results"] = c => Reply.Ok(J.Arr(c.Store.Coll(Notices).Items
            .Where(n => n.S("processMonth") == Month(ProcessDate(c)) && InCompanies(c, n.I("companyId")))
            .Select(n => (JsonNode?)NoticeResult(c.Store, n))));
        h["POST " + Run + "send-renewal-notices"] = SendRenewalNotices;

        h["GET " + P + "entity/{entityId}/pets"] = c => Reply.Ok(J.Arr(c.Store.Coll(Pets).Items
            .Where(p => p.I("entityId") == c.ArgI("entityId")).OrderBy(p => p.S("name"))
            .Select(p => (JsonNode?)PetListItem(c.Store, p))));
        h["GET " + P + "pet/{petId}"] = c => WithPet(c, p => Reply.Ok(PetDetail(c.Store, p)));
        h["GET " + P + "entity/{entityId}/receivers"] = c => Reply.Ok(J.Arr(c.Store.Coll(Receivers).Items
            .Where(r => r.I("entityId") == c.ArgI("entityId")).Select(r => (JsonNode?)ReceiverOption(c.Store, r))));
        h["GET " + P + "pet/{petId}/battery-plans"] = c => WithPet(c, pet => Reply.Ok(J.Arr(c.Store.Coll(Plans).Items
            .Where(p => p.I("petId") == pet.I("id")).OrderBy(p => p.S("startDate")).Select(p => (JsonNode?)new JsonObject
            {
                ["id"] = p.I("id"), ["startDate"] = p.S("startDate"), ["endDate"] = p.S("endDate"),
                ["shipmentCount"] = p.A("shipments").Count,
            }))));
        h["POST " + P + "pet"] = SavePet;
        h["DELETE " + P + "pet/{petId}"] = c => WithPet(c, p =>
        {
            if (c.Store.Coll(Plans).Items.Any(x => x.I("petId") == p.I("id")))
                return Reply.Error(409, $"{p.S("name")} has battery plans; move or delete them first.");
            foreach (var v in c.Store.Coll(FieldValues).Items.Where(v => v.S("owner") == "pet" && v.I("linkId") == p.I("id")).ToList())
                c.Store.Remove(FieldValues, v.I("id").ToString());
            c.Store.Remove(Pets, p.I("id").ToString());
            return Reply.NoContent;
        });
        h["GET " + P + "pet/{petId}/custom-fields"] = c => WithPet(c, p => Reply.Ok(FieldLinks(c.Store, "pet", p.I("id"))));
        h["PUT " + P + "pet/custom-field"] = c => SaveFieldValue(c, "pet");
        h["DELETE " + P + "pet/custom-field/{id}"] = c => ClearFieldValue(c, "pet");
        h["GET " + P + "order-item/{orderItemId}/custom-fields"] = c =>
            c.Store.Coll(Receivers).Get(c.ArgI("orderItemId")) is null
                ? Reply.Error(404, $"No order item {c.ArgI("orderItemId")}.")
                : Reply.Ok(FieldLinks(c.Store, "order-item", c.ArgI("orderItemId")));
        h["PUT " + P + "order-item/custom-field"] = c => SaveFieldValue(c, "order-item");
        h["DELETE " + P + "order-item/custom-field/{id}"] = c => ClearFieldValue(c, "order-item");

        // The advanced search's "pet" area; every other area goes on to the handlers registered before.
        var start = h["POST search/{areaKey}"];
        var page = h["POST search/{areaKey}/page"];
        var result = h["GET search/result/{token}"];
        h["POST search/{areaKey}"] = c => IsPetArea(c) ? StartSearch(c) : start(c);
        h["POST search/{areaKey}/page"] = c => IsPetArea(c) ? Reply.Ok(SearchPets(c.Store, c.BodyObj)) : page(c);
        h["GET search/result/{token}"] = c => SearchResults.TryGetValue(c.Arg("token"), out var r) ? Reply.Ok(r.DeepClone()) : result(c);
    }

    // ---- seed ----

    static void Load(Server s)
    {
        var seed = s.Seed.O("petContainment");
        var store = s.Store;
        foreach (var (segment, items) in seed.O("lookups"))
            foreach (var i in (items as JsonArray ?? []).Objs()) store.Upsert(Meta.Coll(segment), i.Clone()!);
        foreach (var (path, items) in seed.O("collections"))
            if (store.Coll(path).Count == 0)
                foreach (var i in (items as JsonArray ?? []).Objs()) store.Upsert(path, i.Clone()!);
        foreach (var r in seed.A("receivers").Objs()) store.Upsert(Receivers, r.Clone()!, "orderItemId");
        foreach (var f in seed.A("customFields").Objs()) store.Upsert(FieldDefs, f.Clone()!, "customFieldId");
        foreach (var v in seed.A("customFieldValues").Objs()) store.Upsert(FieldValues, v.Clone()!);
        foreach (var p in seed.A("pets").Objs()) store.Upsert(Pets, p.Clone()!);
        foreach (var card in seed.A("paymentAccounts").Objs()) store.Upsert(Cards, card.Clone()!);

        // Plans are seeded a number of months from the current month, so the run always has work due.
        var thisMonth = FirstOfMonth(DateOnly.FromDateTime(DateTime.Today));
        foreach (var seedPlan in seed.A("plans").Objs())
        {
            var p = seedPlan.Clone()!;
            var start = p.S("startDate") is { } fixedStart ? DateOnly.Parse(fixedStart, CultureInfo.InvariantCulture)
                : thisMonth.AddMonths(p.I("startMonthOffset"));
            p.Remove("startMonthOffset");
            var shipments = Schedule(store, p.I("productBatteryPlanId"), start, p.I("productBatteryId"), p.I("batterySendMethodId"));
            // Shipments scheduled before the current month have gone out.
            foreach (var sh in shipments.Objs().Where(x => D(x.S("scheduleDate")) < thisMonth))
                sh.Set("dateSent", x(D(sh.S("scheduleDate"))));
            p.Set("startDate", x(start));
            p.Set("endDate", x(EndDate(store, p.I("productBatteryPlanId"), start)));
            p.Set("shipments", shipments);
            store.Upsert(Plans, p);
        }
        store.Touched.Clear();
    }

    // ---- rules ----

    static DateOnly FirstOfMonth(DateOnly d) => new(d.Year, d.Month, 1);

    static DateOnly LastOfMonth(DateOnly d) => FirstOfMonth(d).AddMonths(1).AddDays(-1);

    static DateOnly D(string? s) => DateOnly.TryParse((s ?? "").Length >= 10 ? s![..10] : s, CultureInfo.InvariantCulture, out var d) ? d : default;

    static string x(DateOnly d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    static string Month(DateOnly d) => d.ToString("yyyy-MM", CultureInfo.InvariantCulture);

    static JsonObject Product(Store store, int productBatteryPlanId) =>
        store.Coll(Meta.Coll("product-battery-plans")).Get(productBatteryPlanId)
        ?? throw new InvalidOperationException($"No battery plan product {productBatteryPlanId}.");

    /// <summary>A plan covers its shipments' months: it ends the day before the month after its last shipment's period.</summary>
    static DateOnly EndDate(Store store, int productBatteryPlanId, DateOnly start)
    {
        var product = Product(store, productBatteryPlanId);
        return start.AddMonths(Math.Max(1, product.I("numberOfShipments")) * Math.Max(1, product.I("shipmentFrequencyMonths"))).AddDays(-1);
    }

    /// <summary>One shipment at the start and one every frequency months after it.</summary>
    static JsonArray Schedule(Store store, int productBatteryPlanId, DateOnly start, int batteryId, int sendMethodId)
    {
        var product = Product(store, productBatteryPlanId);
        var every = Math.Max(1, product.I("shipmentFrequencyMonths"));
        return J.Arr(Enumerable.Range(0, Math.Max(1, product.I("numberOfShipments"))).Select(k => (JsonNode?)new JsonObject
        {
            ["id"] = store.NewId(), ["scheduleDate"] = x(start.AddMonths(k * every)),
            ["productBatteryId"] = batteryId, ["batterySendMethodId"] = sendMethodId, ["dateSent"] = null,
        }));
    }

    static DateOnly ProcessDate(Call c) => c.Q("processDate") is { } s ? D(s) : DateOnly.FromDateTime(DateTime.Today);

    static bool InCompanies(Call c, int companyId) => CompanyIds(c).Contains(companyId);

    static List<int> CompanyIds(Call c) => (c.Q("companyIds") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)
        .Select(v => int.TryParse(v, out var i) ? i : 0).Where(i => i > 0).ToList();

    static IEnumerable<JsonObject> PlansOf(Store store, int entityId) => store.Coll(Plans).Items.Where(p => p.I("entityId") == entityId);

    /// <summary>Unsent shipments scheduled on or before the process month's last day, of the selected companies' plans.</summary>
    static List<(JsonObject Plan, JsonObject Shipment)> DueInMonth(Call c)
    {
        var last = LastOfMonth(ProcessDate(c));
        return c.Store.Coll(Plans).Items.Where(p => InCompanies(c, p.I("companyId")))
            .SelectMany(p => p.A("shipments").Objs().Select(s => (Plan: p, Shipment: s)))
            .Where(t => t.Shipment.S("dateSent") is null && D(t.Shipment.S("scheduleDate")) <= last)
            .ToList();
    }

    /// <summary>Plans of the selected companies that end in the process month, are not renewed yet and renew by <paramref name="method"/>.</summary>
    static IEnumerable<JsonObject> DueForRenewal(Call c, int method)
    {
        var month = ProcessDate(c);
        return c.Store.Coll(Plans).Items.Where(p => InCompanies(c, p.I("companyId")) && p.I("batteryRenewMethodId") == method
            && p.I("renewedByPlanId") == 0 && FirstOfMonth(D(p.S("endDate"))) == FirstOfMonth(month));
    }

    // ---- shapes ----

    static string? Name(Store store, string segment, int id) => store.Coll(Meta.Coll(segment)).Get(id)?.S("name");

    static JsonObject ListItem(Store store, JsonObject p) => new()
    {
        ["id"] = p.I("id"), ["orderId"] = p.I("orderId"), ["petId"] = p.I("petId"), ["petName"] = PetName(store, p.I("petId")),
        ["renewedByPlanId"] = p.I("renewedByPlanId"), ["status"] = 0, ["startDate"] = p.S("startDate"), ["endDate"] = p.S("endDate"),
        ["batteryRenewMethodId"] = p.I("batteryRenewMethodId"), ["renewMethodName"] = Name(store, "renew-methods", p.I("batteryRenewMethodId")),
        ["batteryDeliveryMethodId"] = p.I("batteryDeliveryMethodId"), ["deliveryMethodName"] = Name(store, "delivery-methods", p.I("batteryDeliveryMethodId")),
        ["renewWithProductBatteryPlanId"] = p.I("renewWithProductBatteryPlanId"),
        ["renewWithName"] = Name(store, "product-battery-plans", p.I("renewWithProductBatteryPlanId")),
    };

    static JsonObject Detail(Store store, JsonObject p) => new()
    {
        ["id"] = p.I("id"), ["petId"] = p.I("petId"), ["petName"] = PetName(store, p.I("petId")),
        ["renewedByPlanId"] = p.I("renewedByPlanId"), ["startDate"] = p.S("startDate"), ["endDate"] = p.S("endDate"),
        ["batteryRenewMethodId"] = p.I("batteryRenewMethodId"), ["batteryDeliveryMethodId"] = p.I("batteryDeliveryMethodId"),
        ["renewWithProductBatteryPlanId"] = p.I("renewWithProductBatteryPlanId"),
        ["shipments"] = J.Arr(p.A("shipments").Objs().OrderBy(s => s.S("scheduleDate")).Select(s => (JsonNode?)Shipment(store, s))),
    };

    static JsonObject Shipment(Store store, JsonObject s) => new()
    {
        ["id"] = s.I("id"), ["scheduleDate"] = s.S("scheduleDate"), ["productBatteryId"] = s.I("productBatteryId"),
        ["batterySymbol"] = store.Coll(Meta.Coll("product-batteries")).Get(s.I("productBatteryId"))?.S("symbol"),
        ["batterySendMethodId"] = s.I("batterySendMethodId"), ["sendMethodName"] = Name(store, "send-methods", s.I("batterySendMethodId")),
        ["dateSent"] = s.S("dateSent"),
    };

    static string PetName(Store store, int petId) => store.Coll(Pets).Get(petId)?.S("name") ?? "";

    static JsonObject PetListItem(Store store, JsonObject p)
    {
        var receiver = store.Coll(Receivers).Get(p.I("receiverOrderItemId"));
        return new JsonObject
        {
            ["id"] = p.I("id"), ["name"] = p.S("name") ?? "", ["primaryBreedId"] = p.I("primaryBreedId"), ["mixedBreedId"] = p.I("mixedBreedId"),
            ["receiverSerialNumber"] = receiver?.S("serialNumber"), ["receiverSku"] = receiver?.S("sku"),
            ["isInactive"] = p.T("inactiveDate") is { } off && off.Date <= DateTime.Today,
        };
    }

    static JsonObject PetDetail(Store store, JsonObject p)
    {
        var d = p.Clone()!;
        var receiver = store.Coll(Receivers).Get(p.I("receiverOrderItemId"));
        d.Set("receiverSerialNumber", receiver?.S("serialNumber"));
        d.Set("receiverSku", receiver?.S("sku"));
        return d;
    }

    static JsonObject ReceiverOption(Store store, JsonObject r)
    {
        var pet = store.Coll(Pets).Items.FirstOrDefault(p => p.I("receiverOrderItemId") == r.I("orderItemId"));
        return new JsonObject
        {
            ["orderItemId"] = r.I("orderItemId"), ["serialNumber"] = r.S("serialNumber"), ["sku"] = r.S("sku"),
            ["assignedPetName"] = pet?.S("name"), ["isInactive"] = r.B("isInactive"),
        };
    }

    static JsonArray ProcessList(Call c, IEnumerable<JsonObject> plans) => J.Arr(plans
        .GroupBy(p => p.I("entityId"))
        .Select(g => (Entity: Entities.Find(c.Store, g.Key), Plans: g.ToList()))
        .Where(t => t.Entity is not null)
        .OrderBy(t => Entities.Header(t.Entity!).S("fileAs"))
        .Select(t => (JsonNode?)new JsonObject
        {
            ["entityId"] = t.Plans[0].I("entityId"),
            ["name"] = Entities.Header(t.Entity!).S("fileAs") ?? "",
            ["address"] = t.Entity!.A("addressDtos").Objs().FirstOrDefault()?.DeepClone() ?? new JsonObject(),
            ["contacts"] = t.Entity!.A("contactDtos").DeepClone(),
            ["pets"] = J.Arr(t.Plans.Select(p => p.I("petId")).Distinct()
                .Select(id => (JsonNode?)new JsonObject { ["id"] = id, ["name"] = PetName(c.Store, id) })),
        }));

    // ---- battery plans ----

    static Reply WithPlan(Call c, Func<JsonObject, Reply> f)
    {
        var id = c.ArgI("planId");
        var p = c.Store.Coll(Plans).Get(id);
        return p is null ? Reply.Error(404, $"No battery plan {id}.") : f(p);
    }

    static void Put(Store store, string coll, JsonObject stored, Action<JsonObject> change)
    {
        var copy = stored.Clone()!;
        change(copy);
        store.Upsert(coll, copy);
    }

    static Reply SaveHeader(Call c)
    {
        var b = c.BodyObj;
        var plan = c.Store.Coll(Plans).Get(b.I("id"));
        if (plan is null) return Reply.Error(404, $"No battery plan {b.I("id")}.");
        var pet = c.Store.Coll(Pets).Get(b.I("petId"));
        if (pet is null || pet.I("entityId") != plan.I("entityId"))
            return Reply.Error(400, "The pet must be one of this customer's pets.");
        int renewer = b.I("renewedByPlanId");
        if (renewer != 0)
        {
            var by = c.Store.Coll(Plans).Get(renewer);
            if (by is null || renewer == plan.I("id") || by.I("petId") != b.I("petId") || D(by.S("startDate")) <= D(plan.S("startDate")))
                return Reply.Error(400, "A plan can only be renewed by a later plan of the same pet.");
            if (c.Store.Coll(Plans).Items.Any(o => o.I("id") != plan.I("id") && o.I("renewedByPlanId") == renewer))
                return Reply.Error(409, $"Plan #{renewer} already renews another plan.");
        }
        Put(c.Store, Plans, plan, p =>
        {
            p.Set("petId", b.I("petId"));
            p.Set("renewedByPlanId", renewer);
            p.Set("batteryRenewMethodId", b.I("batteryRenewMethodId"));
            p.Set("batteryDeliveryMethodId", b.I("batteryDeliveryMethodId"));
            p.Set("renewWithProductBatteryPlanId", b.I("renewWithProductBatteryPlanId"));
        });
        return Reply.NoContent;
    }

    /// <summary>The body is the plan's whole schedule. Sent shipments keep their dates; a date outside the plan's months is refused.</summary>
    static Reply SaveShipments(Call c, JsonObject plan)
    {
        var min = FirstOfMonth(D(plan.S("startDate")));
        var max = D(plan.S("endDate"));
        var stored = plan.A("shipments").Objs().ToDictionary(s => s.I("id"));
        var next = new JsonArray();
        foreach (var s in (c.Body as JsonArray ?? []).Objs())
        {
            var id = s.I("id");
            if (stored.TryGetValue(id, out var old) && old.S("dateSent") is not null)
            {
                next.Add(old.DeepClone());
                continue;
            }
            var date = D(s.S("scheduleDate"));
            if (date < min || date > max)
                return Reply.Error(400, $"{date:MM/yyyy} is outside the plan ({min:MM/yyyy} – {max:MM/yyyy}).");
            next.Add(new JsonObject
            {
                ["id"] = id > 0 ? id : c.Store.NewId(), ["scheduleDate"] = x(date),
                ["productBatteryId"] = s.I("productBatteryId"), ["batterySendMethodId"] = s.I("batterySendMethodId"), ["dateSent"] = null,
            });
        }
        Put(c.Store, Plans, plan, p => p.Set("shipments", next));
        return Reply.NoContent;
    }

    // ---- the process run ----

    static Reply FulfillmentSummary(Call c)
    {
        var rows = DueInMonth(c)
            .Select(t => Shipment(c.Store, t.Shipment).Also("deliveryMethod", Name(c.Store, "delivery-methods", t.Plan.I("batteryDeliveryMethodId"))))
            .GroupBy(s => (Sku: s.S("batterySymbol") ?? "", Delivery: s.S("deliveryMethod"), Send: s.S("sendMethodName")))
            .OrderBy(g => g.Key.Sku).ThenBy(g => g.Key.Delivery).ThenBy(g => g.Key.Send)
            .Select(g => (JsonNode?)new JsonObject
            {
                ["sku"] = g.Key.Sku, ["deliveryMethod"] = g.Key.Delivery, ["sendMethod"] = g.Key.Send, ["quantity"] = g.Count(),
            });
        return Reply.Ok(J.Arr(rows));
    }

    static JsonObject Also(this JsonObject o, string name, JsonNode? value)
    {
        o.Set(name, value);
        return o;
    }

    /// <summary>Marks every due shipment of the companies sent and stores one fulfillment order per company that had any.</summary>
    static Reply PostFulfillment(Call c)
    {
        var b = c.BodyObj;
        var companies = J.Ints(b.P("companyIds"));
        if (companies.Count == 0) return Reply.Error(400, "Select at least one company.");
        var processDate = D(b.S("processDate"));
        var last = LastOfMonth(processDate);
        var today = x(DateOnly.FromDateTime(DateTime.Today));
        int posted = 0, orders = 0;
        foreach (var company in companies)
        {
            var lines = new JsonArray();
            foreach (var plan in c.Store.Coll(Plans).Items.Where(p => p.I("companyId") == company).ToList())
            {
                var due = plan.A("shipments").Objs().Where(s => s.S("dateSent") is null && D(s.S("scheduleDate")) <= last).Select(s => s.I("id")).ToHashSet();
                if (due.Count == 0) continue;
                Put(c.Store, Plans, plan, p =>
                {
                    foreach (var s in p.A("shipments").Objs().Where(s => due.Contains(s.I("id"))))
                    {
                        s.Set("dateSent", today);
                        lines.Add(new JsonObject
                        {
                            ["planId"] = p.I("id"), ["shipmentId"] = s.I("id"), ["entityId"] = p.I("entityId"),
                            ["productBatteryId"] = s.I("productBatteryId"), ["batterySendMethodId"] = s.I("batterySendMethodId"),
                        });
                    }
                });
                posted += due.Count;
            }
            if (lines.Count == 0) continue;
            orders++;
            c.Store.Upsert(Fulfillments, new JsonObject
            {
                ["id"] = 0, ["orderId"] = c.Store.NewId(), ["companyId"] = company, ["processDate"] = x(processDate),
                ["postedOn"] = today, ["postedBy"] = c.User?.Email, ["lines"] = lines,
            });
        }
        return Reply.Ok(new JsonObject { ["ordersCreated"] = orders, ["shipmentsPosted"] = posted });
    }

    static JsonObject? DefaultCard(Store store, int entityId) =>
        Entities.Find(store, entityId)?.A("paymentAccountDtos").Objs().OrderByDescending(a => a.B("isDefault")).FirstOrDefault()
        ?? store.Coll(Cards).Items.Where(a => a.I("entityId") == entityId).OrderByDescending(a => a.B("isDefault")).FirstOrDefault();

    static JsonObject? Card(Store store, int entityId, int id) =>
        Entities.Find(store, entityId)?.A("paymentAccountDtos").Objs().FirstOrDefault(a => a.I("id") == id)
        ?? store.Coll(Cards).Items.FirstOrDefault(a => a.I("entityId") == entityId && a.I("id") == id);

    /// <summary>The product a plan renews with: its renew-with product, else its own.</summary>
    static int RenewProductId(JsonObject plan) => plan.I("renewWithProductBatteryPlanId") > 0 ? plan.I("renewWithProductBatteryPlanId") : plan.I("productBatteryPlanId");

    static Reply AutoRenewEligible(Call c)
    {
        var rows = DueForRenewal(c, RenewAuto).GroupBy(p => p.I("entityId")).Select(g =>
        {
            var entity = Entities.Find(c.Store, g.Key);
            var card = DefaultCard(c.Store, g.Key);
            var plans = g.OrderBy(p => p.S("endDate")).Select(p =>
            {
                var product = Product(c.Store, RenewProductId(p));
                return new JsonObject
                {
                    ["planId"] = p.I("id"), ["petName"] = PetName(c.Store, p.I("petId")), ["deliveryMethodId"] = p.I("batteryDeliveryMethodId"),
                    ["newStartDate"] = x(D(p.S("endDate")).AddDays(1)), ["productId"] = product.I("id"),
                    ["sku"] = product.S("sku") ?? "", ["price"] = product.D("price"),
                };
            }).ToList();
            var subTotal = plans.Sum(p => p.D("price"));
            return (JsonNode?)new JsonObject
            {
                ["entityId"] = g.Key, ["name"] = entity is null ? $"#{g.Key}" : Entities.Header(entity).S("fileAs") ?? "",
                ["plans"] = J.Arr(plans), ["companyId"] = g.First().I("companyId"), ["hasCardOnFile"] = card is not null,
                ["defaultPaymentAccountId"] = card?.I("id") ?? 0, ["cardMasked"] = card?.S("accountNumberMasked"),
                ["cardExpiration"] = card?.S("expirationDate"), ["subTotal"] = subTotal, ["shipping"] = 0, ["total"] = subTotal,
            };
        });
        return Reply.Ok(J.Arr(rows));
    }

    /// <summary>Earlier months (up to a year back) with auto-renew plans that ended then and were never renewed.</summary>
    static Reply AutoRenewBacklog(Call c)
    {
        var month = FirstOfMonth(ProcessDate(c));
        var months = c.Store.Coll(Plans).Items.Where(p => InCompanies(c, p.I("companyId")) && p.I("batteryRenewMethodId") == RenewAuto
                && p.I("renewedByPlanId") == 0)
            .Select(p => (Plan: p, Month: FirstOfMonth(D(p.S("endDate")))))
            .Where(t => t.Month < month && t.Month >= month.AddMonths(-12))
            .GroupBy(t => t.Month).OrderBy(g => g.Key)
            .Select(g => (JsonNode?)new JsonObject
            {
                ["processDate"] = x(g.Key), ["planCount"] = g.Count(), ["customerCount"] = g.Select(t => t.Plan.I("entityId")).Distinct().Count(),
            });
        return Reply.Ok(J.Arr(months));
    }

    /// <summary>
    /// Charges each customer's due auto-renew plans to the chosen card (the default when none is chosen). No card: NoCard;
    /// a card past its expiration month: Declined; else Charged: an order for the customer (a line per plan, its product at
    /// its price, no tax, as the preview totals it) paid by card, stored as the order routes store one, and each plan is
    /// renewed on that order by a new plan that starts the day after it ends (same pet, methods and send method, the
    /// renew-with product's schedule).
    /// </summary>
    static Reply ProcessAutoRenew(Call c, Dictionary<string, Func<Call, Reply>> h)
    {
        var b = c.BodyObj;
        var processDate = D(b.S("processDate"));
        var companies = J.Ints(b.P("companyIds"));
        var today = DateOnly.FromDateTime(DateTime.Today);
        var result = new JsonObject { ["charged"] = 0, ["declined"] = 0, ["noCard"] = 0, ["errors"] = 0, ["totalCharged"] = 0m };
        var lines = new JsonArray();
        foreach (var item in b.A("items").Objs())
        {
            int entityId = item.I("entityId");
            var due = c.Store.Coll(Plans).Items.Where(p => p.I("entityId") == entityId && companies.Contains(p.I("companyId"))
                && p.I("batteryRenewMethodId") == RenewAuto && p.I("renewedByPlanId") == 0
                && FirstOfMonth(D(p.S("endDate"))) == FirstOfMonth(processDate)).ToList();
            if (due.Count == 0)
            {
                Count(result, "errors");
                lines.Add(Line(0, entityId, OutcomeError, "No plan due to auto-renew this month."));
                continue;
            }

            DateOnly? expires;
            var newCard = item.P("newCard") as JsonObject;
            if (newCard is not null)
            {
                expires = Expires(newCard);
            }
            else
            {
                var card = item.P("paymentAccountId") is { } chosen && J.Int(chosen) is > 0 and var id ? Card(c.Store, entityId, id) : DefaultCard(c.Store, entityId);
                expires = card is null ? null : D(card.S("expirationDate"));
                if (card is null)
                {
                    Count(result, "noCard");
                    lines.Add(Line(0, entityId, OutcomeNoCard, "No card on file."));
                    continue;
                }
            }

            if (expires is null || expires < today)
            {
                Count(result, "declined");
                lines.Add(Line(c.Store.NewId(), entityId, OutcomeDeclined, "The card has expired."));
                continue;
            }

            var made = Processing.Invoke(c, h, "POST order", new(), new JsonObject { ["entityId"] = entityId, ["companyId"] = due[0].I("companyId") });
            int orderId = (made.Body as JsonObject)?.I("id") ?? 0;
            var order = c.Store.Coll(Orders.Coll).Get(orderId)!;

            decimal total = 0;
            foreach (var plan in due)
            {
                var productId = RenewProductId(plan);
                var product = Product(c.Store, productId);
                var start = D(plan.S("endDate")).AddDays(1);
                var first = plan.A("shipments").Objs().FirstOrDefault();
                var renewal = new JsonObject
                {
                    ["id"] = 0, ["orderId"] = orderId, ["petId"] = plan.I("petId"), ["entityId"] = entityId, ["companyId"] = plan.I("companyId"),
                    ["productBatteryPlanId"] = productId, ["renewedByPlanId"] = 0, ["startDate"] = x(start),
                    ["endDate"] = x(EndDate(c.Store, productId, start)), ["batteryRenewMethodId"] = plan.I("batteryRenewMethodId"),
                    ["batteryDeliveryMethodId"] = plan.I("batteryDeliveryMethodId"), ["renewWithProductBatteryPlanId"] = plan.I("renewWithProductBatteryPlanId"),
                    ["productBatteryId"] = plan.I("productBatteryId"), ["batterySendMethodId"] = plan.I("batterySendMethodId"),
                    ["shipments"] = Schedule(c.Store, productId, start, first?.I("productBatteryId") ?? plan.I("productBatteryId"),
                        first?.I("batterySendMethodId") ?? plan.I("batterySendMethodId")),
                };
                var newId = int.Parse(c.Store.Upsert(Plans, renewal), CultureInfo.InvariantCulture);
                Put(c.Store, Plans, plan, p => p.Set("renewedByPlanId", newId));
                total += product.D("price");
                order.List("orderItems").Add(new JsonObject
                {
                    ["id"] = c.Store.NewId(), ["orderId"] = orderId, ["product"] = new JsonObject { ["name"] = product.S("name"), ["sku"] = product.S("sku") },
                    ["description"] = product.S("name"), ["quantity"] = 1, ["price"] = product.D("price"), ["discount"] = 0m, ["isTaxable"] = false,
                    ["isIncoming"] = false, ["isOutgoing"] = true, ["inventoryLocationId"] = order.I("inventoryLocationId"), ["show"] = true,
                    ["configurations"] = new JsonArray(),
                });
            }
            Orders.Recompute(order);
            Processing.Invoke(c, h, "POST order/{orderId}/payments", new() { ["orderId"] = orderId.ToString(CultureInfo.InvariantCulture) }, new JsonObject
            {
                ["amount"] = total, ["paymentMethodId"] = 3, ["paymentCategoryId"] = 1, ["paymentDate"] = x(today), // the card method KeepCard stores
            });
            if (newCard is not null && newCard.B("keepOnFile")) KeepCard(c.Store, entityId, newCard, item.B("updateDefaultCard"));
            Count(result, "charged");
            result["totalCharged"] = result.D("totalCharged") + total;
            lines.Add(Line(orderId, entityId, OutcomeCharged, $"Charged ${total.ToString("0.00", CultureInfo.InvariantCulture)}."));
        }
        result["lines"] = lines;
        return Reply.Ok(result);
    }

    /// <summary>Stores a new card the user chose to keep on the customer as a payment account (masked, as
    /// entity/payment-account stores one), the default when the card is to be used from now on.</summary>
    internal static void KeepCard(Store store, int entityId, JsonObject newCard, bool isDefault)
    {
        if (Entities.Find(store, entityId).Clone() is not { } doc) return;
        var accounts = doc.List("paymentAccountDtos");
        if (isDefault) foreach (var a in accounts.Objs()) a.Set("isDefault", false);
        accounts.Add(new JsonObject
        {
            ["id"] = store.NewId(), ["entityId"] = entityId, ["paymentMethodId"] = 3, ["name"] = newCard.S("nameOnCard"),
            ["accountNumberMasked"] = Entities.Masked(newCard.S("creditCardNumber") ?? ""),
            ["expirationDate"] = Expires(newCard) is { } expires ? x(expires) : null, ["isDefault"] = isDefault,
        });
        store.Coll(Entities.Coll).Put(entityId.ToString(CultureInfo.InvariantCulture), doc);
    }

    /// <summary>The last day of a keyed card's expiration month (a two-digit year in this century); null when not a month.</summary>
    static DateOnly? Expires(JsonObject newCard)
    {
        int year = newCard.I("year") is > 0 and < 100 ? 2000 + newCard.I("year") : newCard.I("year");
        return newCard.I("month") is >= 1 and <= 12 && year > 0 ? LastOfMonth(new DateOnly(year, newCard.I("month"), 1)) : null;
    }

    static void Count(JsonObject result, string name) => result[name] = result.I(name) + 1;

    static JsonObject Line(int orderId, int entityId, int outcome, string message) => new()
    {
        ["orderId"] = orderId, ["entityId"] = entityId, ["outcome"] = outcome, ["message"] = message,
    };

    /// <summary>Texts each chosen customer whose plan renews by notice this month; a customer without a mobile is not texted.</summary>
    static Reply SendRenewalNotices(Call c)
    {
        var b = c.BodyObj;
        var ids = J.Ints(b.P("entityIds"));
        if (ids.Count == 0) return Reply.Error(400, "Please select at least one consumer.");
        if (b.I("templateId") <= 0) return Reply.Error(400, "Please select a template.");
        var processDate = D(b.S("processDate"));
        var results = new JsonArray();
        foreach (var entityId in ids.Distinct())
        {
            var entity = Entities.Find(c.Store, entityId);
            if (entity is null) continue;
            var mobile = entity.A("contactDtos").Objs().Where(x => x.I("contactMediumId") == 2).Select(x => x.S("contact")).FirstOrDefault(m => !string.IsNullOrWhiteSpace(m));
            var companyId = PlansOf(c.Store, entityId).Select(p => p.I("companyId")).FirstOrDefault();
            var notice = new JsonObject
            {
                ["id"] = 0, ["entityId"] = entityId, ["companyId"] = companyId, ["processMonth"] = Month(processDate),
                ["templateId"] = b.I("templateId"), ["fromSmsNumber"] = b.I("fromSmsNumber"),
                ["toNumber"] = mobile is null ? "" : E164(mobile), ["outcome"] = mobile is null ? NoticeNoMobile : NoticeSent,
                ["sentTime"] = mobile is null ? null : DateTimeOffset.UtcNow.ToString("o", CultureInfo.InvariantCulture),
                ["delivery"] = mobile is null ? null : DeliveryPending,
            };
            c.Store.Upsert(Notices, notice);
            results.Add(NoticeResult(c.Store, notice));
        }
        return Reply.Ok(results);
    }

    static string E164(string phone)
    {
        var digits = new string(phone.Where(char.IsDigit).ToArray());
        return digits.Length == 10 ? "+1" + digits : digits.Length == 7 ? "+1217" + digits : "+" + digits;
    }

    static JsonObject NoticeResult(Store store, JsonObject n)
    {
        var entity = Entities.Find(store, n.I("entityId"));
        var month = D(n.S("processMonth") + "-01");
        return new JsonObject
        {
            ["entityId"] = n.I("entityId"), ["name"] = entity is null ? "" : Entities.Header(entity).S("fileAs") ?? "",
            ["toNumber"] = n.S("toNumber") ?? "", ["outcome"] = n.I("outcome"), ["error"] = "", ["messageId"] = n.I("id"),
            ["sentTime"] = n.S("sentTime"), ["delivery"] = n.P("delivery")?.DeepClone(),
            // Renewed once a plan of the customer that ended in the notice's month has been renewed.
            ["renewed"] = PlansOf(store, n.I("entityId")).Any(p => p.I("renewedByPlanId") > 0 && FirstOfMonth(D(p.S("endDate"))) == month),
        };
    }

    // ---- pets ----

    static Reply WithPet(Call c, Func<JsonObject, Reply> f)
    {
        var id = c.ArgI("petId");
        var p = c.Store.Coll(Pets).Get(id);
        return p is null ? Reply.Error(404, $"No pet {id}.") : f(p);
    }

    static Reply SavePet(Call c)
    {
        var b = c.BodyObj;
        if (string.IsNullOrWhiteSpace(b.S("name"))) return Reply.Error(400, "Enter the pet's name.");
        if (Entities.Find(c.Store, b.I("entityId")) is null) return Reply.Error(400, $"No entity {b.I("entityId")}.");
        var stored = b.I("id") > 0 ? c.Store.Coll(Pets).Get(b.I("id")) : null;
        if (b.I("id") > 0 && stored is null) return Reply.Error(404, $"No pet {b.I("id")}.");
        int receiver = b.I("receiverOrderItemId");
        if (receiver > 0)
        {
            var r = c.Store.Coll(Receivers).Get(receiver);
            if (r is null || r.I("entityId") != b.I("entityId")) return Reply.Error(400, "The receiver must be one of this customer's receivers.");
            var holder = c.Store.Coll(Pets).Items.FirstOrDefault(p => p.I("receiverOrderItemId") == receiver && p.I("id") != b.I("id"));
            if (holder is not null) return Reply.Error(409, $"That receiver is assigned to {holder.S("name")}.");
        }
        var now = J.Iso(DateTime.Now);
        var doc = new JsonObject
        {
            ["id"] = b.I("id"), ["entityId"] = b.I("entityId"), ["name"] = b.S("name")!.Trim(),
            ["primaryBreedId"] = b.I("primaryBreedId"), ["mixedBreedId"] = b.I("mixedBreedId"), ["genderId"] = b.I("genderId"),
            ["spayNeuter"] = b.P("spayNeuter")?.DeepClone(), ["inactiveDate"] = b.S("inactiveDate"), ["notes"] = b.S("notes"),
            ["receiverOrderItemId"] = receiver,
            ["createTime"] = stored?.S("createTime") ?? now, ["createdBy"] = stored?.S("createdBy") ?? c.User?.Email,
            ["modifyTime"] = now, ["modifiedBy"] = c.User?.Email,
        };
        return Reply.Ok(int.Parse(c.Store.Upsert(Pets, doc), CultureInfo.InvariantCulture));
    }

    /// <summary>One link per custom field of the owner kind, each with its stored value row (made when first asked for).</summary>
    static JsonArray FieldLinks(Store store, string owner, int linkId)
    {
        var links = new JsonArray();
        foreach (var def in store.Coll(FieldDefs).Items.Where(d => d.S("owner") == owner).OrderBy(d => d.I("sortOrder")))
        {
            var value = store.Coll(FieldValues).Items.FirstOrDefault(v => v.S("owner") == owner && v.I("linkId") == linkId && v.I("customFieldId") == def.I("customFieldId"));
            if (value is null)
            {
                value = new JsonObject { ["id"] = 0, ["owner"] = owner, ["linkId"] = linkId, ["customFieldId"] = def.I("customFieldId"), ["value"] = null };
                store.Upsert(FieldValues, value);
            }
            var options = def.A("lookupValues").Select(J.Str).Where(s => s is not null).ToList();
            links.Add(new JsonObject
            {
                ["id"] = value.I("id"), ["linkId"] = linkId, ["value"] = value.S("value"), ["sortOrder"] = def.I("sortOrder"),
                ["customField"] = new JsonObject { ["name"] = def.S("name"), ["editorTypeId"] = def.I("editorTypeId"), ["customFieldId"] = def.I("customFieldId") },
                ["lookupValues"] = options.Count == 0 ? null : new JsonObject(options.Select((o, i) => KeyValuePair.Create((i + 1).ToString(), (JsonNode?)o))),
            });
        }
        return links;
    }

    static Reply SaveFieldValue(Call c, string owner)
    {
        var b = c.BodyObj;
        var row = c.Store.Coll(FieldValues).Get(b.I("id"));
        if (row is null || row.S("owner") != owner) return Reply.Error(404, $"No custom field value {b.I("id")}.");
        var def = c.Store.Coll(FieldDefs).Get(row.I("customFieldId"));
        var value = b.S("value");
        var options = def?.A("lookupValues").Select(J.Str).ToList() ?? [];
        if (options.Count > 0 && def!.B("limitToList") && !string.IsNullOrEmpty(value) && !options.Contains(value))
            return Reply.Error(400, $"{def.S("name")} must be one of: {string.Join(", ", options)}.");
        Put(c.Store, FieldValues, row, r => r.Set("value", value));
        return Reply.NoContent;
    }

    static Reply ClearFieldValue(Call c, string owner)
    {
        var row = c.Store.Coll(FieldValues).Get(c.ArgI("id"));
        if (row is null || row.S("owner") != owner) return Reply.Error(404, $"No custom field value {c.ArgI("id")}.");
        Put(c.Store, FieldValues, row, r => r.Set("value", null));
        return Reply.NoContent;
    }

    // ---- advanced search ----

    static bool IsPetArea(Call c) => string.Equals(c.Arg("areaKey"), "pet", StringComparison.OrdinalIgnoreCase);

    static Reply StartSearch(Call c)
    {
        var token = Guid.NewGuid().ToString("N");
        var result = SearchPets(c.Store, c.BodyObj);
        lock (SearchResults) SearchResults[token] = result;
        var ready = new JsonObject { ["token"] = token, ["totalCount"] = result.I("totalCount"), ["success"] = true };
        var server = c.S;
        // The client starts waiting for search-ready once it holds the token, so the push follows the answer.
        c.After.Add(async () =>
        {
            await Task.Delay(150);
            await server.SendHub("search-ready", ready);
        });
        return Reply.Ok(new JsonObject { ["token"] = token });
    }

    static bool Like(string? value, string? wanted) =>
        string.IsNullOrWhiteSpace(wanted) || (value ?? "").Contains(wanted.Trim(), StringComparison.OrdinalIgnoreCase);

    static JsonObject SearchPets(Store store, JsonObject r)
    {
        var rows = store.Coll(Pets).Items.Select(p => (Pet: p, Owner: Entities.Find(store, p.I("entityId"))))
            .Where(t => t.Owner is not null)
            .Where(t => r.B("includeInactive") || t.Pet.T("inactiveDate") is not { } off || off.Date > DateTime.Today)
            .Where(t => Like(t.Pet.S("name"), r.S("petName")))
            .Where(t => Like(Entities.Header(t.Owner!).S("fileAs"), r.S("owner") ?? r.S("ownerName")))
            .Where(t => r.I("breedId") <= 0 || t.Pet.I("primaryBreedId") == r.I("breedId") || t.Pet.I("mixedBreedId") == r.I("breedId"))
            .Where(t => r.I("companyId") <= 0 || t.Owner!.A("companyDtos").Objs().Any(x => x.I("companyId") == r.I("companyId")))
            .Where(t => Like(Entities.Header(t.Owner!).S("territory"), r.S("territory")))
            .Where(t => string.IsNullOrWhiteSpace(r.S("county")) || t.Owner!.A("addressDtos").Objs().Any(a => Like(a.S("county"), r.S("county"))))
            .Where(t => string.IsNullOrWhiteSpace(r.S("city")) || t.Owner!.A("addressDtos").Objs().Any(a => Like(a.S("city"), r.S("city"))))
            .Where(t => string.IsNullOrWhiteSpace(r.S("state")) || t.Owner!.A("addressDtos").Objs().Any(a => Like(a.S("state"), r.S("state"))))
            .OrderBy(t => t.Pet.S("name"))
            .Select(t => (JsonNode?)new JsonObject
            {
                ["petId"] = t.Pet.I("id"), ["petName"] = t.Pet.S("name"), ["ownerFileAs"] = Entities.Header(t.Owner!).S("fileAs") ?? "",
                ["breedId"] = t.Pet.I("primaryBreedId"), ["entityId"] = t.Pet.I("entityId"), ["territory"] = Entities.Header(t.Owner!).S("territory"),
                ["county"] = t.Owner!.A("addressDtos").Objs().Select(a => a.S("county")).FirstOrDefault(s => !string.IsNullOrWhiteSpace(s)),
                ["tagIds"] = J.Arr(t.Owner!.A("tagDtos").Objs().Select(x => x.I("entityTagId"))),
            }).ToList();
        return new JsonObject { ["totalCount"] = rows.Count, ["rows"] = J.Arr(rows) };
    }
}
