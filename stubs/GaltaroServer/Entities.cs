// Stands in for the product's server: entity (customer/vendor/employee) records. Each record is kept as
// one EntityGeneralInfoDto document; the entity routes read and edit it (header, persons, contacts,
// addresses, cards, companies, tags …), and the record's general-info cards, navigation filter,
// timeline, search and view history are computed from it and from the other stored data.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Entities
{
    public const string Coll = "entities";
    const string History = "entity/view-history";

    /// <summary>Child routes (entity/{kind}) → list property of the record.</summary>
    public static readonly Dictionary<string, string> ChildLists = new(StringComparer.OrdinalIgnoreCase)
    {
        ["person"] = "personDtos", ["contact"] = "contactDtos", ["address"] = "addressDtos",
        ["event-plan"] = "eventPlanDtos", ["group"] = "groupDtos", ["promotion"] = "promotionDtos",
        ["payment-account"] = "paymentAccountDtos", ["relationship"] = "relationshipDtos",
    };

    static readonly string[] Lists = ["companyDtos", "tagDtos", "addressDtos", "personDtos", "contactDtos", "groupDtos",
        "eventPlanDtos", "promotionDtos", "paymentAccountDtos", "relationshipDtos"];

    static readonly Dictionary<string, string> Cards = new(StringComparer.OrdinalIgnoreCase)
    {
        ["customer-card"] = "customerCardDto", ["vendor-card"] = "vendorCardDto", ["employee-card"] = "employeeCardDto",
    };

    public static void Normalize(JsonObject doc)
    {
        if (doc.P("entityDto") is not JsonObject) doc.Set("entityDto", new JsonObject());
        foreach (var l in Lists) doc.List(l);
    }

    /// <summary>A card or account number masked but for its last four, as a stored payment account keeps it.</summary>
    public static string Masked(string number) => new string('*', Math.Max(0, number.Length - 4)) + number[^Math.Min(4, number.Length)..];

    public static JsonObject? Find(Store store, int id) => store.Coll(Coll).Get(id);

    public static JsonObject Header(JsonObject doc) => doc.O("entityDto");

    public static JsonObject Lite(JsonObject? doc)
    {
        var e = doc is null ? new JsonObject() : Header(doc);
        return new JsonObject
        {
            ["id"] = e.I("id"), ["name"] = e.S("name") ?? "", ["fileAs"] = e.S("fileAs") ?? "",
            ["isInactive"] = e.Has("isActive") && !e.B("isActive"),
        };
    }

    public static JsonObject Current(JsonObject doc) => new()
    {
        ["id"] = Header(doc).I("id"),
        ["fileAs"] = Header(doc).S("fileAs") ?? "",
        ["companyIds"] = J.Arr(doc.A("companyDtos").Objs().Select(x => x.I("companyId"))),
    };

    public static int LastEntityId(Store store, int userId, int fallback)
    {
        var last = store.Coll(History).Items.LastOrDefault(h => h.I("userId") == userId);
        return last?.I("entityId") ?? fallback;
    }

    /// <summary>One address as a single line, for appointment locations and search matches.</summary>
    public static string AddressLine(JsonObject a) =>
        string.Join(", ", new[] { a.S("street"), a.S("city"), string.Join(" ", new[] { a.S("state"), a.S("postalCode") }.Where(s => !string.IsNullOrWhiteSpace(s))) }
            .Where(s => !string.IsNullOrWhiteSpace(s)));

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET entity/current/{id}"] = c => With(c, c.ArgI("id"), d => Reply.Ok(Current(d)));
        h["GET entity/current/{id}/generalinfo"] = c => With(c, c.ArgI("id"), d => Reply.Ok(d.DeepClone()));
        h["GET entity/search"] = SearchEntities;
        h["POST entity/create"] = Create;
        h["POST entity/potential-duplicates"] = PotentialDuplicates;
        h["POST entity/entity"] = UpdateHeader;
        foreach (var kind in ChildLists.Keys)
        {
            h["POST entity/" + kind] = c => UpsertChild(c, kind);
            h["DELETE entity/" + kind + "/{id}"] = c => DeleteChild(c, kind);
        }
        foreach (var card in Cards.Keys) h["POST entity/" + card] = c => UpsertCard(c, card);
        h["POST entity/update-companies/{id}"] = Companies;
        h["POST entity/update-entity-tags/{id}"] = Tags;
        h["PUT entity/entity/{id}/active/{isActive}"] = Active;
        h["PUT entity/payment-account/default/{id}/{isDefault}"] = DefaultAccount;
        h["GET entity/{entityId}/addresses"] = c => With(c, c.ArgI("entityId"), d => Reply.Ok(d.A("addressDtos").DeepClone()));
        h["GET entity/view-history"] = c => Reply.Ok(J.Arr(c.Store.Coll(History).Items.Where(x => x.I("userId") == c.User!.UserId)
            .Reverse().Take(c.QI("take") ?? 20).Select(x => (JsonNode?)x.DeepClone())));
        h["POST entity/view-history/{entityId}"] = Viewed;
        h["DELETE entity/view-history"] = c =>
        {
            foreach (var x in c.Store.Coll(History).Items.Where(x => x.I("userId") == c.User!.UserId).ToList())
                c.Store.Remove(History, x.I("id").ToString());
            return Reply.NoContent;
        };
        // With no history yet, the user's own record, as sign-in answers it.
        h["GET entity/last-entity-id"] = c => Reply.Ok(LastEntityId(c.Store, c.User!.UserId, c.User.EntityId));
        h["GET entity/{entityId}/timeline"] = Timeline;
        h["GET navigation/generalinfo/{id}"] = GeneralInfoCards;
        h["POST navigation/entity/{entityId}/filter"] = FilterNavigation;
    }

    static Reply With(Call c, int id, Func<JsonObject, Reply> f)
    {
        var d = Find(c.Store, id);
        return d is null ? Reply.Error(404, $"No entity {id}.") : f(d);
    }

    static void Save(Call c, JsonObject doc) => c.Store.Coll(Coll).Put(Header(doc).I("id").ToString(), doc);

    static Reply SearchEntities(Call c)
    {
        var text = (c.Q("Filter") ?? "").Trim();
        int max = c.QI("MaxResults") is int m and > 0 ? m : 50;
        bool includeInactive = c.QB("IncludeInactive") == true;
        bool? active = c.QB("Active");
        var rows = new JsonArray();
        foreach (var d in c.Store.Coll(Coll).Items)
        {
            var e = Header(d);
            bool isActive = !e.Has("isActive") || e.B("isActive");
            if (active is bool a ? isActive != a : !includeInactive && !isActive) continue;
            if (c.QI("EntityTypeId") is int type and > 0 && e.I("entityTypeId") != type) continue;
            if (c.QI("CompanyId") is int company and > 0 && d.A("companyDtos").Objs().All(x => x.I("companyId") != company)) continue;
            if (c.QI("EntityTagId") is int tag and > 0 && d.A("tagDtos").Objs().All(x => x.I("entityTagId") != tag)) continue;
            if (c.QI("EntityGroupId") is int grp and > 0 && d.A("groupDtos").Objs().All(x => x.I("groupId") != grp)) continue;

            var nameMatches = new[] { e.S("fileAs"), e.S("name") }
                .Where(s => s is not null && text.Length > 0 && s.Contains(text, StringComparison.OrdinalIgnoreCase)).Distinct().ToList();
            var matches = d.A("contactDtos").Objs().Select(x => x.S("contact"))
                .Concat(d.A("addressDtos").Objs().Select(AddressLine))
                .Concat(d.A("personDtos").Objs().Select(p => $"{p.S("firstName")} {p.S("lastName")}".Trim()))
                .Where(s => !string.IsNullOrWhiteSpace(s) && text.Length > 0 && s!.Contains(text, StringComparison.OrdinalIgnoreCase))
                .Distinct().ToList();
            if (text.Length > 0 && nameMatches.Count == 0 && matches.Count == 0) continue;
            rows.Add(new JsonObject
            {
                ["id"] = e.I("id"), ["fileAs"] = e.S("fileAs") ?? "", ["name"] = e.S("name") ?? "",
                ["matches"] = J.Arr(matches.Select(s => (JsonNode?)s)),
                ["isInactive"] = !isActive,
                ["nameMatches"] = J.Arr(nameMatches.Select(s => (JsonNode?)s)),
            });
            if (rows.Count >= max) break;
        }
        return Reply.Ok(rows);
    }

    /// <summary>Stored entities that look like the one being added: the same name, a shared phone or e-mail, or the same address.</summary>
    static Reply PotentialDuplicates(Call c)
    {
        var b = c.BodyObj;
        static string Full(JsonObject p) => $"{p.S("firstName")} {p.S("lastName")}".Trim();
        var names = new[] { b.S("name") }.Concat(b.A("persons").Objs().Select(Full))
            .Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s!.Trim()).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var contacts = b.A("contacts").Objs().Select(x => x.S("contact")?.Trim())
            .Where(s => !string.IsNullOrEmpty(s)).Select(s => s!).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var addresses = b.A("addresses").Objs().Select(AddressLine)
            .Where(s => s.Length > 0).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var rows = new JsonArray();
        foreach (var d in c.Store.Coll(Coll).Items)
        {
            var e = Header(d);
            bool sameName = new[] { e.S("name") ?? "" }.Concat(d.A("personDtos").Objs().Select(Full)).Any(names.Contains);
            var theirs = d.A("contactDtos").Objs().Select(x => x.S("contact") ?? "").ToList();
            bool sameContact = theirs.Any(contacts.Contains);
            var address = d.A("addressDtos").Objs().Select(AddressLine).FirstOrDefault() ?? "";
            bool sameAddress = d.A("addressDtos").Objs().Select(AddressLine).Any(addresses.Contains);
            if (!sameName && !sameContact && !sameAddress) continue;
            var reasons = new[] { sameName ? "name" : null, sameContact ? "contact" : null, sameAddress ? "address" : null }
                .Where(r => r is not null).ToList();
            rows.Add(new JsonObject
            {
                ["id"] = e.I("id"), ["entityTypeId"] = e.I("entityTypeId"), ["name"] = e.S("name") ?? "", ["fileAs"] = e.S("fileAs") ?? "",
                ["matchReason"] = "Same " + string.Join(" and ", reasons),
                ["address"] = address, ["addressMatches"] = addresses.Contains(address),
                ["contacts"] = J.Arr(theirs.Select(v => (JsonNode?)new JsonObject { ["value"] = v, ["isMatch"] = contacts.Contains(v) })),
            });
        }
        return Reply.Ok(rows);
    }

    static Reply Create(Call c)
    {
        var b = c.BodyObj;
        int id = c.Store.NewId();
        var persons = b.A("persons").Objs().ToList();
        var first = persons.FirstOrDefault();
        var name = b.S("name");
        if (string.IsNullOrWhiteSpace(name) && first is not null)
            name = string.Join(" ", new[] { first.S("firstName"), first.S("lastName") }.Where(s => !string.IsNullOrWhiteSpace(s)));
        var fileAs = first is not null && string.IsNullOrWhiteSpace(b.S("name"))
            ? string.Join(", ", new[] { first.S("lastName"), first.S("firstName") }.Where(s => !string.IsNullOrWhiteSpace(s)))
            : name ?? "";
        var doc = new JsonObject
        {
            ["entityDto"] = new JsonObject
            {
                ["id"] = id, ["entityTypeId"] = b.I("entityTypeId"), ["fileAs"] = fileAs, ["name"] = name ?? "",
                ["isActive"] = true, ["createTime"] = J.IsoUtc(DateTime.UtcNow),
            },
        };
        Normalize(doc);
        foreach (var (list, source) in new[] { ("personDtos", "persons"), ("addressDtos", "addresses"), ("contactDtos", "contacts"), ("promotionDtos", "promotions") })
        {
            foreach (var child in b.A(source).Objs())
            {
                var x = child.Clone()!;
                x.Set("id", c.Store.NewId());
                x.Set("entityId", id);
                if (list == "addressDtos" && x.I("addressTypeId") == 0) x.Set("addressTypeId", b.I("addressTypeId"));
                doc.List(list).Add(x);
            }
        }
        if (b.P("companyId") is not null && J.Int(b.P("companyId")) is int company)
            doc.Set("companyDtos", CompanyList(c, [company]));
        doc.Set("tagDtos", TagList(c, id, J.Ints(b.P("tags"))));
        var typeKey = c.Store.Coll(Meta.Coll("entity-types")).Get(b.I("entityTypeId"))?.S("key");
        if (typeKey == "customer")
            doc.Set("customerCardDto", CustomerCard(c, id, name));
        else if (typeKey is "employee" or "vendor")
            doc.Set(typeKey + "CardDto", new JsonObject { ["id"] = id, ["name"] = name ?? "" });
        Save(c, doc);
        return Reply.Ok(new JsonObject { ["entityId"] = id, ["fileAs"] = fileAs, ["name"] = name ?? "" });
    }

    static Reply UpdateHeader(Call c)
    {
        var b = c.BodyObj;
        var doc = Find(c.Store, b.I("id"));
        if (doc is null) return Reply.Error(404, $"No entity {b.I("id")}.");
        J.Merge(Header(doc), b, skipNulls: false);
        Save(c, doc);
        return Reply.Ok(new JsonObject { ["entity"] = Header(doc).DeepClone(), ["currentEntity"] = Current(doc) });
    }

    static Reply UpsertChild(Call c, string kind)
    {
        var b = c.BodyObj.Clone()!;
        var list = ChildLists[kind];
        int entityId = kind == "relationship" ? b.I("parentEntityId") : b.I("entityId");
        var doc = Find(c.Store, entityId);
        if (doc is null) return Reply.Error(404, $"No entity {entityId}.");
        if (b.I("id") == 0) b.Set("id", c.Store.NewId());

        if (kind == "relationship")
        {
            var child = Find(c.Store, b.I("childEntityId"));
            if (child is null) return Reply.Error(404, $"No entity {b.I("childEntityId")}.");
            // Each side's row names the other record's role (the client's RelationshipDialog does the same).
            var type = c.Store.Coll("entity/relationship-types").Get(b.I("relationshipTypeId"));
            Replace(doc.List(list), Relationship(b, child, type?.S("childRoleName") ?? "", viewerIsParent: true));
            Replace(child.List(list), Relationship(b, doc, type?.S("parentRoleName") ?? "", viewerIsParent: false));
            Save(c, child);
        }
        else
        {
            // A contact takes its medium (mobile, e-mail …) from its type, as the client reads it from ContactMediumId.
            if (kind == "contact")
                b.Set("contactMediumId", c.Store.Coll(Meta.Coll("contact-types")).Get(b.I("contactTypeId"))?.I("contactMediumId") ?? 0);
            // An edit of a payment account sends no account number: the stored one (and its mask) stays. Nor
            // does it send an expiration when its method is not of type Card (the date is then the DTO's
            // unassigned 0001-01-01): the stored one stays.
            if (kind == "payment-account" && doc.List(list).Objs().FirstOrDefault(x => x.I("id") == b.I("id")) is { } stored)
            {
                if (b.S("expirationDate") == "0001-01-01") b.Remove("expirationDate");
                var edited = stored.Clone()!;
                J.Merge(edited, b, skipNulls: true);
                b = edited;
            }
            // A new one is stored as the seeded one is: its number masked but for the last four, the number itself not kept.
            else if (kind == "payment-account" && b.S("accountNumber") is { } number)
            {
                b.Set("accountNumberMasked", Masked(number));
                b.Remove("accountNumber");
            }
            if (kind == "payment-account" && b.B("isDefault"))
                foreach (var other in doc.List(list).Objs()) other.Set("isDefault", false);
            Replace(doc.List(list), b);
        }
        Save(c, doc);
        return kind switch
        {
            "person" => Reply.Ok(new JsonObject { ["person"] = b.DeepClone(), ["currentEntity"] = Current(doc) }),
            "payment-account" => Reply.Ok(doc.A(list).DeepClone()),
            _ => Reply.Ok(b.DeepClone()),
        };
    }

    static JsonObject Relationship(JsonObject upsert, JsonObject linked, string roleName, bool viewerIsParent) => new()
    {
        ["id"] = upsert.I("id"), ["relationshipTypeId"] = upsert.I("relationshipTypeId"), ["roleName"] = roleName,
        ["linkedEntityId"] = Header(linked).I("id"), ["linkedEntityName"] = Header(linked).S("fileAs") ?? "",
        ["viewerIsParent"] = viewerIsParent,
    };

    static void Replace(JsonArray list, JsonObject item)
    {
        var old = list.Objs().FirstOrDefault(x => x.I("id") == item.I("id"));
        if (old is not null) list[list.IndexOf(old)] = item;
        else list.Add(item);
    }

    static Reply DeleteChild(Call c, string kind)
    {
        int id = c.ArgI("id");
        var list = ChildLists[kind];
        JsonObject? owner = null;
        foreach (var doc in c.Store.Coll(Coll).Items.ToList())
        {
            var item = doc.A(list).Objs().FirstOrDefault(x => x.I("id") == id);
            if (item is null) continue;
            doc.A(list).Remove(item);
            Save(c, doc);
            owner ??= doc;
        }
        if (owner is null) return Reply.Error(404, $"No {kind} {id}.");
        return kind == "person" ? Reply.Ok(new JsonObject { ["currentEntity"] = Current(owner) }) : Reply.NoContent;
    }

    static Reply UpsertCard(Call c, string card)
    {
        var b = c.BodyObj.Clone()!;
        var doc = Find(c.Store, b.I("id"));
        if (doc is null) return Reply.Error(404, $"No entity {b.I("id")}.");
        if (card == "customer-card" && b.I("taxCodeId") > 0)
            b.Set("taxCodeName", c.Store.Coll(Meta.Coll("tax-codes")).Get(b.I("taxCodeId"))?.S("name"));
        doc.Set(Cards[card], b);
        Save(c, doc);
        return Reply.Ok(b.DeepClone());
    }

    // A new customer's card: its name, customer since today, the first tax code.
    internal static JsonObject CustomerCard(Call c, int id, string? name)
    {
        var tax = c.Store.Coll(Meta.Coll("tax-codes")).Items.FirstOrDefault();
        return new JsonObject
        {
            ["id"] = id, ["name"] = name ?? "", ["since"] = J.Date(DateTime.Today),
            ["taxCodeId"] = tax?.I("id") ?? 0, ["taxCodeName"] = tax?.S("name"),
        };
    }

    public static JsonArray CompanyList(Call c, IEnumerable<int> ids) => J.Arr(ids.Select(id => (JsonNode?)new JsonObject
    {
        ["id"] = id, ["companyId"] = id,
        ["companyName"] = c.Store.Coll(Meta.Coll("companies")).Get(id)?.S("name") ?? "",
    }));

    static JsonArray TagList(Call c, int entityId, IEnumerable<int> ids) => J.Arr(ids.Select(id =>
    {
        var tag = c.Store.Coll(Meta.Coll("entity-tags")).Get(id);
        return (JsonNode?)new JsonObject
        {
            ["id"] = id, ["entityId"] = entityId, ["entityTagId"] = id, ["tagName"] = tag?.S("name") ?? "",
            ["entityTagGroupId"] = tag?.I("entityTagGroupId") ?? 0,
        };
    }));

    static Reply Companies(Call c) => With(c, c.ArgI("id"), d =>
    {
        d.Set("companyDtos", CompanyList(c, J.Ints(c.Body)));
        Save(c, d);
        return Reply.Ok(d.A("companyDtos").DeepClone());
    });

    static Reply Tags(Call c) => With(c, c.ArgI("id"), d =>
    {
        d.Set("tagDtos", TagList(c, c.ArgI("id"), J.Ints(c.Body)));
        Save(c, d);
        return Reply.Ok(d.A("tagDtos").DeepClone());
    });

    static Reply Active(Call c) => With(c, c.ArgI("id"), d =>
    {
        bool value = string.Equals(c.Arg("isActive"), "true", StringComparison.OrdinalIgnoreCase);
        Header(d).Set("isActive", value);
        Save(c, d);
        return Reply.Ok(value);
    });

    static Reply DefaultAccount(Call c)
    {
        int id = c.ArgI("id");
        bool value = string.Equals(c.Arg("isDefault"), "true", StringComparison.OrdinalIgnoreCase);
        var doc = c.Store.Coll(Coll).Items.FirstOrDefault(d => d.A("paymentAccountDtos").Objs().Any(x => x.I("id") == id));
        if (doc is null) return Reply.Error(404, $"No payment account {id}.");
        foreach (var x in doc.A("paymentAccountDtos").Objs())
            x.Set("isDefault", x.I("id") == id ? value : value ? false : x.B("isDefault"));
        Save(c, doc);
        return Reply.Ok(doc.A("paymentAccountDtos").DeepClone());
    }

    static Reply Viewed(Call c) => With(c, c.ArgI("entityId"), d =>
    {
        var entry = new JsonObject
        {
            ["id"] = 0, ["userId"] = c.User!.UserId, ["entityId"] = Header(d).I("id"),
            ["fileAs"] = Header(d).S("fileAs") ?? "", ["createTime"] = J.IsoUtc(DateTime.UtcNow),
        };
        foreach (var old in c.Store.Coll(History).Items.Where(x => x.I("userId") == c.User.UserId && x.I("entityId") == Header(d).I("id")).ToList())
            c.Store.Remove(History, old.I("id").ToString());
        c.Store.Upsert(History, entry);
        return Reply.Ok(entry.DeepClone());
    });

    /// <summary>Timeline item types (numbers on the wire).</summary>
    enum TimelineItemType { MessageInfo = 0, EventStart = 1, Checkpoint = 2, SupportTicket = 3 }

    static Reply Timeline(Call c)
    {
        int entityId = c.ArgI("entityId");
        if (Find(c.Store, entityId) is null) return Reply.Error(404, $"No entity {entityId}.");
        var items = new List<(DateTime At, JsonObject Item)>();
        if (c.QB("includeEvents") != false)
        {
            foreach (var ev in c.Store.Coll(Events.Coll).Items.Where(e => J.Ints(e.P("entityIds")).Contains(entityId)))
            {
                var at = ev.T("startTime") ?? DateTime.MinValue;
                var type = c.Store.Coll(Meta.Coll("event-types")).Get(ev.I("eventTypeId"));
                items.Add((at, new JsonObject
                {
                    ["itemType"] = (int)TimelineItemType.EventStart, ["title"] = ev.S("subject") ?? "",
                    ["timestamp"] = J.Iso(at), ["subtitle"] = type?.S("name"), ["notes"] = ev.S("description"),
                    ["eventId"] = ev.I("id"), ["eventTypeName"] = type?.S("name"), ["eventTypeBackColor"] = type?.S("backColor"),
                    ["eventStatusName"] = c.Store.Coll(Meta.Coll("event-statuses")).Get(ev.I("eventStatusId"))?.S("name"),
                    ["eventMemo"] = ev.S("internalMemo"), ["isComplete"] = ev.B("isComplete"), ["isLocked"] = ev.B("isLocked"),
                    ["isCancelled"] = ev.B("isCancelled"), ["isTentative"] = ev.B("isTentative"),
                    ["eventEndDate"] = ev.S("endTime"),
                    ["eventParticipants"] = J.Arr(J.Ints(ev.P("resourceIds")).Select(r => (JsonNode?)new JsonObject
                    {
                        ["entityId"] = r, ["label"] = Find(c.Store, r) is { } p ? Header(p).S("fileAs") : "",
                    })),
                }));
            }
        }
        if (c.QB("includeOrders") != false)
        {
            foreach (var o in c.Store.Coll(Orders.Coll).Items.Where(o => o.O("entity").I("id") == entityId))
            {
                var at = J.Time(o.S("orderDate")) ?? DateTime.MinValue;
                items.Add((at, new JsonObject
                {
                    ["itemType"] = (int)TimelineItemType.Checkpoint, ["title"] = $"Order {o.I("id")}",
                    ["timestamp"] = J.Iso(at), ["subtitle"] = o.O("orderType").S("name"), ["notes"] = o.S("notes"),
                    ["orderId"] = o.I("id"), ["orderTypeName"] = o.O("orderType").S("name"), ["orderMemo"] = o.S("memo"),
                    ["orderTotal"] = o.D("total"), ["orderBalance"] = o.D("balance"),
                }));
            }
        }
        if (c.QB("includeMessages") != false)
        {
            foreach (var m in c.Store.Coll("messaging/sendmessage").Items.Where(m => m.I("entityId") == entityId))
            {
                var at = J.Time(m.S("sentTime") ?? m.S("createTime")) ?? DateTime.MinValue;
                var body = m.S("body") ?? m.S("message") ?? m.S("text") ?? "";
                items.Add((at, new JsonObject
                {
                    ["itemType"] = (int)TimelineItemType.MessageInfo, ["title"] = m.S("subject") ?? "Message",
                    ["timestamp"] = J.Iso(at), ["messageId"] = m.I("id"), ["messageBody"] = body,
                    ["messageDirection"] = m.S("direction")?.StartsWith("inbound") == true ? "Inbound" : "Outbound", ["fromNumber"] = m.S("fromNumber"), ["toNumber"] = m.S("to") ?? m.S("toNumber"),
                    ["userId"] = m.I("userId"),
                }));
            }
        }
        var search = c.Q("search");
        var filtered = items.Where(i => string.IsNullOrWhiteSpace(search) || J.ContainsText(i.Item, search.Trim()));
        filtered = c.QB("sortDescending") == false ? filtered.OrderBy(i => i.At) : filtered.OrderByDescending(i => i.At);
        return Generic.Page(c, filtered.Select(i => (JsonNode?)i.Item).ToList());
    }

    /// <summary>
    /// The general-info cards that apply to the record, from the seed's card catalog (a card may need a
    /// record part, e.g. the customer card), each laid out for one, two and three columns in turn.
    /// </summary>
    static Reply GeneralInfoCards(Call c) => With(c, c.ArgI("id"), d =>
    {
        var cards = c.S.Seed.A("generalInfoCards").Objs().Where(card => Applies(c, d, card)).ToList();
        var result = new JsonArray();
        for (int i = 0; i < cards.Count; i++)
        {
            var layouts = new JsonObject();
            for (int columns = 1; columns <= 3; columns++)
                layouts[columns.ToString()] = new JsonObject
                {
                    ["columnIndex"] = i % columns, ["sort"] = i / columns, ["minHeight"] = cards[i].I("minHeight"),
                };
            result.Add(new JsonObject
            {
                ["key"] = cards[i].S("key"),
                ["cards"] = new JsonArray(cards[i].S("key")),
                ["layouts"] = layouts,
            });
        }
        return Reply.Ok(result);
    });

    /// <summary>
    /// A card or section applies when the site has its capability, lacks its withoutCapability (the
    /// client's inverse gate, e.g. event plans give way to the pipeline feature) and the record has the part it needs.
    /// </summary>
    static bool Applies(Call c, JsonObject doc, JsonObject rule)
    {
        var capability = rule.S("capability");
        if (capability is not null && !c.S.Seed.O("site").A("capabilities").Any(x => J.Str(x) == capability)) return false;
        var withoutCapability = rule.S("withoutCapability");
        if (withoutCapability is not null && c.S.Seed.O("site").A("capabilities").Any(x => J.Str(x) == withoutCapability)) return false;
        if (rule.P("entityTypeIds") is JsonArray types && !J.Ints(types).Contains(Header(doc).I("entityTypeId"))) return false;
        var requires = rule.S("requires");
        if (requires is null) return true;
        return doc.P(requires) switch
        {
            null => false,
            JsonArray a => a.Count > 0,
            JsonValue v => J.Str(v) is { Length: > 0 } s && s != "false" && s != "0",
            _ => true,
        };
    }

    /// <summary>Keeps the navigation candidates whose rule (seed "entityNavigationRules") the record meets.</summary>
    static Reply FilterNavigation(Call c) => With(c, c.ArgI("entityId"), d =>
    {
        var rules = c.S.Seed.A("entityNavigationRules").Objs().ToDictionary(r => r.S("key") ?? "", StringComparer.OrdinalIgnoreCase);
        var kept = new JsonArray();
        foreach (var candidate in c.Body as JsonArray ?? [])
        {
            var key = candidate is JsonObject o ? o.S("value") : J.Str(candidate);
            if (key is null) continue;
            if (!rules.TryGetValue(key, out var rule) || Applies(c, d, rule)) kept.Add(candidate?.DeepClone());
        }
        return Reply.Ok(kept);
    });
}
