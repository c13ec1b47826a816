// Stands in for the product's server: merging one customer/contact record into another (Maintenance >
// Merge Records). A preview counts what would move (the duplicate's orders and appointments); a merge
// moves them to the kept record, retires the duplicate and keeps a history row; undo moves them back and
// brings the duplicate back. The merge card is a record's name, first address and creation time.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class MaintenanceMerge
{
    const string History = "entity/merge";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["POST entity/merge/preview"] = Preview;
        h["POST entity/merge"] = Merge;
        h["GET entity/merge"] = c => Reply.Ok(J.Arr(c.Store.Coll(History).Items.Reverse().Select(m => (JsonNode?)m.DeepClone())));
        h["POST entity/merge/{mergeId}/undo"] = Undo;
        h["GET entity/{entityId}/merge-card"] = Card;
    }

    static string Name(JsonObject? doc) => doc is null ? "" : Entities.Header(doc).S("fileAs") ?? Entities.Header(doc).S("name") ?? "";

    static List<JsonObject> Orders(Call c, int entityId) =>
        c.Store.Coll(GaltaroServer.Orders.Coll).Items.Where(o => o.O("entity").I("id") == entityId).ToList();

    static List<JsonObject> Appointments(Call c, int entityId) =>
        c.Store.Coll(Events.Coll).Items.Where(e => J.Ints(e.P("entityIds")).Contains(entityId)).ToList();

    static JsonArray Tables(Call c, int entityId) => new()
    {
        new JsonObject { ["label"] = "Orders", ["moved"] = Orders(c, entityId).Count, ["combined"] = 0 },
        new JsonObject { ["label"] = "Appointments", ["moved"] = Appointments(c, entityId).Count, ["combined"] = 0 },
    };

    static Reply Preview(Call c)
    {
        int source = c.BodyObj.I("sourceEntityId"), target = c.BodyObj.I("targetEntityId");
        var sourceDoc = Entities.Find(c.Store, source);
        var targetDoc = Entities.Find(c.Store, target);
        var blockers = new JsonArray();
        if (sourceDoc is null || targetDoc is null) blockers.Add("One of the records no longer exists.");
        else if (source == target) blockers.Add("A record can't be merged into itself.");
        return Reply.Ok(new JsonObject
        {
            ["sourceEntityId"] = source, ["targetEntityId"] = target,
            ["sourceName"] = Name(sourceDoc), ["targetName"] = Name(targetDoc),
            ["tables"] = Tables(c, source), ["warnings"] = new JsonArray(), ["blockers"] = blockers,
        });
    }

    static Reply Merge(Call c)
    {
        int source = c.BodyObj.I("sourceEntityId"), target = c.BodyObj.I("targetEntityId");
        var sourceDoc = Entities.Find(c.Store, source);
        var targetDoc = Entities.Find(c.Store, target);
        if (sourceDoc is null || targetDoc is null) return Reply.Error(404, "One of the records no longer exists.");
        if (source == target) return Reply.Error(400, "A record can't be merged into itself.");

        var tables = Tables(c, source);
        var orderIds = new JsonArray();
        foreach (var o in Orders(c, source))
        {
            o.O("entity").Set("id", target);
            o.O("entity").Set("fileAs", Name(targetDoc));
            orderIds.Add(o.I("id"));
        }
        var events = new JsonArray();
        foreach (var e in Appointments(c, source))
        {
            events.Add(new JsonObject { ["id"] = e.I("id"), ["entityIds"] = e.P("entityIds").Clone() });
            e.Set("entityIds", J.Arr(J.Ints(e.P("entityIds")).Select(id => id == source ? target : id).Distinct()));
        }
        Entities.Header(sourceDoc).Set("isActive", false);

        var merge = new JsonObject
        {
            ["id"] = c.Store.NewId(), ["sourceEntityId"] = source, ["targetEntityId"] = target,
            ["sourceName"] = Name(sourceDoc), ["targetName"] = Name(targetDoc),
            ["status"] = 0, ["mergeTime"] = J.Iso(DateTime.Now), ["mergedBy"] = c.User!.Email, ["undoTime"] = null,
            ["tables"] = tables,
        };
        var kept = merge.Clone()!;
        kept["orderIds"] = orderIds;
        kept["events"] = events;
        c.Store.Coll(History).Put(merge.I("id").ToString(), kept);
        return Reply.Ok(merge);
    }

    static Reply Undo(Call c)
    {
        var merge = c.Store.Coll(History).Get(c.ArgI("mergeId"));
        if (merge is null) return Reply.Error(404, $"No merge {c.ArgI("mergeId")}.");
        if (merge.I("status") != 0)
            return Reply.Ok(new JsonObject { ["undone"] = false, ["conflicts"] = new JsonArray("This merge has already been undone.") });

        int source = merge.I("sourceEntityId"), target = merge.I("targetEntityId");
        var sourceDoc = Entities.Find(c.Store, source);
        if (sourceDoc is null)
            return Reply.Ok(new JsonObject { ["undone"] = false, ["conflicts"] = new JsonArray("The merged-away record no longer exists.") });

        var orderIds = J.Ints(merge.P("orderIds"));
        foreach (var o in c.Store.Coll(GaltaroServer.Orders.Coll).Items.Where(o => orderIds.Contains(o.I("id"))))
        {
            o.O("entity").Set("id", source);
            o.O("entity").Set("fileAs", Name(sourceDoc));
        }
        foreach (var moved in merge.A("events").Objs())
            c.Store.Coll(Events.Coll).Get(moved.I("id"))?.Set("entityIds", moved.P("entityIds").Clone());
        Entities.Header(sourceDoc).Set("isActive", true);

        merge.Set("status", 1);
        merge.Set("undoTime", J.Iso(DateTime.Now));
        c.Store.Coll(History).Put(merge.I("id").ToString(), merge);
        return Reply.Ok(new JsonObject { ["undone"] = true, ["conflicts"] = new JsonArray() });
    }

    static Reply Card(Call c)
    {
        var doc = Entities.Find(c.Store, c.ArgI("entityId"));
        if (doc is null) return Reply.Error(404, $"No entity {c.ArgI("entityId")}.");
        var address = doc.A("addressDtos").Objs().FirstOrDefault();
        return Reply.Ok(new JsonObject
        {
            ["entityId"] = c.ArgI("entityId"), ["name"] = Name(doc),
            ["address"] = address is null ? null : Entities.AddressLine(address),
            ["createTime"] = Entities.Header(doc).S("createTime") ?? J.Iso(DateTime.MinValue),
            ["reasons"] = new JsonArray(),
        });
    }
}
