// Stands in for the product's server: searches. Advanced search (search/{areaKey}) computes its result
// over the stored entities, orders (product sales are order lines), events, serial numbers (the pet-containment
// receivers and serialized order/move lines), custom field values (pet and order-item fields, by the entity
// they belong to) or maintenance schedules (the customers' equipment), answers a token and then pushes "search-ready" on the
// hub; search/result/{token} hands the result out. Product search filters the product catalog.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Search
{
    static readonly ConcurrentDictionary<string, JsonObject> Results = new();

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["POST search/{areaKey}"] = Start;
        h["POST search/{areaKey}/page"] = c => Reply.Ok(Compute(c, c.Arg("areaKey"), c.BodyObj));
        h["GET search/result/{token}"] = c => Results.TryGetValue(c.Arg("token"), out var r)
            ? Reply.Ok(r.DeepClone()) : Reply.Error(404, "No search result for that token.");
        h["GET product/search"] = Products;
    }

    static Reply Start(Call c)
    {
        var token = Guid.NewGuid().ToString("N");
        var result = Compute(c, c.Arg("areaKey"), c.BodyObj);
        Results[token] = result;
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

    static (int Skip, int Take) Paging(JsonObject request)
    {
        var p = request.O("paging");
        int size = p.I("pageSize") is int s and > 0 ? s : p.I("take") is int t and > 0 ? t : int.MaxValue;
        int skip = p.I("skip") > 0 ? p.I("skip") : p.I("page") > 1 && size != int.MaxValue ? (p.I("page") - 1) * size : 0;
        return (skip, size);
    }

    static bool Like(string? value, string? wanted) =>
        string.IsNullOrWhiteSpace(wanted) || (value ?? "").Contains(wanted.Trim(), StringComparison.OrdinalIgnoreCase);

    static bool AnyOf(List<int> wanted, IEnumerable<int> have) => wanted.Count == 0 || have.Any(wanted.Contains);

    /// <summary>The entity has one of the picked tags, one of the picked groups and one of the picked sources (promotions).</summary>
    static bool TagsGroupsSources(JsonObject r, JsonObject? entity) =>
        AnyOf(J.Ints(r.P("entityTagIds")), entity.A("tagDtos").Objs().Select(x => x.I("entityTagId")))
        && AnyOf(J.Ints(r.P("entityGroupIds")), entity.A("groupDtos").Objs().Select(x => x.I("groupId")))
        && AnyOf(J.Ints(r.P("promotionIds")), entity.A("promotionDtos").Objs().Select(x => x.I("promotionId")));

    /// <summary>
    /// The value against the request's amount by its operator, a SearchComparisonOperator sent as its number
    /// (Equal, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual); true when no amount is asked.
    /// </summary>
    static bool Compares(decimal value, JsonObject r, string amount) => r.P(amount) is null || r.I(amount + "Comparison") switch
    {
        1 => value > r.D(amount),
        2 => value >= r.D(amount),
        3 => value < r.D(amount),
        4 => value <= r.D(amount),
        _ => value == r.D(amount),
    };

    static JsonObject Compute(Call c, string area, JsonObject r) => area.ToLowerInvariant() switch
    {
        "entity" => EntityResult(c, r),
        "order" => OrderResult(c, r),
        "product" => ProductResult(c, r),
        "event" => EventResult(c, r),
        "serial" => SerialResult(c, r),
        "customfield" => CustomFieldResult(c, r),
        "maintenance" => MaintenanceResult(c, r),
        _ => new JsonObject { ["totalCount"] = 0, ["rows"] = new JsonArray() },
    };

    static JsonObject EntityResult(Call c, JsonObject r)
    {
        var rows = new List<JsonObject>();
        foreach (var d in c.Store.Coll(Entities.Coll).Items)
        {
            var e = Entities.Header(d);
            var persons = d.A("personDtos").Objs().ToList();
            var addresses = d.A("addressDtos").Objs().ToList();
            var contacts = d.A("contactDtos").Objs().ToList();
            if (!r.B("includeInactive") && e.Has("isActive") && !e.B("isActive")) continue;
            if (r.I("entityId") > 0 && e.I("id") != r.I("entityId")) continue;
            if (r.I("companyId") > 0 && d.A("companyDtos").Objs().All(x => x.I("companyId") != r.I("companyId"))) continue;
            if (!AnyOf(J.Ints(r.P("entityTypeIds")), [e.I("entityTypeId")])) continue;
            if (!TagsGroupsSources(r, d)) continue;
            if (!string.IsNullOrWhiteSpace(r.S("firstName")) && !persons.Any(p => Like(p.S("firstName"), r.S("firstName")))) continue;
            if (!string.IsNullOrWhiteSpace(r.S("lastName")) && !persons.Any(p => Like(p.S("lastName"), r.S("lastName")))
                && !Like(e.S("name"), r.S("lastName"))) continue;
            if (!string.IsNullOrWhiteSpace(r.S("contact")) && !contacts.Any(x => Like(x.S("contact"), r.S("contact")))) continue;
            if (!Like(e.S("territory"), r.S("territory"))) continue;
            bool addressFilter = new[] { "street", "city", "state", "county", "zipFrom", "zipTo" }.Any(k => !string.IsNullOrWhiteSpace(r.S(k)));
            if (addressFilter && !addresses.Any(a => Like(a.S("street"), r.S("street")) && Like(a.S("city"), r.S("city"))
                    && Like(a.S("state"), r.S("state")) && Like(a.S("county"), r.S("county"))
                    && (string.IsNullOrWhiteSpace(r.S("zipFrom")) || string.CompareOrdinal(a.S("postalCode") ?? "", r.S("zipFrom")) >= 0)
                    && (string.IsNullOrWhiteSpace(r.S("zipTo")) || string.CompareOrdinal(a.S("postalCode") ?? "", r.S("zipTo")) <= 0)))
                continue;
            rows.Add(new JsonObject
            {
                ["id"] = e.I("id"), ["entityTypeId"] = e.I("entityTypeId"), ["name"] = e.S("name") ?? "", ["fileAs"] = e.S("fileAs") ?? "",
                ["territory"] = e.S("territory"), ["county"] = addresses.FirstOrDefault()?.S("county"),
                ["source"] = c.Store.Coll(Meta.Coll("promotions")).Get(d.A("promotionDtos").Objs().FirstOrDefault()?.I("promotionId") ?? 0)?.S("name"),
                ["sourceCode"] = d.A("promotionDtos").Objs().FirstOrDefault()?.S("promotionCode"),
                ["companyShortName"] = d.A("companyDtos").Objs().FirstOrDefault()?.S("companyName"),
                ["tagIds"] = J.Arr(d.A("tagDtos").Objs().Select(x => x.I("entityTagId"))),
                ["contacts"] = J.Arr(contacts.Select(x => (JsonNode?)new JsonObject { ["contactTypeId"] = x.I("contactTypeId"), ["value"] = x.S("contact") })),
                ["addresses"] = J.Arr(addresses.Select(a => (JsonNode?)new JsonObject
                {
                    ["addressTypeId"] = a.I("addressTypeId"), ["street"] = a.S("street"), ["subStreet"] = a.S("subStreet"),
                    ["city"] = a.S("city"), ["state"] = a.S("state"), ["postalCode"] = a.S("postalCode"),
                    ["postalCodeExtension"] = a.S("postalCodeExtension"),
                })),
                ["persons"] = J.Arr(persons.Select(p => (JsonNode?)new JsonObject { ["firstName"] = p.S("firstName"), ["lastName"] = p.S("lastName") })),
            });
        }
        var (skip, take) = Paging(r);
        return new JsonObject
        {
            ["totalCount"] = rows.Count,
            ["rows"] = J.Arr(rows.OrderBy(x => x.S("fileAs")).Skip(skip).Take(take)),
            ["contactTypeIdsPresent"] = J.Arr(rows.SelectMany(x => x.A("contacts").Objs().Select(k => k.I("contactTypeId"))).Distinct().Order()),
            ["addressTypeIdsPresent"] = J.Arr(rows.SelectMany(x => x.A("addresses").Objs().Select(k => k.I("addressTypeId"))).Distinct().Order()),
        };
    }

    static JsonObject OrderResult(Call c, JsonObject r)
    {
        var rows = new List<JsonObject>();
        foreach (var o in c.Store.Coll(Orders.Coll).Items)
        {
            var date = J.Time(o.S("orderDate"));
            if (r.I("companyId") > 0 && o.I("companyId") != r.I("companyId")) continue;
            if (r.I("orderId") > 0 && o.I("id") != r.I("orderId")) continue;
            if (r.I("orderStatusId") > 0 && o.I("orderStatusId") != r.I("orderStatusId")) continue;
            if (r.I("orderCategoryId") > 0 && o.I("orderCategoryId") != r.I("orderCategoryId")) continue;
            if (r.I("accountingClassId") > 0 && o.I("accountingClassId") != r.I("accountingClassId")) continue;
            if (r.I("inventoryLocationId") > 0 && o.I("inventoryLocationId") != r.I("inventoryLocationId")) continue;
            if (!AnyOf(J.Ints(r.P("orderTypeIds")), [o.I("orderTypeId")])) continue;
            if ((r.I("orderRoleId") > 0 || r.I("orderEntityId") > 0) && !o.A("orderEntities").Objs().Any(x =>
                    (r.I("orderRoleId") <= 0 || x.I("orderRoleId") == r.I("orderRoleId")) && (r.I("orderEntityId") <= 0 || x.I("entityId") == r.I("orderEntityId"))))
                continue;
            if (J.Time(r.S("orderDateFrom")) is DateTime from && date < from) continue;
            if (J.Time(r.S("orderDateTo")) is DateTime to && date > to) continue;
            var installed = J.Time(o.S("installedDate"));
            if (J.Time(r.S("installedDateFrom")) is DateTime installedFrom && !(installed >= installedFrom)) continue;
            if (J.Time(r.S("installedDateTo")) is DateTime installedTo && !(installed <= installedTo)) continue;
            if (!Compares(o.D("total"), r, "total") || !Compares(o.D("balance"), r, "balance")) continue;
            var customer = Entities.Find(c.Store, o.O("entity").I("id"));
            if (!TagsGroupsSources(r, customer)) continue;
            if (!string.IsNullOrWhiteSpace(r.S("postalCode"))
                && !customer.A("addressDtos").Objs().Any(a => Like(a.S("postalCode"), r.S("postalCode")))) continue;
            rows.Add(new JsonObject
            {
                ["id"] = o.I("id"), ["orderDate"] = o.S("orderDate"), ["installedDate"] = o.S("installedDate"),
                ["orderTypeId"] = o.I("orderTypeId"), ["orderTypeName"] = o.O("orderType").S("name"),
                ["orderStatusId"] = o.I("orderStatusId"), ["orderCategoryId"] = o.I("orderCategoryId"),
                ["companyId"] = o.I("companyId"), ["promotionId"] = o.I("promotionId"),
                ["taxableTotal"] = o.D("taxableTotal"), ["nonTaxableTotal"] = o.D("nonTaxableTotal"), ["subTotal"] = o.D("subTotal"),
                ["taxTotal"] = o.D("taxTotal"), ["total"] = o.D("total"), ["balance"] = o.D("balance"),
                ["customerEntityId"] = o.O("entity").I("id"), ["customerFullName"] = o.O("entity").S("name"),
                ["customerFileAs"] = o.O("entity").S("fileAs") ?? "",
                ["customerTerritory"] = customer is null ? null : Entities.Header(customer).S("territory"),
                ["customerCounty"] = customer?.A("addressDtos").Objs().FirstOrDefault()?.S("county"),
                ["customerTagIds"] = J.Arr(customer?.A("tagDtos").Objs().Select(x => x.I("entityTagId")) ?? []),
                ["roleEntities"] = J.Arr(o.A("orderEntities").Objs().Select(x => (JsonNode?)new JsonObject
                {
                    ["orderRoleId"] = x.I("orderRoleId"), ["entityId"] = x.I("entityId"), ["fileAs"] = x.O("entity").S("fileAs"),
                })),
            });
        }
        var (skip, take) = Paging(r);
        return new JsonObject
        {
            ["rows"] = J.Arr(rows.OrderByDescending(x => x.S("orderDate")).Skip(skip).Take(take)),
            ["totalCount"] = rows.Count,
            ["subTotalSum"] = rows.Sum(x => x.D("subTotal")), ["taxTotalSum"] = rows.Sum(x => x.D("taxTotal")),
            ["totalSum"] = rows.Sum(x => x.D("total")), ["balanceSum"] = rows.Sum(x => x.D("balance")),
            ["roleIdsPresent"] = J.Arr(rows.SelectMany(x => x.A("roleEntities").Objs().Select(k => k.I("orderRoleId"))).Distinct().Order()),
            ["addressTypeIdsPresent"] = new JsonArray(),
        };
    }

    /// <summary>
    /// Events over the stored events (event and created date ranges, types, statuses, completed only, notes and
    /// memo text, one entity among the event's parties), with the first party as the customer; newest first.
    /// </summary>
    static JsonObject EventResult(Call c, JsonObject r)
    {
        var rows = new List<JsonObject>();
        foreach (var e in c.Store.Coll(Events.Coll).Items)
        {
            var start = e.T("startTime");
            var created = J.Time(e.S("createTime"));
            var parties = J.Ints(e.P("entityIds"));
            if (J.Time(r.S("eventDateFrom")) is DateTime from && (start is null || start.Value.Date < from)) continue;
            if (J.Time(r.S("eventDateTo")) is DateTime to && (start is null || start.Value.Date > to)) continue;
            if (J.Time(r.S("createdFrom")) is DateTime cFrom && (created is null || created.Value.Date < cFrom)) continue;
            if (J.Time(r.S("createdTo")) is DateTime cTo && (created is null || created.Value.Date > cTo)) continue;
            if (!AnyOf(J.Ints(r.P("eventTypeIds")), [e.I("eventTypeId")])) continue;
            if (!AnyOf(J.Ints(r.P("eventStatusIds")), [e.I("eventStatusId")])) continue;
            if (r.B("completedOnly") && !e.B("isComplete")) continue;
            if (r.B("requireContactRole") && parties.Count == 0) continue;
            if (!Like(e.S("description"), r.S("notes")) || !Like(e.S("internalMemo"), r.S("memo"))) continue;
            if (r.I("entityId") > 0 && !parties.Contains(r.I("entityId"))) continue;
            var customer = parties.Count > 0 ? Entities.Find(c.Store, parties[0]) : null;
            var header = customer is null ? null : Entities.Header(customer);
            var person = customer?.A("personDtos").Objs().FirstOrDefault();
            rows.Add(new JsonObject
            {
                ["id"] = e.I("id"), ["name"] = e.S("subject") ?? "", ["startDate"] = e.S("startTime"), ["endDate"] = e.S("endTime") ?? e.S("startTime"),
                ["eventTypeId"] = e.I("eventTypeId"), ["eventStatusId"] = e.I("eventStatusId"), ["isComplete"] = e.B("isComplete"),
                ["notes"] = e.S("description"), ["internalMemo"] = e.S("internalMemo"), ["createTime"] = e.S("createTime"),
                ["contactFirstName"] = person?.S("firstName"), ["contactLastName"] = person?.S("lastName"),
                ["customerEntityId"] = header?.I("id") ?? 0, ["customerFileAs"] = header?.S("fileAs") ?? "",
                ["customerTerritory"] = header?.S("territory"), ["customerCounty"] = customer?.A("addressDtos").Objs().FirstOrDefault()?.S("county"),
                ["customerTagIds"] = J.Arr(customer?.A("tagDtos").Objs().Select(x => x.I("entityTagId")) ?? []),
            });
        }
        var (skip, take) = Paging(r);
        return new JsonObject
        {
            ["totalCount"] = rows.Count,
            ["rows"] = J.Arr(rows.OrderByDescending(x => x.S("startDate")).Skip(skip).Take(take)),
            ["addressTypeIdsPresent"] = new JsonArray(),
        };
    }

    /// <summary>
    /// Product sales: one row per order line with a product, over the stored orders (company, order and
    /// installed date ranges, products, order types), newest order first.
    /// </summary>
    static JsonObject ProductResult(Call c, JsonObject r)
    {
        var rows = new List<JsonObject>();
        var products = J.Ints(r.P("productIds"));
        foreach (var o in c.Store.Coll(Orders.Coll).Items)
        {
            var date = J.Time(o.S("orderDate"));
            var installed = J.Time(o.S("installedDate"));
            if (r.I("companyId") > 0 && o.I("companyId") != r.I("companyId")) continue;
            if (!AnyOf(J.Ints(r.P("orderTypeIds")), [o.I("orderTypeId")])) continue;
            if (J.Time(r.S("orderDateFrom")) is DateTime from && date < from) continue;
            if (J.Time(r.S("orderDateTo")) is DateTime to && date > to) continue;
            if (J.Time(r.S("installedDateFrom")) is DateTime iFrom && (installed is null || installed < iFrom)) continue;
            if (J.Time(r.S("installedDateTo")) is DateTime iTo && (installed is null || installed > iTo)) continue;
            var customer = Entities.Find(c.Store, o.O("entity").I("id"));
            foreach (var item in o.A("orderItems").Objs().Where(i => i.I("productId") > 0 && AnyOf(products, [i.I("productId")])))
                rows.Add(new JsonObject
                {
                    ["orderId"] = o.I("id"), ["orderDate"] = o.S("orderDate"), ["installedDate"] = o.S("installedDate"),
                    ["productId"] = item.I("productId"), ["sku"] = item.O("product").S("sku"), ["productDescription"] = item.S("description"),
                    ["serialNumber"] = item.S("serialNumber"), ["quantity"] = item.D("quantity"), ["price"] = item.D("price"),
                    ["customerEntityId"] = o.O("entity").I("id"), ["customerFileAs"] = o.O("entity").S("fileAs") ?? "",
                    ["customerTerritory"] = customer is null ? null : Entities.Header(customer).S("territory"),
                    ["customerCounty"] = customer?.A("addressDtos").Objs().FirstOrDefault()?.S("county"),
                    ["customerTagIds"] = J.Arr(customer?.A("tagDtos").Objs().Select(x => x.I("entityTagId")) ?? []),
                });
        }
        var (skip, take) = Paging(r);
        return new JsonObject
        {
            ["totalCount"] = rows.Count,
            ["rows"] = J.Arr(rows.OrderByDescending(x => x.S("orderDate")).ThenBy(x => x.I("orderId")).Skip(skip).Take(take)),
            ["addressTypeIdsPresent"] = new JsonArray(),
        };
    }

    /// <summary>
    /// Maintenance (service) sales: one row per maintenance schedule on a customer's equipment (Equipment.cs), with
    /// its service product, months and next service (company, order and next-service date ranges; a service or
    /// piece taken out of service only when asked for); newest order first, soonest next service for a schedule search.
    /// </summary>
    static JsonObject MaintenanceResult(Call c, JsonObject r)
    {
        var rows = new List<JsonObject>();
        foreach (var (piece, dto) in Equipment.All(c))
        {
            var customer = Entities.Find(c.Store, piece.I("entityId"));
            var date = J.Time(piece.S("orderDate"));
            if (!InCompany(customer, r.I("companyId"))) continue;
            if (J.Time(r.S("orderDateFrom")) is DateTime from && date < from) continue;
            if (J.Time(r.S("orderDateTo")) is DateTime to && date > to) continue;
            foreach (var m in dto.A("maintenances").Objs())
            {
                var next = J.Time(m.S("nextServiceDate"));
                bool inactive = piece.B("isInactive") || m.B("isInactive");
                if (inactive && !r.B("includeInactive")) continue;
                if (J.Time(r.S("nextServiceDateFrom")) is DateTime nFrom && (next is null || next < nFrom)) continue;
                if (J.Time(r.S("nextServiceDateTo")) is DateTime nTo && (next is null || next > nTo)) continue;
                rows.Add(new JsonObject
                {
                    ["orderId"] = piece.I("orderId"), ["orderDate"] = piece.S("orderDate"), ["installedDate"] = piece.S("installDate"),
                    ["productId"] = piece.I("productId"), ["sku"] = dto.S("sku"), ["productDescription"] = dto.S("description"),
                    ["serialNumber"] = piece.S("serialNumber"),
                    ["customerEntityId"] = piece.I("entityId"), ["customerFileAs"] = customer is null ? "" : Entities.Header(customer).S("fileAs") ?? "",
                    ["customerTerritory"] = customer is null ? null : Entities.Header(customer).S("territory"),
                    ["customerCounty"] = customer?.A("addressDtos").Objs().FirstOrDefault()?.S("county"),
                    ["maintenanceId"] = m.I("customerEquipmentMaintenanceId"), ["serviceSku"] = m.S("sku"),
                    ["serviceDescription"] = m.S("description"), ["scheduleMonths"] = m.I("schedule"),
                    ["nextServiceDate"] = m.S("nextServiceDate"), ["isInactive"] = inactive,
                    ["customerAddresses"] = AddressesOf(customer),
                    ["customerTagIds"] = J.Arr(customer?.A("tagDtos").Objs().Select(x => x.I("entityTagId")) ?? []),
                });
            }
        }
        bool schedule = r.S("nextServiceDateFrom") is not null || r.S("nextServiceDateTo") is not null;
        var (skip, take) = Paging(r);
        return new JsonObject
        {
            ["totalCount"] = rows.Count,
            ["rows"] = J.Arr((schedule ? rows.OrderBy(x => x.S("nextServiceDate")) : rows.OrderByDescending(x => x.S("orderDate")))
                .Skip(skip).Take(take)),
            ["addressTypeIdsPresent"] = new JsonArray(),
        };
    }

    // The pet-containment stand-in's collections (PetContainment.cs).
    // AdvancedSerialTransactionSourceEnum, as numbers (the result is read without a string-enum converter).
    const int SerialMove = 0, SerialSale = 1, SerialReturn = 2;
    const string PcReceivers = "pc:receivers", PcPets = "pc:pets", PcFieldDefs = "pc:custom-fields", PcFieldValues = "pc:custom-field-values";

    static JsonArray AddressesOf(JsonObject? entity) => J.Arr((entity?.A("addressDtos").Objs() ?? []).Select(a => (JsonNode?)new JsonObject
    {
        ["addressTypeId"] = a.I("addressTypeId"), ["street"] = a.S("street"), ["subStreet"] = a.S("subStreet"),
        ["city"] = a.S("city"), ["state"] = a.S("state"), ["postalCode"] = a.S("postalCode"), ["postalCodeExtension"] = a.S("postalCodeExtension"),
    }));

    static bool InCompany(JsonObject? entity, int company) =>
        company <= 0 || entity is null || entity.A("companyDtos").Objs().Any(x => x.I("companyId") == company);

    /// <summary>
    /// Serial numbers matching the text (any part), in two sections: the serialized units (the customers'
    /// receivers, used when a pet wears one, dated by the oldest such pet) and their transactions (each receiver
    /// sold to its customer; serialized order lines as sales; serialized inventory-move lines as moves).
    /// </summary>
    static JsonObject SerialResult(Call c, JsonObject r)
    {
        int company = r.I("companyId");
        var catalog = c.Store.Coll(Meta.Coll("product-catalog")).Items.ToList();
        JsonObject? BySku(string? sku) => catalog.FirstOrDefault(p => string.Equals(p.S("sku"), sku, StringComparison.OrdinalIgnoreCase));
        var inventory = new List<JsonObject>();
        var transactions = new List<JsonObject>();
        foreach (var rc in c.Store.Coll(PcReceivers).Items.Where(x => !string.IsNullOrWhiteSpace(x.S("serialNumber")) && Like(x.S("serialNumber"), r.S("serialNumber"))))
        {
            var entity = Entities.Find(c.Store, rc.I("entityId"));
            if (!InCompany(entity, company)) continue;
            var product = BySku(rc.S("sku"));
            var pets = c.Store.Coll(PcPets).Items.Where(p => p.I("receiverOrderItemId") == rc.I("orderItemId")).ToList();
            var created = pets.Select(p => p.S("createTime")).Where(t => t is not null).Order().FirstOrDefault();
            inventory.Add(new JsonObject
            {
                ["productId"] = product?.I("id") ?? 0, ["sku"] = rc.S("sku"), ["productDescription"] = product?.S("name") ?? "Receiver",
                ["inventoryLocationId"] = 0, ["serialNumber"] = rc.S("serialNumber"), ["isUsed"] = pets.Count > 0,
                ["createTime"] = created ?? J.Iso(DateTime.MinValue),
            });
            transactions.Add(new JsonObject
            {
                ["source"] = SerialSale, ["productId"] = product?.I("id") ?? 0, ["sku"] = rc.S("sku"), ["serialNumber"] = rc.S("serialNumber"),
                ["quantity"] = 1, ["datePosted"] = created is null ? null : J.Date(J.Time(created)!.Value), ["entityId"] = rc.I("entityId"),
                ["customerName"] = entity is null ? null : Entities.Header(entity).S("fileAs"), ["description"] = "Receiver sold to the customer",
            });
        }
        foreach (var o in c.Store.Coll(Orders.Coll).Items.Where(o => company <= 0 || o.I("companyId") == company))
            foreach (var i in o.A("orderItems").Objs().Where(i => !string.IsNullOrWhiteSpace(i.S("serialNumber")) && Like(i.S("serialNumber"), r.S("serialNumber"))))
                transactions.Add(new JsonObject
                {
                    ["source"] = i.B("isIncoming") && !i.B("isOutgoing") ? SerialReturn : SerialSale, ["orderId"] = o.I("id"), ["productId"] = i.I("productId"),
                    ["sku"] = i.O("product").S("sku"), ["serialNumber"] = i.S("serialNumber"), ["quantity"] = i.D("quantity"), ["price"] = i.D("price"),
                    ["datePosted"] = o.S("postedDate") is string posted ? J.Date(J.Time(posted)!.Value) : null, ["isPosted"] = o.S("postedDate") is not null,
                    ["entityId"] = o.O("entity").I("id"), ["customerName"] = o.O("entity").S("fileAs"), ["orderTypeName"] = o.O("orderType").S("name"),
                    ["inventoryLocationId"] = i.I("inventoryLocationId"), ["description"] = i.S("description"),
                });
        foreach (var m in c.Store.Coll("processing:inventory-moves").Items)
            foreach (var i in m.A("items").Objs().Where(i => !string.IsNullOrWhiteSpace(i.S("serialNumber")) && Like(i.S("serialNumber"), r.S("serialNumber"))))
                transactions.Add(new JsonObject
                {
                    ["source"] = SerialMove, ["inventoryMoveId"] = m.I("id"), ["productId"] = i.I("productId"), ["sku"] = i.S("sku"),
                    ["serialNumber"] = i.S("serialNumber"), ["quantity"] = i.D("quantity"), ["datePosted"] = m.S("datePosted"), ["isPosted"] = m.S("datePosted") is not null,
                    ["fromLocationId"] = m.I("inventoryLocationIdFrom"), ["toLocationId"] = m.I("inventoryLocationIdTo"), ["description"] = i.S("productName"),
                });
        var (iSkip, iTake) = Paging(new JsonObject { ["paging"] = r.O("inventoryPaging")?.DeepClone() });
        var (tSkip, tTake) = Paging(new JsonObject { ["paging"] = r.O("transactionPaging")?.DeepClone() });
        return new JsonObject
        {
            ["inventoryTotalCount"] = inventory.Count, ["transactionTotalCount"] = transactions.Count, ["totalCount"] = inventory.Count + transactions.Count,
            ["inventoryRows"] = J.Arr(inventory.OrderBy(x => x.S("serialNumber")).Skip(iSkip).Take(iTake)),
            ["transactionRows"] = J.Arr(transactions.OrderByDescending(x => x.S("datePosted")).ThenBy(x => x.S("serialNumber")).Skip(tSkip).Take(tTake)),
        };
    }

    /// <summary>
    /// The filled custom field values (pet fields and order-item fields on the customers' receivers), one row per
    /// value with the entity it belongs to; field name and value match any part, the created range the record the
    /// field is on (the pet's, or the value's own create time).
    /// </summary>
    static JsonObject CustomFieldResult(Call c, JsonObject r)
    {
        var rows = new List<JsonObject>();
        foreach (var v in c.Store.Coll(PcFieldValues).Items.Where(v => !string.IsNullOrWhiteSpace(v.S("value"))))
        {
            var def = c.Store.Coll(PcFieldDefs).Get(v.I("customFieldId"));
            var owner = v.S("owner") == "pet" ? c.Store.Coll(PcPets).Get(v.I("linkId")) : c.Store.Coll(PcReceivers).Get(v.I("linkId"));
            if (def is null || owner is null) continue;
            if (!Like(def.S("name"), r.S("fieldName")) || !Like(v.S("value"), r.S("fieldValue"))) continue;
            var created = J.Time(v.S("createTime") ?? owner.S("createTime"));
            if (J.Time(r.S("createdFrom")) is DateTime from && (created is null || created.Value.Date < from)) continue;
            if (J.Time(r.S("createdTo")) is DateTime to && (created is null || created.Value.Date > to)) continue;
            var entity = Entities.Find(c.Store, owner.I("entityId"));
            if (entity is null) continue;
            var header = Entities.Header(entity);
            rows.Add(new JsonObject
            {
                ["entityId"] = header.I("id"), ["fileAs"] = header.S("fileAs") ?? "", ["customerAddresses"] = AddressesOf(entity),
                ["territory"] = header.S("territory"), ["county"] = entity.A("addressDtos").Objs().FirstOrDefault()?.S("county"),
                ["fieldName"] = def.S("name"), ["value"] = v.S("value"),
            });
        }
        var (skip, take) = Paging(r);
        return new JsonObject
        {
            ["totalCount"] = rows.Count,
            ["rows"] = J.Arr(rows.OrderBy(x => x.S("fileAs")).ThenBy(x => x.S("fieldName")).Skip(skip).Take(take)),
            ["addressTypeIdsPresent"] = J.Arr(rows.SelectMany(x => x.A("customerAddresses").Objs().Select(a => a.I("addressTypeId"))).Distinct().Order()),
        };
    }

    static Reply Products(Call c)
    {
        var term = c.Q("q")?.Trim();
        int max = Math.Clamp(c.QI("maxResults") ?? 50, 1, 1000);
        bool browseAll = c.QB("browseAll") == true;
        int? Positive(string key) => c.QI(key) is int v and > 0 ? v : null;
        var category = Positive("categoryId");
        var status = Positive("statusId");
        var type = Positive("typeId");
        var tag = Positive("tagId");
        var company = Positive("companyId");
        var vendor = Positive("vendorId");
        if (!browseAll && string.IsNullOrEmpty(term) && category is null && status is null && type is null
            && tag is null && company is null && vendor is null)
            return Reply.Ok(new JsonArray());
        var rows = c.Store.Coll(Meta.Coll("product-catalog")).Items
            .Where(p => category is null || p.I("productCategoryId") == category)
            .Where(p => status is null || p.I("productStatusId") == status)
            .Where(p => type is null || p.I("productTypeId") == type)
            .Where(p => tag is null || J.Ints(p.P("tagIds")).Contains(tag.Value))
            .Where(p => vendor is null || J.Ints(p.P("vendorIds")).Contains(vendor.Value))
            .Where(p => company is null || p.A("companies").Objs().Any(x => x.I("companyId") == company))
            .Where(p => string.IsNullOrEmpty(term) || Like(p.S("name"), term) || Like(p.S("sku"), term) || Like(p.S("description"), term))
            .OrderBy(p => p.S("name"))
            .Take(max)
            .Select(p => (JsonNode?)new JsonObject
            {
                ["id"] = p.I("id"), ["sku"] = p.S("sku"), ["name"] = p.S("name") ?? "", ["description"] = p.S("description"),
                ["price"] = p.D("suggestedRetailPrice"), ["productCategoryId"] = p.I("productCategoryId"),
                ["productCategoryName"] = c.Store.Coll(Meta.Coll("product-categories")).Get(p.I("productCategoryId"))?.S("name"),
                ["isSerialized"] = p.B("isSerialized"),
            });
        return Reply.Ok(J.Arr(rows));
    }
}
