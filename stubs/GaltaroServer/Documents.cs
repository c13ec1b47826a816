// Stands in for the product's server: a record's documents (Documents section). A document is a link (an
// external URL) or an uploaded file (its name, type and size; the bytes are not kept), attached to one or
// more parents (Entity, Order, Event, Pet). Direct-to-storage uploads are not offered, so the client sends
// files through the API. Changes go out on the hub as DocumentsChanged (XtremeHub.cs).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Documents
{
    const string Coll = "documents";
    const int Blob = 1, ExternalReference = 2;

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET documents/{parentType}/{parentId}"] = c => Reply.Ok(J.Arr(c.Store.Coll(Coll).Items
            .SelectMany(d => d.A("parents").Objs().Where(p => Is(c, p)).Select(p => (JsonNode?)new JsonObject
            {
                ["parentType"] = (int)Enum.Parse<ParentType>(p.S("parentType")!, true), ["parentId"] = p.I("parentId"), ["document"] = d.O("document").DeepClone(),
            }))));
        h["POST documents/{parentType}/{parentId}/external"] = c =>
        {
            var b = c.BodyObj;
            if (string.IsNullOrWhiteSpace(b.S("url"))) return Reply.Error(400, "Enter the link's address.");
            return Add(c, new JsonObject
            {
                ["name"] = b.S("name"), ["description"] = b.S("description"), ["storageType"] = ExternalReference,
                ["externalUrl"] = b.S("url"), ["url"] = b.S("url"), ["processed"] = true,
            });
        };
        h["POST documents/{parentType}/{parentId}/uploads"] = c => Reply.Error(501, "Direct uploads are not set up here.");
        h["POST documents/{parentType}/{parentId}"] = c => Add(c, new JsonObject
        {
            ["name"] = c.BodyObj.S("fileName"), ["description"] = c.BodyObj.S("description"), ["storageType"] = Blob,
            ["contentType"] = c.BodyObj.S("contentType"), ["fileSize"] = c.BodyObj.I("size"), ["processed"] = true,
        });
        h["GET documents/{documentId}"] = c => c.Store.Coll(Coll).Get(c.ArgI("documentId")) is { } d
            ? Reply.Ok(d.O("document").DeepClone()) : Reply.Error(404, $"No document {c.ArgI("documentId")}.");
        h["DELETE documents/{parentType}/{parentId}/{documentId}"] = c =>
        {
            var d = c.Store.Coll(Coll).Get(c.ArgI("documentId"))?.Clone();
            if (d is null) return Reply.Error(404, $"No document {c.ArgI("documentId")}.");
            foreach (var p in d.A("parents").Objs().Where(p => Is(c, p)).ToList()) d.A("parents").Remove(p);
            c.Store.Upsert(Coll, d);
            return Reply.NoContent;
        };
        h["DELETE documents/{documentId}"] = c => c.Store.Remove(Coll, c.ArgI("documentId").ToString()) is null
            ? Reply.Error(404, $"No document {c.ArgI("documentId")}.") : Reply.NoContent;
    }

    static bool Is(Call c, JsonObject parent) =>
        string.Equals(parent.S("parentType"), c.Arg("parentType"), StringComparison.OrdinalIgnoreCase) && parent.I("parentId") == c.ArgI("parentId");

    static Reply Add(Call c, JsonObject document)
    {
        if (!Enum.TryParse<ParentType>(c.Arg("parentType"), true, out var type)) return Reply.Error(400, $"No parent type {c.Arg("parentType")}.");
        var id = c.Store.NewId();
        var key = Guid.NewGuid().ToString();
        document["id"] = id;
        document["key"] = key;
        document["createTime"] = J.IsoUtc(DateTime.UtcNow);
        c.Store.Upsert(Coll, new JsonObject
        {
            ["id"] = id, ["document"] = document,
            ["parents"] = new JsonArray(new JsonObject { ["parentType"] = type.ToString(), ["parentId"] = c.ArgI("parentId") }),
        });
        return Reply.Ok(new JsonObject
        {
            ["documentId"] = id, ["key"] = key, ["name"] = document.S("name") ?? "", ["contentType"] = document.S("contentType"),
            ["fileSize"] = document.I("fileSize"), ["thumbnailGenerated"] = false,
        });
    }

    enum ParentType { Entity = 1, Order = 2, Event = 3, Pet = 4 }
}
