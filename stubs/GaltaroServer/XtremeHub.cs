// Stands in for the product's server: the SignalR hub at /xtremehub and the pushes the desktop client
// listens for, sent when the store changes: CacheInvalidated (lookup edits), EventChanged (from the
// event handlers), DocumentsChanged, SignatureRequestsChanged, LocationChanged, receive-message,
// support-ticket-activity (a ticket opened), receive-support-message, receive-support-attachment,
// receive-support-broadcast; search-ready comes
// from the advanced search.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;

namespace GaltaroServer;

public sealed class XtremeHub : Hub
{
    public Task JoinSupportTicketAsync(int ticketId) => Groups.AddToGroupAsync(Context.ConnectionId, "ticket:" + ticketId);

    public Task LeaveSupportTicketAsync(int ticketId) => Groups.RemoveFromGroupAsync(Context.ConnectionId, "ticket:" + ticketId);
}

static class Notify
{
    /// <summary>Adds the hub pushes for what a successful call changed.</summary>
    public static void Collect(Call c, Reply reply)
    {
        foreach (var coll in c.Store.Touched)
        {
            if (Meta.ResourceKey(coll) is { } key)
                c.Push("CacheInvalidated", key, c.Store.Coll(coll).Version.ToString());
        }
        if (c.Method == "GET") return;

        var body = reply.Body as JsonObject;
        var route = c.Route.Template;
        if (route.StartsWith("documents/"))
        {
            int entityId = string.Equals(c.Arg("parentType"), "entity", StringComparison.OrdinalIgnoreCase) ? c.ArgI("parentId")
                : body?.I("entityId") ?? 0;
            c.Push("DocumentsChanged", new JsonObject { ["entityId"] = entityId });
        }
        else if (route.StartsWith("esignature/") && route.EndsWith("/send") && body is not null)
            c.Push("SignatureRequestsChanged", new JsonObject
            {
                ["externalId"] = body.S("externalId") ?? body.S("id"), ["status"] = body.S("status") ?? "Sent",
            });
        else if (route is "location/ping" or "location/ping/batch" && c.User is not null)
        {
            var pings = c.Body switch { JsonArray a => a.Objs().ToList(), JsonObject o => [o], _ => new List<JsonObject>() };
            if (pings.LastOrDefault() is { } ping)
            {
                var entity = Entities.Find(c.Store, c.User.EntityId);
                c.Push("LocationChanged", new JsonObject
                {
                    ["entityId"] = c.User.EntityId, ["name"] = entity is null ? c.User.Email : Entities.Header(entity).S("fileAs"),
                    ["latitude"] = ping.P("latitude")?.DeepClone(), ["longitude"] = ping.P("longitude")?.DeepClone(),
                    ["accuracy"] = ping.P("accuracy")?.DeepClone(), ["speed"] = ping.P("speed")?.DeepClone(),
                    ["heading"] = ping.P("heading")?.DeepClone(),
                    ["pingTime"] = ping.S("pingTime") ?? ping.S("timestamp") ?? J.IsoUtc(DateTime.UtcNow),
                });
            }
        }
        else if (route == "messaging/sendmessage" && body is not null) c.Push("receive-message", body.DeepClone());
        else if (route == "support/tickets" && body is not null)
            c.Push("support-ticket-activity", new JsonObject { ["kind"] = "New ticket", ["subject"] = body.B("isDirect") ? null : body.S("subject") });
        else if (route == "support/tickets/{ticketId}/messages" && body is not null) c.Push("receive-support-message", body.DeepClone());
        else if (route == "support/messages/{messageId}/attachments" && body is not null) c.Push("receive-support-attachment", body.DeepClone());
        else if (route == "support/agent/broadcasts" && body is not null) c.Push("receive-support-broadcast", body.DeepClone());
    }
}
