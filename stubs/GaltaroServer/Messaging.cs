// Stands in for the product's server: SMS messaging. Channels (the seed's "messaging.channels"), their
// conversations (threads: one per channel and contact number) and the messages in them. A send stores an
// outbound message in its conversation (a new conversation for a number not seen on that channel, linked
// to the entity holding that contact), answers it as "queued", and a moment later reports it "delivered"
// on the hub (callback-message), as the carrier's status callback would; the send itself goes out on the
// hub as receive-message (XtremeHub.cs). Messages live in "messaging/sendmessage", which the entity
// timeline reads.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Messaging
{
    public const string Channels = "messaging/channels";
    public const string Threads = "messaging/threads";
    public const string Messages = "messaging/sendmessage";

    public static void Seed(Server s, DateTime nowUtc)
    {
        var seed = s.Seed.O("messaging");
        foreach (var ch in seed.A("channels").Objs()) s.Store.Upsert(Channels, ch.Clone()!);
        foreach (var t in seed.A("threads").Objs()) s.Store.Upsert(Threads, t.Clone()!);
        foreach (var m in seed.A("messages").Objs())
        {
            var doc = m.Clone()!;
            var thread = s.Store.Coll(Threads).Get(doc.I("messageThreadId"));
            var channel = s.Store.Coll(Channels).Get(thread.I("channelId"));
            bool outbound = doc.S("direction")?.StartsWith("outbound") == true;
            doc.Set("dateCreated", J.IsoUtc(nowUtc.AddMinutes(-doc.I("minutesAgo"))));
            doc.Set("createTime", doc.S("dateCreated"));
            doc.Remove("minutesAgo");
            doc.Set("entityId", thread.P("entityId")?.DeepClone());
            doc.Set("fromNumber", outbound ? channel.S("code") : thread.S("contactNumber"));
            doc.Set("toNumber", outbound ? thread.S("contactNumber") : channel.S("code"));
            doc.Set("contactName", thread.S("name"));
            s.Store.Upsert(Messages, doc);
        }
    }

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET messaging/channels/foruser"] = c => Reply.Ok(J.Arr(ChannelsFor(c, c.User!.UserId).Select(ch => (JsonNode?)Channel(c, ch))));
        h["GET messaging/channels"] = c => Reply.Ok(J.Arr(c.Store.Coll(Channels).Items.Select(ch => (JsonNode?)Channel(c, ch))));
        h["POST messaging/channels/{channelId}/messagetypes"] = c =>
        {
            if (c.Store.Coll(Channels).Get(c.ArgI("channelId")) is not { } ch) return Reply.Error(404, $"No channel {c.ArgI("channelId")}.");
            // MessageTypeFlags, as a number or as names ("Transactional, Marketing"); a line carries at least one type.
            var sent = c.BodyObj.P("messageTypes");
            int types = J.Int(sent) ?? (J.Str(sent) ?? "").Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
                .Sum(n => n switch { "Transactional" => 1, "Marketing" => 2, "Both" => 3, _ => 0 });
            if ((types & 3) == 0) return Reply.Error(400, "A line must carry at least one type.");
            ch.Set("messageTypes", types & 3);
            return Reply.NoContent;
        };
        h["GET messaging/conversations/{channelId}"] = Conversations;
        h["GET messaging/conversation/{conversationId}"] = c => c.Store.Coll(Threads).Get(c.ArgI("conversationId")) is { } t
            ? Reply.Ok(Thread(c, t)) : Reply.Error(404, $"No conversation {c.ArgI("conversationId")}.");
        h["GET messaging/conversation/{conversationId}/messages"] = ConversationMessages;
        h["POST messaging/sendmessage"] = SendMessage;
        h["POST messaging/markallasread"] = c =>
        {
            foreach (var m in c.Store.Coll(Messages).Items.Where(m => !m.B("isRead")).ToList()) MarkRead(c, m);
            return Reply.NoContent;
        };
        h["POST entity/{entityId}/sendmessage"] = SendToEntity;
    }

    /// <summary>The channels a user monitors (a channel without a monitor list is everyone's).</summary>
    static IEnumerable<JsonObject> ChannelsFor(Call c, int userId) => c.Store.Coll(Channels).Items
        .Where(ch => !ch.Has("monitorUserIds") || J.Ints(ch.P("monitorUserIds")).Contains(userId));

    static IEnumerable<JsonObject> MessagesOf(Call c, int threadId) =>
        c.Store.Coll(Messages).Items.Where(m => m.I("messageThreadId") == threadId).OrderBy(m => J.Utc(m.S("dateCreated")));

    static bool Unread(JsonObject m) => !m.B("isRead") && m.S("direction") == "inbound";

    static JsonObject Channel(Call c, JsonObject ch)
    {
        var threadIds = c.Store.Coll(Threads).Items.Where(t => t.I("channelId") == ch.I("id")).Select(t => t.I("id")).ToHashSet();
        var messages = c.Store.Coll(Messages).Items.Where(m => threadIds.Contains(m.I("messageThreadId"))).ToList();
        return new JsonObject
        {
            ["id"] = ch.I("id"), ["name"] = ch.S("name") ?? "", ["code"] = ch.S("code") ?? "", ["description"] = ch.S("description") ?? "",
            ["kind"] = ch.I("kind"), ["numMessages"] = messages.Count, ["numUnread"] = messages.Count(Unread),
            ["messageTypes"] = ch.Has("messageTypes") ? ch.I("messageTypes") : 3, // MessageTypeFlags.Both unless set
        };
    }

    static JsonObject Thread(Call c, JsonObject t)
    {
        var messages = MessagesOf(c, t.I("id")).ToList();
        var last = messages.LastOrDefault();
        return new JsonObject
        {
            ["id"] = t.I("id"), ["entityId"] = t.P("entityId")?.DeepClone(), ["name"] = t.S("name") ?? "",
            ["contactNumber"] = t.S("contactNumber") ?? "",
            ["messageChannel"] = c.Store.Coll(Channels).Get(t.I("channelId")).S("name") ?? "", ["messageChannelId"] = t.I("channelId"),
            ["lastActivityDate"] = last?.S("dateCreated") ?? t.S("createTime"), ["numMessages"] = messages.Count,
            ["numUnread"] = messages.Count(Unread), ["lastMessage"] = last?.S("body") ?? "", ["lastStatus"] = last?.S("status") ?? "",
            ["lastErrorCode"] = last?.P("errorCode")?.DeepClone(), ["messageDtos"] = new JsonArray(),
        };
    }

    static JsonObject Message(JsonObject m)
    {
        var o = m.DeepClone().AsObject();
        foreach (var key in new[] { "entityId", "createTime" }) o.Remove(key);
        return o;
    }

    /// <summary>One page of a channel's conversations, newest activity first, narrowed by the filter.</summary>
    static Reply Conversations(Call c)
    {
        int userId = c.User!.UserId;
        var text = c.Q("searchText")?.Trim();
        var threads = c.Store.Coll(Threads).Items.Where(t => t.I("channelId") == c.ArgI("channelId"))
            .Where(t => c.QB("onlyMine") != true || MessagesOf(c, t.I("id")).Any(m => m.I("userId") == userId))
            .Where(t => c.QB("unread") != true || MessagesOf(c, t.I("id")).Any(Unread))
            .Where(t => string.IsNullOrEmpty(text) || J.ContainsText(t, text)
                        || MessagesOf(c, t.I("id")).Any(m => m.S("body")?.Contains(text, StringComparison.OrdinalIgnoreCase) == true))
            .Select(t => Thread(c, t))
            .OrderByDescending(t => J.Utc(t.S("lastActivityDate")))
            .ToList();
        int size = Math.Max(1, c.QI("pageSize") ?? 50), page = Math.Max(1, c.QI("page") ?? 1);
        return Reply.Ok(new JsonObject
        {
            ["items"] = J.Arr(threads.Skip((page - 1) * size).Take(size)), ["page"] = page, ["pageSize"] = size, ["totalCount"] = threads.Count,
        });
    }

    /// <summary>The conversation's messages, oldest first (only those after "since" when given); reading them marks them read.</summary>
    static Reply ConversationMessages(Call c)
    {
        int id = c.ArgI("conversationId");
        if (c.Store.Coll(Threads).Get(id) is null) return Reply.Error(404, $"No conversation {id}.");
        var since = J.Utc(c.Q("since"));
        var list = MessagesOf(c, id).Where(m => since is null || J.Utc(m.S("dateCreated")) > since).ToList();
        var reply = J.Arr(list.Select(m => (JsonNode?)Message(m)));
        foreach (var m in list.Where(Unread)) MarkRead(c, m);
        return Reply.Ok(reply);
    }

    static void MarkRead(Call c, JsonObject m)
    {
        var doc = m.Clone()!;
        doc.Set("isRead", true);
        c.Store.Upsert(Messages, doc);
    }

    static string Digits(string? number) => new((number ?? "").Where(char.IsDigit).ToArray());

    /// <summary>The entity holding this phone number among its contacts, if any.</summary>
    static JsonObject? EntityWithNumber(Call c, string number) => c.Store.Coll(Entities.Coll).Items
        .FirstOrDefault(d => d.A("contactDtos").Objs().Any(x => Digits(x.S("contact")) is { Length: > 0 } n && n == Digits(number)));

    static Reply SendMessage(Call c)
    {
        var b = c.BodyObj;
        if (string.IsNullOrWhiteSpace(b.S("body"))) return Reply.Error(400, "The message has no text.");
        if (Digits(b.S("toNumber")).Length == 0) return Reply.Error(400, "The message has no number to go to.");
        var channel = c.Store.Coll(Channels).Get(b.I("fromSmsNumber")) ?? ChannelsFor(c, c.User!.UserId).FirstOrDefault();
        if (channel is null) return Reply.Error(400, "No SMS channel to send from.");
        return Reply.Ok(Message(Send(c, channel, b.S("toNumber")!, b.S("body")!.Trim(), EntityWithNumber(c, b.S("toNumber")!))));
    }

    /// <summary>Stores an outbound message in the channel's conversation with the number; reports it delivered shortly after.</summary>
    static JsonObject Send(Call c, JsonObject channel, string toNumber, string body, JsonObject? entity)
    {
        var thread = c.Store.Coll(Threads).Items.FirstOrDefault(t => t.I("channelId") == channel.I("id") && Digits(t.S("contactNumber")) == Digits(toNumber));
        if (thread is null)
        {
            thread = new JsonObject
            {
                ["channelId"] = channel.I("id"), ["contactNumber"] = toNumber, ["createTime"] = J.IsoUtc(DateTime.UtcNow),
                ["entityId"] = entity is null ? null : Entities.Header(entity).I("id"),
                ["name"] = entity is null ? toNumber : Entities.Header(entity).S("fileAs"),
            };
            c.Store.Upsert(Threads, thread);
        }
        var sender = Entities.Find(c.Store, c.User!.EntityId);
        var message = new JsonObject
        {
            ["kind"] = channel.I("kind"), ["messageThreadId"] = thread.I("id"), ["body"] = body, ["direction"] = "outbound-api",
            ["fromNumber"] = channel.S("code"), ["toNumber"] = toNumber, ["status"] = "queued",
            ["dateCreated"] = J.IsoUtc(DateTime.UtcNow), ["createTime"] = J.IsoUtc(DateTime.UtcNow),
            ["contactName"] = thread.S("name"), ["userId"] = c.User.UserId,
            ["userName"] = sender is null ? c.User.Email : Entities.Header(sender).S("fileAs"), ["isRead"] = true,
            ["entityId"] = thread.P("entityId")?.DeepClone(),
        };
        c.Store.Upsert(Messages, message);
        int messageId = message.I("id");
        var server = c.S;
        c.After.Add(async () =>
        {
            await Task.Delay(1500);
            JsonObject? delivered;
            lock (server.Store.Gate)
            {
                delivered = server.Store.Coll(Messages).Get(messageId)?.Clone();
                if (delivered is null) return;
                delivered.Set("status", "delivered");
                server.Store.Upsert(Messages, delivered);
            }
            await server.SendHub("callback-message", Message(delivered));
        });
        return message;
    }

    /// <summary>
    /// The send-message flyout of an entity: the body (ad hoc, or the stored template's SMS body with {FirstName} and {FileAs} filled from the entity) to each picked contact
    /// of the entity. Phone contacts go out as SMS on the chosen channel; a contact that is not the entity's, not
    /// opted in to the message's category, or an e-mail contact while no e-mail channel is set up, is skipped with the reason.
    /// </summary>
    static Reply SendToEntity(Call c)
    {
        var b = c.BodyObj;
        var entity = Entities.Find(c.Store, c.ArgI("entityId"));
        if (entity is null) return Reply.Error(404, $"No entity {c.ArgI("entityId")}.");
        var body = b.S("adHocBody")?.Trim();
        if (string.IsNullOrEmpty(body) && b.I("templateId") > 0)
            body = c.Store.Coll("messagetemplate").Get(b.I("templateId")).S("smsBody")?.Trim()
                .Replace("{FirstName}", entity.A("personDtos").Objs().FirstOrDefault()?.S("firstName")).Replace("{FileAs}", Entities.Header(entity).S("fileAs"));
        if (string.IsNullOrEmpty(body)) return Reply.Error(400, "The message has no text.");
        var channel = c.Store.Coll(Channels).Get(b.I("fromSmsNumber")) ?? ChannelsFor(c, c.User!.UserId).FirstOrDefault();
        bool email = c.Store.Coll("messaging/email-channels").Count > 0;
        // The opt-in a contact needs for the message's category (the flyout's rule): bit 4 for marketing, else bit 2.
        var category = J.Str(b.P("adHocCategory")) ?? c.Store.Coll("messagetemplate").Get(b.I("templateId")).S("category");
        int required = category is "1" or "Marketing" ? 4 : 2;
        var recipients = new JsonArray();
        foreach (int contactId in J.Ints(b.P("contactIds")))
        {
            var contact = entity.A("contactDtos").Objs().FirstOrDefault(x => x.I("id") == contactId);
            bool phone = contact?.I("contactMediumId") == 2;
            string? skipped = contact is null ? "Not a contact of this record."
                : (contact.I("optInStatusId") & required) != required ? "Not opted in to this kind of message."
                : phone && channel is null ? "No SMS channel to send from."
                : !phone && !email ? "No e-mail channel is set up."
                : null;
            if (skipped is null && phone) Send(c, channel!, contact!.S("contact")!, body, entity);
            else if (skipped is null) c.Store.Upsert(Messages, new JsonObject
            {
                ["kind"] = 1, ["body"] = body, ["direction"] = "outbound-api", ["toNumber"] = contact!.S("contact"), ["status"] = "sent",
                ["dateCreated"] = J.IsoUtc(DateTime.UtcNow), ["createTime"] = J.IsoUtc(DateTime.UtcNow), ["userId"] = c.User!.UserId,
                ["isRead"] = true, ["entityId"] = c.ArgI("entityId"),
            });
            recipients.Add(new JsonObject
            {
                ["contactId"] = contactId, ["contact"] = contact?.S("contact") ?? "", ["channel"] = phone ? 1 : 2,
                ["sent"] = skipped is null, ["skippedReason"] = skipped,
            });
        }
        int sent = recipients.OfType<JsonObject>().Count(r => r.B("sent"));
        return Reply.Ok(new JsonObject { ["sentCount"] = sent, ["skippedCount"] = recipients.Count - sent, ["recipients"] = recipients });
    }
}
