// Stands in for the product's server: the AI agent. No language model is available, so ai/agent/run
// streams back, as AG-UI server-sent events (RUN_STARTED, TEXT_MESSAGE_START/CONTENT/END, RUN_FINISHED;
// "type" first, camelCase), a plain reply built from the request's last user message, and keeps the
// conversation as a session that ai/agent/sessions and …/replay give back.
using System.Text;
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Ai
{
    const string Sessions = "ai/agent/sessions";

    public static void Register(Dictionary<string, Func<Call, Task>> streams)
    {
        streams["POST ai/agent/run"] = Run;
        streams["POST ai/agent/sessions/{id}/replay"] = Replay;
    }

    static async Task Run(Call c)
    {
        var input = c.BodyObj;
        var threadId = input.S("threadId") is { Length: > 0 } t ? t : Guid.NewGuid().ToString();
        var runId = input.S("runId") is { Length: > 0 } r ? r : Guid.NewGuid().ToString();
        var lastUser = input.A("messages").Objs().LastOrDefault(m => m.S("role") == "user");
        var question = Text(lastUser?.P("content")).Trim();
        var words = question.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
        var reply = question.Length == 0
            ? "This stand-in server has no language model, and the request held no user message to answer."
            : $"This stand-in server has no language model, so it can only tell you what it received: \"{question}\" " +
              $"({words.Length} word{(words.Length == 1 ? "" : "s")}, {question.Length} characters).";
        var messageId = Guid.NewGuid().ToString();

        lock (c.Store.Gate)
        {
            var session = c.Store.Coll(Sessions).Get(threadId)?.Clone() ?? new JsonObject
            {
                ["id"] = threadId, ["userId"] = c.User!.UserId, ["createdUtc"] = J.IsoUtc(DateTime.UtcNow),
                ["title"] = question.Length > 60 ? question[..60] : question, ["messages"] = new JsonArray(),
            };
            if (lastUser is not null) session.List("messages").Add(new JsonObject { ["id"] = lastUser.S("id") ?? Guid.NewGuid().ToString(), ["role"] = "user", ["content"] = question });
            session.List("messages").Add(new JsonObject { ["id"] = messageId, ["role"] = "assistant", ["content"] = reply });
            session.Set("updatedUtc", J.IsoUtc(DateTime.UtcNow));
            session.Set("messageCount", session.A("messages").Count);
            c.Store.Upsert(Sessions, session);
        }

        await Begin(c);
        await Send(c, new JsonObject { ["type"] = "RUN_STARTED", ["threadId"] = threadId, ["runId"] = runId });
        await Message(c, messageId, "assistant", reply);
        await Send(c, new JsonObject { ["type"] = "RUN_FINISHED", ["threadId"] = threadId, ["runId"] = runId });
    }

    static async Task Replay(Call c)
    {
        JsonObject? session;
        lock (c.Store.Gate) session = c.Store.Coll(Sessions).Get(c.Arg("id"))?.Clone();
        if (session is null)
        {
            c.Http.Response.StatusCode = 404;
            return;
        }
        var runId = Guid.NewGuid().ToString();
        await Begin(c);
        await Send(c, new JsonObject { ["type"] = "RUN_STARTED", ["threadId"] = session.S("id"), ["runId"] = runId });
        foreach (var m in session.A("messages").Objs())
            await Message(c, m.S("id") ?? Guid.NewGuid().ToString(), m.S("role") ?? "assistant", m.S("content") ?? "");
        await Send(c, new JsonObject { ["type"] = "RUN_FINISHED", ["threadId"] = session.S("id"), ["runId"] = runId });
    }

    /// <summary>A message's text: a plain string, or the text parts of a content array.</summary>
    static string Text(JsonNode? content) => content switch
    {
        JsonArray parts => string.Join("\n", parts.OfType<JsonObject>().Select(p => p.S("text")).Where(s => s is not null)),
        _ => J.Str(content) ?? "",
    };

    static Task Begin(Call c)
    {
        c.Http.Response.StatusCode = 200;
        c.Http.Response.ContentType = "text/event-stream";
        c.Http.Response.Headers.CacheControl = "no-cache";
        return c.Http.Response.Body.FlushAsync();
    }

    static async Task Message(Call c, string id, string role, string text)
    {
        await Send(c, new JsonObject { ["type"] = "TEXT_MESSAGE_START", ["messageId"] = id, ["role"] = role });
        foreach (var chunk in Chunks(text))
            await Send(c, new JsonObject { ["type"] = "TEXT_MESSAGE_CONTENT", ["messageId"] = id, ["delta"] = chunk });
        await Send(c, new JsonObject { ["type"] = "TEXT_MESSAGE_END", ["messageId"] = id });
    }

    /// <summary>The text in pieces of a few words, each keeping its trailing space.</summary>
    static IEnumerable<string> Chunks(string text)
    {
        var words = text.Split(' ');
        for (int i = 0; i < words.Length; i += 4)
            yield return string.Join(' ', words.Skip(i).Take(4)) + (i + 4 < words.Length ? " " : "");
    }

    static async Task Send(Call c, JsonObject ev)
    {
        await c.Http.Response.WriteAsync("data: " + ev.ToJsonString() + "\n\n", Encoding.UTF8, c.Http.RequestAborted);
        await c.Http.Response.Body.FlushAsync(c.Http.RequestAborted);
    }
}
