/*
 * Drives AiAgentSession end to end against a LoopbackServer whose handler returns a whole canned
 * event stream in one response body. Each test builds a GaltaroClient pointed at that server,
 * initializes it, and wraps it in a session with a null logger. After awaiting SendAsync, each
 * test checks the session's lines, checklist steps, status text, busy flag and completion event.
 * Because the assertions run right after that await, the tests expect the whole stream to be
 * consumed before SendAsync's task completes.
 */
using System.Collections.Concurrent;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Ai;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Ai;

/// <summary>The assistant's session against a loopback server that streams AG-UI frames as the stand-in server does.</summary>
public class AiAgentSessionTests
{
    /// <summary>
    /// Wraps one JSON event as a server-sent-events record: the data: prefix plus the blank line
    /// that ends the record, so frames joined with + stay separate events.
    /// </summary>
    private static string Frame(string json) => "data: " + json + "\n\n";

    private static async Task<GaltaroClient> ConnectAsync(LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        // InitializeAsync has to finish before the client goes to the session; the handlers here
        // never look at the token or user values.
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
        return client;
    }

    [Fact]
    public async Task A_question_is_sent_with_the_conversation_and_the_streamed_reply_becomes_the_assistants_line()
    {
        var bodies = new ConcurrentQueue<string>();
        using var server = new LoopbackServer((r, body) =>
        {
            // Any other method or path gets 404, so a request to the wrong endpoint would fail the
            // run instead of receiving the stream.
            if (r.HttpMethod != "POST" || r.Url!.AbsolutePath != "/ai/agent/run") return (404, "");
            // Each request body is queued, so the test can check both that exactly one request was
            // made and that it carried the question text.
            bodies.Enqueue(body);
            return (200,
                Frame("""{"type":"RUN_STARTED","threadId":"t1","runId":"r1"}""") +
                Frame("""{"type":"TEXT_MESSAGE_START","messageId":"m1","role":"assistant"}""") +
                Frame("""{"type":"TEXT_MESSAGE_CONTENT","messageId":"m1","delta":"Open Scheduler, "}""") +
                Frame("""{"type":"TEXT_MESSAGE_CONTENT","messageId":"m1","delta":"then pick a day."}""") +
                Frame("""{"type":"TEXT_MESSAGE_END","messageId":"m1"}""") +
                Frame("""{"type":"RUN_FINISHED","threadId":"t1","runId":"r1"}"""));
        });
        var session = new AiAgentSession(await ConnectAsync(server), NullLogger.Instance);
        var completed = 0;
        // Counts RunCompleted raises; one RUN_FINISHED frame is expected to raise it exactly once.
        session.RunCompleted += () => completed++;

        await session.SendAsync("How do I book a visit?");

        Assert.False(session.IsBusy);
        Assert.Equal(1, completed);
        var sent = Assert.Single(bodies);
        Assert.Contains("How do I book a visit?", sent);
        // Status lines are filtered out, so the count covers only conversation lines: the
        // session's opening greeting, the question and the reply make three.
        var lines = session.Lines.Where(l => !l.IsStatus).ToList();
        // The greeting, the question, the reply.
        Assert.Equal(3, lines.Count);
        Assert.Equal([false, true, false], lines.Select(l => l.FromUser));
        // The two TEXT_MESSAGE_CONTENT deltas are joined in arrival order, "Open Scheduler, " plus
        // "then pick a day.", into a single assistant line.
        Assert.Equal("Open Scheduler, then pick a day.", lines[2].Text);
    }

    [Fact]
    public async Task A_checklist_step_added_at_the_end_of_the_list_is_appended_and_the_run_completes()
    {
        using var server = new LoopbackServer((r, _) =>
        {
            if (r.HttpMethod != "POST" || r.Url!.AbsolutePath != "/ai/agent/run") return (404, "");
            // The snapshot sets one step, and the delta is a JSON Patch add at index 1, which
            // equals the list's length, so it appends instead of inserting.
            return (200,
                Frame("""{"type":"RUN_STARTED","threadId":"t1","runId":"r1"}""") +
                Frame("""{"type":"STATE_SNAPSHOT","snapshot":{"title":"Add a customer","steps":[{"text":"Open Entity","status":"done"}]}}""") +
                Frame("""{"type":"STATE_DELTA","delta":[{"op":"add","path":"/steps/1","value":{"text":"Click New","status":"current"}}]}""") +
                Frame("""{"type":"RUN_FINISHED","threadId":"t1","runId":"r1"}"""));
        });
        var session = new AiAgentSession(await ConnectAsync(server), NullLogger.Instance);
        string? status = null;
        // Only the most recent status is kept, so the assertion sees the text set after the run
        // finished.
        session.StatusChanged += s => status = s;

        await session.SendAsync("Help me add a new customer");

        Assert.Equal("Done.", status);
        Assert.Equal(["Open Entity", "Click New"], session.Steps.Select(s => s.Text));
        Assert.Equal(["done", "current"], session.Steps.Select(s => s.Status));
    }

    [Fact]
    public async Task A_server_that_refuses_the_run_leaves_a_message_and_the_session_free_to_try_again()
    {
        // Every request the session makes gets 500 with an empty body.
        using var server = new LoopbackServer((_, _) => (500, ""));
        var session = new AiAgentSession(await ConnectAsync(server), NullLogger.Instance);
        string? status = null;
        session.StatusChanged += s => status = s;

        await session.SendAsync("Hello there");

        Assert.False(session.IsBusy);
        Assert.Equal("The assistant could not be reached. Please try again.", status);
        // The user's question still appears exactly once even though no reply came back.
        Assert.Single(session.Lines, l => l.FromUser);
    }
}
