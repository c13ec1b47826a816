// Stands in for the product's server: the processing screens' work lists. E-signature requests (paged, newest
// first), inventory moves (dated filter, posted ones only on request, paged; create, add and delete lines,
// post; the pick list: the parts an entity's orders need, against the stock at a location), the recurring-process preview (the seed's schedules due by the process date for the company, and the
// queued payments) and physical-inventory count sessions (scans matched to the catalog by SKU, reconciled
// against the seed's stock at the location). The recurring run makes each due schedule's order (lines matched
// to the catalog by product or name, in the order type's direction) and its event when it has one, posts the order when asked,
// queues its payment when the schedule pays by card and moves the schedule's next date on by its frequency; charging a queued payment adds a card payment to its order. Seed keys: esignRequests, inventoryMoves, inventoryStock,
// recurringSchedules, recurringPaymentQueue. An entity's Recurring section lists, opens and saves its schedules (as RecurringDto), its payment picker
// offering the entity's payment accounts (recurring/payment-accounts, also Add payment's cards on file).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Processing
{
    const string Sign = "processing:esign-requests", Moves = "processing:inventory-moves", Stock = "processing:inventory-stock",
        Schedules = "processing:recurring", Queue = "processing:payment-queue", Sessions = "processing:physical-sessions";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET esignature/requests"] = c => Page(c, c.Store.Coll(Sign).Items.OrderByDescending(r => r.S("createTime")));
        // The send dialog's recipients: the entity's e-mail contacts, then the site's users (teammates), each address once.
        h["GET esignature/entity/{entityId}/recipients"] = c => Entities.Find(c.Store, c.ArgI("entityId")) is not { } e
            ? Reply.Error(404, $"No entity {c.ArgI("entityId")}.")
            : Reply.Ok(new JsonObject
            {
                ["defaultName"] = e.O("entityDto").S("name") ?? "",
                ["emails"] = J.Arr(Emails(e)
                    .Concat(c.S.Seed.A("users").Objs().Select(u => u.S("email")))
                    .Where(m => !string.IsNullOrWhiteSpace(m)).Distinct(StringComparer.OrdinalIgnoreCase).Select(m => (JsonNode?)m)),
            });
        // A send is kept as a request of the entity; with no recipient named, the entity's first e-mail contact and its name.
        h["POST esignature/entity/{entityId}/send"] = c =>
        {
            if (Entities.Find(c.Store, c.ArgI("entityId")) is not { } e) return Reply.Error(404, $"No entity {c.ArgI("entityId")}.");
            var email = c.BodyObj.S("recipientEmail") ?? Emails(e).FirstOrDefault();
            if (string.IsNullOrWhiteSpace(email)) return Reply.Error(400, "The entity has no e-mail address to send to.");
            var r = new JsonObject
            {
                ["parentType"] = 1, ["entityId"] = c.ArgI("entityId"), ["tenantTemplateId"] = c.BodyObj.P("templateId")?.DeepClone(),
                ["recipientEmail"] = email, ["recipientName"] = c.BodyObj.S("recipientName") ?? e.O("entityDto").S("name"),
                ["status"] = "Sent", ["createTime"] = J.IsoUtc(DateTime.UtcNow),
            };
            r["externalId"] = "env-" + c.Store.Upsert(Sign, r);
            return Reply.Ok(r.DeepClone());
        };
        h["GET esignature/entity/{entityId}/requests"] = c => Reply.Ok(J.Arr(c.Store.Coll(Sign).Items
            .Where(r => r.I("entityId") == c.ArgI("entityId")).OrderByDescending(r => r.S("createTime")).Select(r => (JsonNode?)r.DeepClone())));

        h["GET inventorymove"] = MoveList;
        h["GET inventorymove/{inventoryMoveId}"] = c => WithMove(c, m => Reply.Ok(MoveInfo(c, m)));
        h["GET inventorymove/picklist"] = PickList;
        h["POST inventorymove"] = c =>
        {
            int from = c.BodyObj.I("inventoryLocationIdFrom"), to = c.BodyObj.I("inventoryLocationIdTo");
            if (Location(c, from) is null || Location(c, to) is null) return Reply.Error(400, "Choose both locations.");
            if (from == to) return Reply.Error(400, "The locations must differ.");
            var m = new JsonObject
            {
                ["inventoryLocationIdFrom"] = from, ["inventoryLocationIdTo"] = to, ["inventoryMoveStatusId"] = 1,
                ["createTime"] = J.Iso(DateTime.Now), ["items"] = new JsonArray(),
            };
            c.Store.Upsert(Moves, m);
            return Reply.Ok(MoveInfo(c, m));
        };
        h["DELETE inventorymove/{inventoryMoveId}"] = c => WithMove(c, m =>
        {
            if (m.S("datePosted") is not null) return Reply.Error(400, "A posted move can't be deleted.");
            c.Store.Remove(Moves, m.I("id").ToString());
            return Reply.NoContent;
        });
        h["POST inventorymove/{inventoryMoveId}/items"] = c => WithOpenMove(c, m => AddLine(c, m, c.BodyObj.I("productId"), c.BodyObj.D("quantity"), c.BodyObj.S("serialNumber")));
        h["POST inventorymove/{inventoryMoveId}/scan"] = c => WithOpenMove(c, m =>
        {
            var p = BySku(c, c.BodyObj.S("code"));
            return p is null ? Reply.Error(404, $"No product with the code {c.BodyObj.S("code")}.") : AddLine(c, m, p.I("id"), c.BodyObj.P("quantity") is null ? 1 : c.BodyObj.D("quantity"), null);
        });
        h["DELETE inventorymove/{inventoryMoveId}/items/{itemId}"] = c => WithOpenMove(c, m =>
        {
            var line = m.A("items").Objs().FirstOrDefault(i => i.I("id") == c.ArgI("itemId"));
            if (line is null) return Reply.Error(404, $"No line {c.ArgI("itemId")}.");
            m.A("items").Remove(line);
            return Reply.Ok(MoveInfo(c, m));
        });
        h["POST inventorymove/{inventoryMoveId}/post"] = c => WithOpenMove(c, m =>
        {
            if (m.A("items").Count == 0) return Reply.Error(400, "The move has no lines.");
            foreach (var line in m.A("items").Objs())
            {
                Adjust(c, m.I("inventoryLocationIdFrom"), line.I("productId"), -line.D("quantity"));
                Adjust(c, m.I("inventoryLocationIdTo"), line.I("productId"), line.D("quantity"));
            }
            m["datePosted"] = J.Date(DateTime.Today);
            m["inventoryMoveStatusId"] = 2;
            return Reply.Ok(MoveInfo(c, m));
        });

        h["GET recurring/process/preview"] = RecurringPreview;
        h["GET recurring/entity/{entityId}"] = c => Page(c, c.Store.Coll(Schedules).Items.Where(r => r.I("entityId") == c.ArgI("entityId"))
            .OrderBy(r => r.S("nextDate")).Select(Recurring));
        h["GET recurring/{recurringId}"] = c => c.Store.Coll(Schedules).Items.FirstOrDefault(r => r.I("recurringId") == c.ArgI("recurringId")) is { } r
            ? Reply.Ok(Recurring(r)) : Reply.Error(404, $"No recurring schedule {c.ArgI("recurringId")}.");
        h["GET recurring/payment-accounts/{entityId}"] = c => Reply.Ok(J.Arr((Entities.Find(c.Store, c.ArgI("entityId"))?.A("paymentAccountDtos").Objs() ?? [])
            .Select(a => (JsonNode?)new JsonObject
            {
                ["id"] = a.I("id"), ["name"] = a.S("name"), ["accountNumberMasked"] = a.S("accountNumberMasked"),
                ["expirationDate"] = a.S("expirationDate") ?? "0001-01-01", ["isDefault"] = a.B("isDefault"),
            })));
        // A schedule saved from the entity's Recurring editor: its schedule fields, event, order lines (discount back to an amount) and card.
        h["PUT recurring"] = c =>
        {
            var b = c.BodyObj;
            if (c.Store.Coll(Schedules).Items.FirstOrDefault(r => r.I("recurringId") == b.I("recurringId")) is not { } r)
                return Reply.Error(404, $"No recurring schedule {b.I("recurringId")}.");
            var schedule = (r.S("startDate"), r.I("frequency"), r.I("frequencyTypeId"));
            foreach (var f in new[] { "startDate", "endDate", "frequency", "frequencyTypeId", "note", "hasOrder", "hasPayment", "eventConfig" }) r[f] = b.P(f)?.DeepClone();
            // The editor's rule: a config with no event type is no event unless hasEvent is set.
            r["hasEvent"] = r.P("eventConfig") is JsonObject ev && (b.B("hasEvent") || ev.I("eventTypeId") > 0);
            r["frequencyTypeName"] = c.Store.Coll(Meta.Alias("recurring/frequency-types")).Items.FirstOrDefault(t => t.I("id") == r.I("frequencyTypeId"))?.S("name");
            // A changed start or repeat moves the next run to the schedule's first date from today on.
            if (schedule != (r.S("startDate"), r.I("frequency"), r.I("frequencyTypeId")) && J.Time(r.S("startDate")) is DateTime next)
            {
                while (next.Date < DateTime.Today) next = Step(r, next.Date);
                r["nextDate"] = J.Date(next.Date);
            }
            (r["orderTypeId"], r["inventoryLocationId"]) = (b.O("orderConfig").I("orderTypeId"), b.O("orderConfig").I("inventoryLocationId"));
            r["items"] = J.Arr(b.O("orderConfig").A("items").Objs().Select(i => (JsonNode?)new JsonObject
            {
                ["productId"] = i.I("productId"), ["description"] = i.S("description"), ["quantity"] = i.D("quantity"), ["price"] = i.D("price"),
                ["discount"] = i.D("discount") * i.D("quantity") * i.D("price"),
            }));
            if (b.O("paymentConfig").I("customerPaymentAccountId") is int acct and > 0)
            {
                var p = b.O("paymentConfig");
                (r["paymentAccountId"], r["paymentAccountName"], r["paymentAccountMasked"]) = (acct, p.S("paymentAccountName"), p.S("accountNumberMasked"));
            }
            return Reply.Ok(Recurring(r));
        };
        h["POST recurring/process/run"] = c => RecurringRun(c, h);
        h["POST recurring/process/charge"] = c => ChargeQueue(c, h);

        h["POST inventory-physical/sessions"] = c =>
        {
            var loc = Location(c, c.BodyObj.I("inventoryLocationId"));
            if (loc is null) return Reply.Error(400, "Choose a location.");
            var s = new JsonObject
            {
                ["inventoryLocationId"] = loc.I("id"), ["inventoryLocationName"] = loc.S("name"), ["status"] = 0,
                ["createTime"] = J.Iso(DateTime.Now), ["scans"] = new JsonArray(),
            };
            c.Store.Upsert(Sessions, s);
            return Reply.Ok(SessionInfo(s));
        };
        h["GET inventory-physical/sessions/{sessionId}"] = c => WithSession(c, s => Reply.Ok(SessionInfo(s)));
        h["GET inventory-physical/sessions/{sessionId}/scans"] = c => WithSession(c, s => Reply.Ok(s.A("scans").DeepClone()));
        h["POST inventory-physical/sessions/{sessionId}/scans"] = c => WithSession(c, s =>
        {
            var p = c.BodyObj.I("productId") > 0 ? Product(c, c.BodyObj.I("productId")) : BySku(c, c.BodyObj.S("code"));
            if (p is null) return Reply.Error(404, $"No product with the code {c.BodyObj.S("code")}.");
            // A serialized product's own code only picks the product (resolution 0, the client's
            // MatchedSerializedProduct); its serial numbers are then scanned with that product. Other matches are 1.
            bool picksSerialized = p.B("isSerialized") && c.BodyObj.I("productId") <= 0;
            var resolution = new JsonObject
            {
                ["resolutionType"] = picksSerialized ? 0 : 1, ["productId"] = p.I("id"), ["productSku"] = p.S("sku"), ["productName"] = p.S("name"),
                ["isSerialized"] = p.B("isSerialized"), ["serialNumber"] = p.B("isSerialized") && !picksSerialized ? c.BodyObj.S("code") : null,
                ["systemInventoryLocationId"] = s.I("inventoryLocationId"), ["systemInventoryLocationName"] = s.S("inventoryLocationName"),
                ["code"] = c.BodyObj.S("code") ?? p.S("sku"),
            };
            if (picksSerialized) return Reply.Ok(new JsonObject { ["line"] = null, ["resolution"] = resolution });
            var serial = resolution.S("serialNumber");
            var qty = serial is not null ? 1 : c.BodyObj.P("quantity") is null ? 1 : c.BodyObj.D("quantity");
            var line = s.A("scans").Objs().FirstOrDefault(x => x.I("productId") == p.I("id") && x.S("serialNumber") == serial);
            if (serial is not null && line is not null) return Reply.Error(409, $"Serial {serial} is already counted.");
            if (line is null)
            {
                line = new JsonObject
                {
                    ["id"] = c.Store.NewId(), ["productId"] = p.I("id"), ["productSku"] = p.S("sku"), ["productName"] = p.S("name"),
                    ["serialNumber"] = serial, ["quantity"] = 0m,
                };
                s.A("scans").Add(line);
            }
            line["quantity"] = line.D("quantity") + qty;
            return Reply.Ok(new JsonObject { ["line"] = line.DeepClone(), ["resolution"] = resolution });
        });
        h["DELETE inventory-physical/sessions/{sessionId}/scans/{scanId}"] = c => WithSession(c, s =>
        {
            var line = s.A("scans").Objs().FirstOrDefault(x => x.I("id") == c.ArgI("scanId"));
            if (line is null) return Reply.Error(404, $"No scan {c.ArgI("scanId")}.");
            s.A("scans").Remove(line);
            return Reply.NoContent;
        });
        h["GET inventory-physical/sessions/{sessionId}/reconcile"] = c => WithSession(c, s => Reply.Ok(Reconcile(c, s)));
        h["POST inventory-physical/sessions/{sessionId}/resolve"] = c => WithSession(c, s =>
        {
            var rows = Reconcile(c, s).A("buckets").Objs().SelectMany(b => b.A("rows").Objs()).ToList();
            int applied = 0;
            foreach (var sel in c.BodyObj.A("selections").Objs())
            {
                var row = rows.FirstOrDefault(r => r.I("productId") == sel.I("productId"));
                if (row is null) continue;
                Adjust(c, s.I("inventoryLocationId"), row.I("productId"), row.D("quantityDelta"));
                applied++;
            }
            s["dateResolved"] = J.Iso(DateTime.Now);
            return Reply.Ok(new JsonObject { ["sessionId"] = s.I("id"), ["appliedRowCount"] = applied, ["inventoryMoveIds"] = new JsonArray() });
        });
    }

    public static void Seed(Server s)
    {
        foreach (var (key, coll) in new[] { ("esignRequests", Sign), ("inventoryMoves", Moves), ("inventoryStock", Stock),
                     ("recurringSchedules", Schedules), ("recurringPaymentQueue", Queue) })
            foreach (var d in s.Seed.A(key).Objs()) s.Store.Upsert(coll, d.Clone()!);
    }

    /// <summary>A seed schedule as the entity's Recurring section reads it (a RecurringDto): its lines as the order's, its card as the payment's.</summary>
    static JsonObject Recurring(JsonObject r)
    {
        var dto = r.Clone()!;
        int line = 0;
        dto["orderConfig"] = r.B("hasOrder") ? new JsonObject
        {
            ["orderTypeId"] = r.I("orderTypeId"), ["inventoryLocationId"] = r.I("inventoryLocationId"),
            // The schedule's discount is an amount; the order config's line, like the order's, takes a fraction of quantity × price.
            ["items"] = J.Arr(r.A("items").Objs().Select(i => { var item = i.Clone()!; item["id"] = ++line;
                decimal gross = i.D("quantity") * i.D("price"); item["discount"] = gross == 0 ? 0m : i.D("discount") / gross; return (JsonNode?)item; })),
        } : null;
        dto["paymentConfig"] = r.B("hasPayment") ? new JsonObject
        {
            ["customerPaymentAccountId"] = r.I("paymentAccountId"),
            ["paymentAccountName"] = r.S("paymentAccountName"), ["accountNumberMasked"] = r.S("paymentAccountMasked"),
        } : null;
        return dto;
    }

    /// <summary>page (1-based) and pageSize from the query; answers {items, page, pageSize, totalCount}.</summary>
    static Reply Page(Call c, IEnumerable<JsonObject> rows)
    {
        var list = rows.ToList();
        int size = c.QI("pageSize") is int ps and > 0 ? ps : 50, page = c.QI("page") is int p and > 0 ? p : 1;
        return Reply.Ok(new JsonObject
        {
            ["items"] = J.Arr(list.Skip((page - 1) * size).Take(size).Select(r => (JsonNode?)r.DeepClone())),
            ["page"] = page, ["pageSize"] = size, ["totalCount"] = list.Count,
        });
    }

    static JsonObject? Location(Call c, int id) => c.Store.Coll(Meta.Coll("inventory-locations")).Get(id);
    static JsonObject? Product(Call c, int id) => c.Store.Coll(Meta.Coll("product-catalog")).Get(id);
    static JsonObject? BySku(Call c, string? code) => string.IsNullOrWhiteSpace(code) ? null
        : c.Store.Coll(Meta.Coll("product-catalog")).Items.FirstOrDefault(p => string.Equals(p.S("sku"), code.Trim(), StringComparison.OrdinalIgnoreCase));

    static Reply MoveList(Call c)
    {
        var from = J.Time(c.Q("from")); var to = J.Time(c.Q("to"));
        bool posted = c.QB("includePosted") == true;
        var rows = c.Store.Coll(Moves).Items
            .Where(m => posted || m.S("datePosted") is null)
            .Where(m => from is null || J.Time(m.S("createTime")) >= from.Value.Date)
            .Where(m => to is null || J.Time(m.S("createTime")) < to.Value.Date.AddDays(1))
            .OrderByDescending(m => m.S("createTime"))
            .Select(m =>
            {
                var info = MoveInfo(c, m);
                info["itemCount"] = m.A("items").Count;
                info["createTime"] = m.S("createTime");
                info.Remove("items");
                return info;
            });
        return Page(c, rows);
    }

    static JsonObject MoveInfo(Call c, JsonObject m)
    {
        var from = Location(c, m.I("inventoryLocationIdFrom")); var to = Location(c, m.I("inventoryLocationIdTo"));
        return new JsonObject
        {
            ["id"] = m.I("id"), ["inventoryLocationIdFrom"] = m.I("inventoryLocationIdFrom"), ["fromLocationName"] = from?.S("name"),
            ["fromCompanyId"] = from?.I("companyId") ?? 0, ["inventoryLocationIdTo"] = m.I("inventoryLocationIdTo"),
            ["toLocationName"] = to?.S("name"), ["toCompanyId"] = to?.I("companyId") ?? 0,
            ["isCrossCompany"] = (from?.I("companyId") ?? 0) != (to?.I("companyId") ?? 0),
            ["inventoryMoveStatusId"] = m.I("inventoryMoveStatusId"), ["statusName"] = m.S("datePosted") is null ? "Open" : "Posted",
            ["datePosted"] = m.S("datePosted"), ["items"] = m.A("items").DeepClone(),
        };
    }

    static Reply WithMove(Call c, Func<JsonObject, Reply> f) =>
        c.Store.Coll(Moves).Get(c.ArgI("inventoryMoveId")) is { } m ? f(m) : Reply.Error(404, $"No inventory move {c.ArgI("inventoryMoveId")}.");

    static Reply WithOpenMove(Call c, Func<JsonObject, Reply> f) =>
        WithMove(c, m => m.S("datePosted") is null ? f(m) : Reply.Error(400, "The move is posted."));

    static Reply AddLine(Call c, JsonObject m, int productId, decimal qty, string? serial)
    {
        var p = Product(c, productId);
        if (p is null) return Reply.Error(404, $"No product {productId}.");
        if (qty <= 0) return Reply.Error(400, "The quantity must be more than zero.");
        var line = m.A("items").Objs().FirstOrDefault(i => i.I("productId") == productId && serial is null && i.S("serialNumber") is null);
        if (line is null)
            m.A("items").Add(new JsonObject
            {
                ["id"] = c.Store.NewId(), ["inventoryMoveId"] = m.I("id"), ["productId"] = productId, ["sku"] = p.S("sku"),
                ["productName"] = p.S("name"), ["productTypeId"] = p.I("productTypeId"), ["quantity"] = qty, ["serialNumber"] = serial,
            });
        else line["quantity"] = line.D("quantity") + qty;
        return Reply.Ok(MoveInfo(c, m));
    }

    /// <summary>The parts (not services) on the orders where the entity takes the role, dated in the window and
    /// posted ones only on request, each against the stock at the location.</summary>
    static Reply PickList(Call c)
    {
        int entity = c.QI("entityId") ?? 0, role = c.QI("orderRoleId") ?? 0, location = c.QI("inventoryLocationId") ?? 0;
        string? from = c.Q("from") is { Length: >= 10 } f ? f[..10] : null, to = c.Q("to") is { Length: >= 10 } t ? t[..10] : null;
        var lines = c.Store.Coll(Orders.Coll).Items
            .Where(o => o.A("orderEntities").Objs().Any(x => x.I("entityId") == entity && x.I("orderRoleId") == role))
            .Where(o => c.QB("includePosted") == true || o.S("postedDate") is null)
            .Where(o => (o.S("orderDate") ?? "") is var d && (from is null || string.CompareOrdinal(d, from) >= 0) && (to is null || string.CompareOrdinal(d[..Math.Min(10, d.Length)], to) <= 0))
            .SelectMany(o => o.A("orderItems").Objs())
            .Where(i => !i.B("isDeleted") && Product(c, i.I("productId")) is { } p && p.I("productTypeId") != 2);
        return Reply.Ok(J.Arr(lines.GroupBy(i => i.I("productId")).Select(g =>
        {
            var p = Product(c, g.Key)!;
            decimal need = g.Sum(i => i.D("quantity")), have = OnHand(c, location, g.Key);
            return (JsonNode?)new JsonObject
            {
                ["productId"] = g.Key, ["sku"] = p.S("sku"), ["productName"] = p.S("name"), ["productTypeId"] = p.I("productTypeId"),
                ["requiredQuantity"] = need, ["onHandQuantity"] = have, ["shortQuantity"] = Math.Max(0m, need - have),
            };
        })));
    }

    static decimal OnHand(Call c, int location, int product) =>
        c.Store.Coll(Stock).Items.Where(s => s.I("inventoryLocationId") == location && s.I("productId") == product).Sum(s => s.D("quantity"));

    static void Adjust(Call c, int location, int product, decimal delta)
    {
        var row = c.Store.Coll(Stock).Items.FirstOrDefault(s => s.I("inventoryLocationId") == location && s.I("productId") == product);
        if (row is null) c.Store.Upsert(Stock, new JsonObject { ["inventoryLocationId"] = location, ["productId"] = product, ["quantity"] = delta });
        else row["quantity"] = row.D("quantity") + delta;
    }

    static Reply RecurringPreview(Call c)
    {
        int company = c.QI("companyId") ?? 0;
        var date = J.Time(c.Q("processDate"))?.Date ?? DateTime.Today;
        var pending = c.Store.Coll(Schedules).Items
            .Where(r => company <= 0 || r.I("companyId") == company)
            .Where(r => J.Time(r.S("nextDate")) is DateTime next && next.Date <= date)
            .Where(r => J.Time(r.S("endDate")) is not DateTime end || end.Date >= date)
            .OrderBy(r => r.S("nextDate")).ThenBy(r => r.S("entityName"))
            .Select(r =>
            {
                var row = r.Clone()!;
                row.Remove("companyId");
                row.Remove("id");
                foreach (var i in row.A("items").Objs()) i["extended"] = i.D("quantity") * i.D("price") - i.D("discount");
                var type = c.Store.Coll(Meta.Coll("order-types")).Get(r.I("orderTypeId")); // a return's lines count negative, as the run's order does
                row["pretax"] = row.A("items").Objs().Sum(i => i.D("extended")) * (type is not null && type.B("hasIncoming") && !type.B("hasOutgoing") ? -1 : 1);
                if (r.B("hasEvent") && r.P("eventConfig") is JsonObject ev) // the event the run makes
                    (row["eventTypeName"], row["eventStart"]) = (c.Store.Coll(Meta.Coll("event-types")).Get(ev.I("eventTypeId"))?.S("name"), J.Iso(EventStart(date, ev)));
                return (JsonNode?)row;
            });
        var queue = c.Store.Coll(Queue).Items
            .Where(q => company <= 0 || q.I("companyId") == company)
            .Where(q => J.Time(q.S("queuedDate")) is not DateTime d || d.Date <= date)
            .OrderBy(q => q.S("queuedDate"))
            .Select(q => { var row = q.Clone()!; row.Remove("companyId"); row.Remove("id"); return (JsonNode?)row; });
        return Reply.Ok(new JsonObject
        {
            ["companyId"] = company, ["processDate"] = J.Date(date), ["pending"] = J.Arr(pending), ["paymentQueue"] = J.Arr(queue),
        });
    }

    /// <summary>A recurring event's start: the process date at the config's start time.</summary>
    static DateTime EventStart(DateTime date, JsonObject ev) => date + (TimeOnly.TryParse(ev.S("startTime"), out var t) ? t.ToTimeSpan() : TimeSpan.Zero);

    /// <summary>An entity's e-mail contacts, in order.</summary>
    static IEnumerable<string?> Emails(JsonObject e) => e.A("contactDtos").Objs().Where(x => x.I("contactMediumId") == 3).Select(x => x.S("contact"));

    /// <summary>Calls another stand-in handler (the order ones) for the current user with the given route arguments and body.</summary>
    internal static Reply Invoke(Call c, Dictionary<string, Func<Call, Reply>> h, string key, Dictionary<string, string> args, JsonObject body) =>
        h[key](new Call
        {
            S = c.S, Http = c.Http, Method = key.Split(' ')[0], Segs = key.Split(' ')[1].Split('/').Select(x => x.StartsWith('{') ? args[x.Trim('{', '}')] : x).ToArray(), Route = c.Route, Args = args,
            Body = body, User = c.User,
        });

    static Reply RecurringRun(Call c, Dictionary<string, Func<Call, Reply>> h)
    {
        var b = c.BodyObj;
        int company = b.I("companyId");
        var date = J.Time(b.S("processDate"))?.Date ?? DateTime.Today;
        var orderDate = J.Time(b.S("orderDate"))?.Date ?? date;
        bool post = b.B("postOrders");
        var lines = new JsonArray();
        foreach (var id in b.A("recurringIds").Select(n => n!.GetValue<int>()))
        {
            var r = c.Store.Coll(Schedules).Items.FirstOrDefault(x => x.I("recurringId") == id && (company <= 0 || x.I("companyId") == company));
            var line = new JsonObject
            {
                ["recurringId"] = id, ["entityName"] = r?.S("entityName") ?? "", ["success"] = false, ["posted"] = false, ["postAttempted"] = false,
                ["reasons"] = new JsonArray(), ["postFailureReasons"] = new JsonArray(),
            };
            lines.Add(line);
            string? why = r is null ? $"No recurring schedule {id} for the company."
                : J.Time(r.S("nextDate")) is not DateTime next || next.Date > date ? "Not due by the process date."
                : J.Time(r.S("endDate")) is DateTime end && end.Date < date ? "The schedule has ended."
                : !r.B("hasOrder") || r.A("items").Count == 0 ? "The schedule has no order lines." : null;
            if (why is not null)
            {
                line["message"] = why;
                line.A("reasons").Add(why);
                continue;
            }
            var made = Invoke(c, h, "POST order", new(), new JsonObject
            {
                ["entityId"] = r!.I("entityId"), ["companyId"] = r.I("companyId"), ["orderDate"] = J.Date(orderDate), ["orderTypeId"] = r.I("orderTypeId"),
            });
            if (made.Body is not JsonObject created || created.I("id") <= 0)
            {
                line["message"] = "The order could not be made.";
                line.A("reasons").Add(line.S("message"));
                continue;
            }
            if (r.I("inventoryLocationId") > 0) // the schedule's location, before its lines take the order's
                Invoke(c, h, "PATCH order/{orderId}", new() { ["orderId"] = created.I("id").ToString() }, new JsonObject { ["inventoryLocationId"] = r.I("inventoryLocationId") });
            var order = c.Store.Coll(Orders.Coll).Get(created.I("id"))!;
            foreach (var i in r.A("items").Objs())
            {
                var p = c.Store.Coll(Meta.Coll("product-catalog")).Items.FirstOrDefault(x => (i.I("productId") > 0 && x.I("id") == i.I("productId")) || string.Equals(x.S("name"), i.S("description"), StringComparison.OrdinalIgnoreCase));
                decimal gross = i.D("quantity") * i.D("price");
                order.List("orderItems").Add(new JsonObject
                {
                    ["id"] = c.Store.NewId(), ["orderId"] = order.I("id"), ["productId"] = p?.I("id"),
                    ["product"] = p is null ? null : new JsonObject
                    {
                        ["id"] = p.I("id"), ["name"] = p.S("name"), ["sku"] = p.S("sku"), ["description"] = p.S("description"),
                        ["price"] = p.D("suggestedRetailPrice"), ["isTaxable"] = !p.Has("isTaxable") || p.B("isTaxable"),
                        ["isSerialized"] = p.B("isSerialized"), ["productCategoryId"] = p.I("productCategoryId"),
                    },
                    ["description"] = i.S("description"), ["quantity"] = i.D("quantity"), ["price"] = i.D("price"),
                    // The schedule's discount is an amount; the order line's is a fraction of quantity × price.
                    ["discount"] = gross == 0 ? 0m : i.D("discount") / gross,
                    ["isTaxable"] = p is null || !p.Has("isTaxable") || p.B("isTaxable"), ["isSerialized"] = p?.B("isSerialized") ?? false,
                    ["isIncoming"] = order.O("orderType").B("hasIncoming"), ["isOutgoing"] = order.O("orderType").B("hasOutgoing"), ["inventoryLocationId"] = order.I("inventoryLocationId"), ["show"] = true,
                    ["configurations"] = new JsonArray(),
                });
            }
            order["recurringId"] = id;
            Orders.Recompute(order);
            line["orderId"] = order.I("id");
            if (r.B("hasEvent") && r.P("eventConfig") is JsonObject ev)
            {
                // The schedule's event, made as the event routes make one: its type (first status) on the process date at the config's
                // start time for its length, the schedule's customer and the config's role people its parties.
                var start = EventStart(date, ev);
                var parties = new[] { (Role: Events.Role(c, false)?.I("id") ?? 0, Id: r.I("entityId")) }
                    .Concat(ev.A("roles").Objs().Select(x => (Role: x.I("eventRoleId"), Id: x.O("entity").I("id")))).DistinctBy(p => p.Id);
                var madeEvent = Invoke(c, h, "POST event", new(), new JsonObject
                {
                    ["name"] = r.S("entityName"), ["startTime"] = J.Iso(start), ["endTime"] = J.Iso(start.AddMinutes(ev.I("durationMinutes"))),
                    ["eventType"] = new JsonObject { ["id"] = ev.I("eventTypeId") },
                    ["eventStatus"] = new JsonObject { ["id"] = c.Store.Coll(Meta.Coll("event-statuses")).Items.FirstOrDefault()?.I("id") ?? 0 },
                    ["eventEntities"] = J.Arr(parties.Select(p => (JsonNode?)new JsonObject { ["eventRole"] = new JsonObject { ["id"] = p.Role }, ["entity"] = new JsonObject { ["id"] = p.Id } })),
                });
                line["eventId"] = (madeEvent.Body as JsonObject)?.I("eventId");
                order["eventId"] = line.I("eventId"); // the event's Order tab lists the order
            }
            line["success"] = true;
            line["message"] = $"Order {order.I("id")} made.";
            if (post)
            {
                line["postAttempted"] = true;
                var posted = Invoke(c, h, "POST order/{orderId}/post", new() { ["orderId"] = order.I("id").ToString() }, new JsonObject());
                line["posted"] = posted.Status == 200;
                if (posted.Status != 200)
                {
                    var reason = (posted.Body as JsonObject)?.A("errors").FirstOrDefault()?.ToString() ?? "The order could not be posted.";
                    line["postFailureReason"] = reason;
                    line.A("postFailureReasons").Add(reason);
                }
            }
            if (r.B("hasPayment") && order.D("total") > 0)
            {
                var q = new JsonObject
                {
                    ["companyId"] = r.I("companyId"), ["orderId"] = order.I("id"), ["entityId"] = r.I("entityId"), ["entityName"] = r.S("entityName"),
                    ["queuedDate"] = J.Iso(DateTime.Now), ["paymentAccountName"] = r.S("paymentAccountName"),
                    ["accountNumberMasked"] = r.S("paymentAccountMasked"), ["amount"] = order.D("total"), ["statusText"] = "Queued",
                };
                c.Store.Upsert(Queue, q);
                q["queueId"] = q.I("id");
                line["paymentQueueId"] = q.I("id");
            }
            r["nextDate"] = J.Date(Step(r, J.Time(r.S("nextDate"))!.Value.Date));
        }
        return Reply.Ok(new JsonObject { ["lines"] = lines });
    }

    /// <summary>The schedule's date after <paramref name="from"/>, by its frequency and unit.</summary>
    static DateTime Step(JsonObject r, DateTime from)
    {
        int n = Math.Max(1, r.I("frequency"));
        return (r.S("frequencyTypeName") ?? "").ToLowerInvariant() switch
        {
            "daily" => from.AddDays(n),
            "weekly" => from.AddDays(7 * n),
            "yearly" or "annually" => from.AddYears(n),
            _ => from.AddMonths(n),
        };
    }

    /// <summary>Charges each chosen queued payment as a card payment on its order (one with no order is
    /// declined) to the card the request names, keeps a new card on file when asked, and takes it off the queue.</summary>
    static Reply ChargeQueue(Call c, Dictionary<string, Func<Call, Reply>> h)
    {
        int company = c.BodyObj.I("companyId");
        var card = c.Store.Coll(Meta.Coll("payment-methods")).Items.FirstOrDefault(m => m.I("paymentTypeId") == 4)?.I("id") ?? 0;
        var lines = new JsonArray();
        foreach (var item in c.BodyObj.A("items").Objs())
        {
            var q = c.Store.Coll(Queue).Items.FirstOrDefault(x => x.I("queueId") == item.I("queueId") && (company <= 0 || x.I("companyId") == company));
            var line = new JsonObject { ["queueId"] = item.I("queueId"), ["approved"] = false };
            lines.Add(line);
            if (q is null) { line["message"] = "The payment is no longer queued."; continue; }
            if (q.I("orderId") <= 0 || c.Store.Coll(Orders.Coll).Get(q.I("orderId")) is null)
            {
                line["message"] = "Declined: the queued payment has no order.";
                q["statusText"] = "Declined";
                continue;
            }
            // The card charged: the saved payment account or the new card the request names, else the queued one.
            var newCard = item.P("newCard") as JsonObject;
            var account = item.I("paymentAccountId") is > 0 and var id
                ? Entities.Find(c.Store, q.I("entityId"))?.A("paymentAccountDtos").Objs().FirstOrDefault(a => a.I("id") == id) : null;
            if (newCard is null && item.I("paymentAccountId") > 0 && account is null) { line["message"] = "Declined: the chosen card is not on file."; continue; }
            var number = newCard?.S("creditCardNumber") ?? "";
            var cardName = newCard is not null ? $"{newCard.S("nameOnCard")} ****{number[^Math.Min(4, number.Length)..]}"
                : account is not null ? $"{account.S("name")} {account.S("accountNumberMasked")}" : $"{q.S("paymentAccountName")} {q.S("accountNumberMasked")}";
            var paid = Invoke(c, h, "POST order/{orderId}/payments", new() { ["orderId"] = q.I("orderId").ToString() }, new JsonObject
            {
                ["amount"] = q.D("amount"), ["paymentMethodId"] = card, ["paymentCategoryId"] = 1, ["paymentDate"] = J.Date(DateTime.Today),
            });
            var payment = (paid.Body as JsonObject)?.A("payments").Objs().LastOrDefault();
            if (paid.Status != 200 || payment is null) { line["message"] = "The charge failed."; continue; }
            line["approved"] = true;
            line["paymentId"] = payment.I("paymentId");
            line["message"] = $"Charged {q.D("amount"):0.00} to {cardName}".TrimEnd();
            if (newCard is not null && newCard.B("keepOnFile")) PetContainment.KeepCard(c.Store, q.I("entityId"), newCard, item.B("updateRecurring"));
            c.Store.Remove(Queue, q.I("id").ToString());
        }
        return Reply.Ok(new JsonObject { ["lines"] = lines });
    }

    static Reply WithSession(Call c, Func<JsonObject, Reply> f) =>
        c.Store.Coll(Sessions).Get(c.ArgI("sessionId")) is { } s ? f(s) : Reply.Error(404, $"No count session {c.ArgI("sessionId")}.");

    static JsonObject SessionInfo(JsonObject s)
    {
        var info = s.Clone()!;
        info.Remove("scans");
        info["scanLineCount"] = s.A("scans").Count;
        return info;
    }

    /// <summary>
    /// The products whose scanned count differs from the stock on hand at the location, in buckets (0 is the
    /// client's None): 1 surplus (counted, none on hand), 2 missing (on hand, none counted), 3 count off.
    /// </summary>
    static JsonObject Reconcile(Call c, JsonObject s)
    {
        int loc = s.I("inventoryLocationId");
        var scanned = s.A("scans").Objs().GroupBy(x => x.I("productId")).ToDictionary(g => g.Key, g => g.Sum(x => x.D("quantity")));
        var products = scanned.Keys.Union(c.Store.Coll(Stock).Items.Where(x => x.I("inventoryLocationId") == loc && x.D("quantity") != 0)
            .Select(x => x.I("productId"))).Distinct();
        var rows = new List<JsonObject>();
        foreach (var id in products.Order())
        {
            var system = OnHand(c, loc, id);
            var count = scanned.GetValueOrDefault(id);
            if (system == count) continue;
            var p = Product(c, id);
            int bucket = system == 0 ? 1 : count == 0 ? 2 : 3;
            rows.Add(new JsonObject
            {
                ["bucket"] = bucket, ["productId"] = id, ["productSku"] = p?.S("sku"), ["productName"] = p?.S("name"),
                ["systemQuantity"] = system, ["expectedQuantity"] = system, ["scannedQuantity"] = count, ["quantityDelta"] = count - system,
                ["systemInventoryLocationId"] = loc, ["systemInventoryLocationName"] = s.S("inventoryLocationName"),
            });
        }
        string[] names = ["", "Surplus", "Missing", "Count off"];
        var buckets = J.Arr(rows.GroupBy(r => r.I("bucket")).OrderBy(g => g.Key).Select(g => (JsonNode?)new JsonObject
        {
            ["bucket"] = g.Key, ["displayName"] = names[g.Key], ["count"] = g.Count(),
            ["netQuantity"] = g.Sum(r => r.D("quantityDelta")), ["rows"] = J.Arr(g),
        }));
        return new JsonObject
        {
            ["sessionId"] = s.I("id"), ["inventoryLocationId"] = loc, ["inventoryLocationName"] = s.S("inventoryLocationName"), ["buckets"] = buckets,
        };
    }
}
