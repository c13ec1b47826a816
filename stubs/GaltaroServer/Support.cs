// Stands in for the product's server: in-app support. Agent groups (the seed's "support.groups", offered as
// topic areas) and agents (users marked isSupportAgent); tickets a user opens (with their first message) and the
// messages on them. A user's message leaves the ticket awaiting an agent, an agent's awaiting the user;
// that, claim, resolve and close change the ticket and go out on the hub as support-ticket-changed (a new message
// goes out as receive-support-message, XtremeHub.cs). Unread counts are per side: what the other side wrote
// after this side last read the ticket.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Support
{
    const string Tickets = "support/tickets";
    const string Messages = "support/ticket-messages";
    const int Open = 1, AwaitingAgent = 2, AwaitingUser = 3, Resolved = 4, Closed = 5;
    const int UserSender = 1, AgentSender = 2;

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET support/targets"] = c => Reply.Ok(J.Arr(c.S.Seed.O("support").A("groups").Objs().Select(g => (JsonNode?)new JsonObject
        {
            ["kind"] = 2, ["id"] = g.I("id"), ["displayName"] = g.S("name"), ["introSnippet"] = g.S("intro"),
        })));
        h["GET support/agent/groups"] = c => Reply.Ok(J.Arr(c.S.Seed.O("support").A("groups").Objs()
            .Select(g => (JsonNode?)new JsonObject { ["id"] = g.I("id"), ["name"] = g.S("name") })));
        h["POST support/tickets"] = OpenTicket;
        h["GET support/tickets/mine"] = c => Reply.Ok(J.Arr(c.Store.Coll(Tickets).Items.Where(t => t.I("openedByUserId") == c.User!.UserId)
            .Select(t => Ticket(c, t, agentSide: false)).OrderByDescending(t => J.Utc(t.S("lastActivityTime"))).Select(t => (JsonNode?)t)));
        h["GET support/tickets/{ticketId}"] = c => With(c, t => Reply.Ok(Ticket(c, t, IsAgent(c) && t.I("openedByUserId") != c.User!.UserId)));
        h["GET support/tickets/{ticketId}/messages"] = c => With(c, t => Reply.Ok(J.Arr(MessagesOf(c, t.I("id")).Select(m => (JsonNode?)m.DeepClone()))));
        h["POST support/tickets/{ticketId}/messages"] = c => With(c, t => Post(c, t, c.BodyObj.S("body")));
        h["POST support/tickets/{ticketId}/read"] = c => With(c, t =>
        {
            var side = Side(c, t);
            int unread = Unread(c, t, side);
            var doc = t.Clone()!;
            doc.Set(side == AgentSender ? "agentReadTime" : "userReadTime", J.IsoUtc(DateTime.UtcNow));
            c.Store.Upsert(Tickets, doc);
            return Reply.Ok(unread);
        });
        h["GET support/agent/queue"] = c => !IsAgent(c) ? Reply.Error(403, "Only support agents see the queue.")
            : Reply.Ok(J.Arr(c.Store.Coll(Tickets).Items
                .Where(t => c.QB("includeInactive") == true || t.I("status") is not (Resolved or Closed))
                .Select(t => Ticket(c, t, agentSide: true)).OrderByDescending(t => J.Utc(t.S("lastActivityTime"))).Select(t => (JsonNode?)t)));
        h["POST support/agent/tickets/{ticketId}/claim"] = c => Change(c, t => { t.Set("assignedAgentUserId", c.User!.UserId); return null; });
        h["POST support/agent/tickets/{ticketId}/resolve"] = c => Change(c, t => { t.Set("status", Resolved); return null; });
        h["POST support/agent/tickets/{ticketId}/close"] = c => Change(c, t => { t.Set("status", Closed); return null; });
    }

    static bool IsAgent(Call c) => c.Store.Coll("users").Get(c.User!.UserId).B("isSupportAgent");

    static Reply With(Call c, Func<JsonObject, Reply> f)
    {
        var t = c.Store.Coll(Tickets).Get(c.ArgI("ticketId"));
        if (t is null) return Reply.Error(404, $"No ticket {c.ArgI("ticketId")}.");
        if (t.I("openedByUserId") != c.User!.UserId && !IsAgent(c)) return Reply.Error(403, "This ticket is not yours.");
        return f(t);
    }

    /// <summary>Which side the caller writes on: the user who opened the ticket, or an agent.</summary>
    static int Side(Call c, JsonObject t) => t.I("openedByUserId") == c.User!.UserId ? UserSender : AgentSender;

    static IEnumerable<JsonObject> MessagesOf(Call c, int ticketId) =>
        c.Store.Coll(Messages).Items.Where(m => m.I("ticketId") == ticketId).OrderBy(m => J.Utc(m.S("createTime")));

    static int Unread(Call c, JsonObject t, int side)
    {
        var read = J.Utc(t.S(side == AgentSender ? "agentReadTime" : "userReadTime")) ?? DateTime.MinValue;
        return MessagesOf(c, t.I("id")).Count(m => m.I("senderKind") != side && J.Utc(m.S("createTime")) > read);
    }

    static string DisplayName(Call c, int userId)
    {
        var user = c.Store.Coll("users").Get(userId);
        var entity = Entities.Find(c.Store, user.I("entityId"));
        return entity is null ? user.S("email") ?? "" : Entities.Header(entity).S("fileAs") ?? "";
    }

    static JsonObject Ticket(Call c, JsonObject t, bool agentSide)
    {
        var last = MessagesOf(c, t.I("id")).LastOrDefault();
        int agent = t.I("assignedAgentUserId");
        return new JsonObject
        {
            ["id"] = t.I("id"), ["subject"] = t.S("subject") ?? "", ["status"] = t.I("status"), ["isDirect"] = t.B("isDirect"),
            ["assignedAgentUserDirectoryId"] = agent > 0 ? agent : null, ["assignedAgentDisplayName"] = agent > 0 ? DisplayName(c, agent) : null,
            ["numUnread"] = Unread(c, t, agentSide ? AgentSender : UserSender),
            ["lastActivityTime"] = last?.S("createTime") ?? t.S("createTime"), ["lastMessagePreview"] = last?.S("body"),
            ["createTime"] = t.S("createTime"), ["openedByDisplayName"] = DisplayName(c, t.I("openedByUserId")),
        };
    }

    static Reply OpenTicket(Call c)
    {
        var b = c.BodyObj;
        bool direct = b.B("isDirect");
        if (string.IsNullOrWhiteSpace(b.S("body"))) return Reply.Error(400, "Describe your question or issue.");
        if (!direct && string.IsNullOrWhiteSpace(b.S("subject"))) return Reply.Error(400, "A ticket needs a subject.");
        var group = c.S.Seed.O("support").A("groups").Objs().FirstOrDefault(g => g.I("id") == b.I("targetAgentGroupId"));
        if (!direct && b.I("targetAgentGroupId") > 0 && group is null) return Reply.Error(400, "No such topic area.");
        var t = new JsonObject
        {
            ["subject"] = direct ? "Quick message" : b.S("subject")!.Trim(), ["status"] = Open, ["isDirect"] = direct,
            ["targetAgentGroupId"] = group?.I("id"), ["openedByUserId"] = c.User!.UserId, ["createTime"] = J.IsoUtc(DateTime.UtcNow),
            ["userReadTime"] = J.IsoUtc(DateTime.UtcNow),
        };
        c.Store.Upsert(Tickets, t);
        AddMessage(c, t, UserSender, b.S("body")!.Trim());
        return Reply.Ok(Ticket(c, c.Store.Coll(Tickets).Get(t.I("id"))!, agentSide: false));
    }

    static JsonObject AddMessage(Call c, JsonObject t, int side, string body)
    {
        var m = new JsonObject
        {
            ["ticketId"] = t.I("id"), ["senderKind"] = side, ["senderDisplayName"] = DisplayName(c, c.User!.UserId),
            ["body"] = body, ["createTime"] = J.IsoUtc(DateTime.UtcNow), ["attachments"] = new JsonArray(),
        };
        c.Store.Upsert(Messages, m);
        var doc = c.Store.Coll(Tickets).Get(t.I("id"))!.Clone()!;
        int before = doc.I("status");
        if (doc.I("status") is not Closed) doc.Set("status", side == UserSender ? AwaitingAgent : AwaitingUser);
        doc.Set(side == UserSender ? "userReadTime" : "agentReadTime", J.IsoUtc(DateTime.UtcNow));
        c.Store.Upsert(Tickets, doc);
        if (doc.I("status") != before) Changed(c, doc);
        return m;
    }

    static Reply Post(Call c, JsonObject t, string? body)
    {
        if (string.IsNullOrWhiteSpace(body)) return Reply.Error(400, "The message is empty.");
        if (t.I("status") == Closed) return Reply.Error(409, "The ticket is closed.");
        return Reply.Ok(AddMessage(c, t, Side(c, t), body.Trim()).DeepClone());
    }

    static Reply Change(Call c, Func<JsonObject, Reply?> change)
    {
        if (!IsAgent(c)) return Reply.Error(403, "Only support agents can do this.");
        var t = c.Store.Coll(Tickets).Get(c.ArgI("ticketId"));
        if (t is null) return Reply.Error(404, $"No ticket {c.ArgI("ticketId")}.");
        var doc = t.Clone()!;
        if (change(doc) is { } refused) return refused;
        c.Store.Upsert(Tickets, doc);
        return Reply.Ok(Changed(c, doc));
    }

    /// <summary>Tells both sides on the hub of the ticket's new status and agent; answers the agent's view of it.</summary>
    static JsonObject Changed(Call c, JsonObject doc)
    {
        var dto = Ticket(c, doc, agentSide: true);
        c.Push("support-ticket-changed", new JsonObject
        {
            ["ticketId"] = doc.I("id"), ["newStatus"] = doc.I("status"),
            ["assignedAgentUserDirectoryId"] = dto.P("assignedAgentUserDirectoryId")?.DeepClone(),
            ["assignedAgentDisplayName"] = dto.S("assignedAgentDisplayName"), ["changedTime"] = J.IsoUtc(DateTime.UtcNow),
        });
        return dto;
    }
}
