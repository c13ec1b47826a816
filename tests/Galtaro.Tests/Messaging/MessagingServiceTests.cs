/*
 * MessagingService is built straight over a fresh GaltaroClient, without ServiceLocator. Each test
 * gives the LoopbackServer a handler switching on method and absolute path, with a leading slash.
 * The service's state is driven by setting SelectedConversationId first, which the send and hub
 * checks depend on. Results are observed through the MessagesLoaded and
 * ConversationsUiSyncRequested events, the reactive state the service exposes, and what reached
 * the server.
 */
using System.Collections.Concurrent;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Services.Messaging;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using Uno.Extensions.Reactive;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Messaging;

/// <summary>The messaging screen's service against a loopback server: sending into the open conversation and its rules.</summary>
public class MessagingServiceTests
{
    /// <summary>
    /// Conversation 601, whose contact number and channel id 1 the send test expects to see in the
    /// outgoing request.
    /// </summary>
    private const string Thread = """{"id":601,"entityId":3,"name":"Rivera, Jordan","contactNumber":"555-0187","messageChannel":"Office line","messageChannelId":1}""";

    private static async Task<MessagingService> ConnectAsync(LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
        return new MessagingService(client, NullLogger<MessagingService>.Instance);
    }

    [Fact]
    public async Task A_sent_message_goes_to_the_open_conversations_number_and_shows_in_its_thread()
    {
        var sent = new ConcurrentQueue<string>();
        using var server = new LoopbackServer((r, body) => (r.HttpMethod, r.Url!.AbsolutePath) switch
        {
            ("GET", "/messaging/conversation/601") => (200, Thread),
            ("GET", "/messaging/channels/foruser") => (200, """[{"id":1,"name":"Office line","code":"+12175550100","description":"","kind":0}]"""),
            ("POST", "/messaging/sendmessage") => Send(body),
            ("GET", "/messaging/conversation/601/messages") => (200,
                "[" + string.Join(",", sent.Select((b, i) => $$"""{"id":{{i + 1}},"messageThreadId":601,"body":"Hello","direction":"outbound-api"}""")) + "]"),
            _ => (404, ""),
        });
        (int, string) Send(string body)
        {
            sent.Enqueue(body);
            return (200, """{"id":1,"messageThreadId":601,"body":"Hello","direction":"outbound-api","status":"queued"}""");
        }
        var service = await ConnectAsync(server);
        var reasons = new List<MessageScrollReason>();
        service.MessagesLoaded += (_, e) => reasons.Add(e.Reason);

        await service.SelectedConversationId.SetAsync(601);
        Assert.True(await service.SendMessage("Hello"));

        var request = Assert.Single(sent);
        // The recipient comes from the open conversation's contact number, and the sender is the
        // channel id.
        Assert.Contains("\"toNumber\":\"555-0187\"", request);
        Assert.Contains("\"fromSmsNumber\":1", request);
        Assert.Equal("Hello", Assert.Single((await service.SelectedConversationMessages)!).Body);
        // A successful send raises exactly one reload, with the reason Sent.
        Assert.Equal(new[] { MessageScrollReason.Sent }, reasons);
    }

    [Fact]
    public async Task Nothing_is_sent_without_text_or_an_open_conversation_and_a_refused_send_reports_false()
    {
        int posts = 0;
        using var server = new LoopbackServer((r, _) => (r.HttpMethod, r.Url!.AbsolutePath) switch
        {
            ("GET", "/messaging/conversation/601") => (200, Thread),
            ("GET", "/messaging/channels/foruser") => (200, "[]"),
            ("POST", "/messaging/sendmessage") => Refuse(),
            _ => (404, ""),
        });
        (int, string) Refuse()
        {
            // Interlocked keeps the count correct if the handler runs on a thread other than the
            // test's.
            Interlocked.Increment(ref posts);
            return (400, "\"The message has no number to go to.\"");
        }
        var service = await ConnectAsync(server);

        // No conversation is open yet, so this send is refused without a request.
        Assert.False(await service.SendMessage("Hello"));
        await service.SelectedConversationId.SetAsync(601);
        Assert.False(await service.SendMessage("   "));
        // Zero posts shows that both refusals above happened before any request was made.
        Assert.Equal(0, posts);

        // The server's 400 is reported as false, and the sending flag is cleared afterwards.
        Assert.False(await service.SendMessage("Hello"));
        Assert.Equal(1, posts);
        Assert.False(await service.IsSendingMessage);
    }

    [Fact]
    public async Task Hub_messages_reload_the_open_conversation_only_when_they_belong_to_it()
    {
        using var server = new LoopbackServer((_, _) => (404, ""));
        var service = await ConnectAsync(server);
        var reasons = new List<MessageScrollReason>();
        int listSyncs = 0;
        service.MessagesLoaded += (_, e) => reasons.Add(e.Reason);
        service.ConversationsUiSyncRequested += (_, _) => listSyncs++;
        await service.SelectedConversationId.SetAsync(601);

        // Both messages belong to thread 602, not the open 601, so no reload may follow. Together
        // they cause exactly one conversation-list sync.
        await service.HandleCallbackMessage(new MessageDto { MessageThreadId = 602, Status = "delivered" });
        await service.HandleReceiveMessage(new MessageDto { MessageThreadId = 602, Direction = "inbound" });
        Assert.Empty(reasons);
        Assert.Equal(1, listSyncs);

        await service.HandleCallbackMessage(new MessageDto { MessageThreadId = 601, Status = "delivered" });
        await service.HandleReceiveMessage(new MessageDto { MessageThreadId = 601, Direction = "inbound" });
        // Messages for the open thread reload it, with reasons in the order the messages were
        // handled.
        Assert.Equal(new[] { MessageScrollReason.StatusChanged, MessageScrollReason.Received }, reasons);
    }

    [Fact]
    public async Task A_conversation_page_is_asked_by_its_number_and_its_total_is_kept_until_that_channel_is_requeried()
    {
        var pages = new ConcurrentQueue<string?>();
        using var server = new LoopbackServer((r, _) =>
        {
            // Only channel 1's page path is answered; the page number is read from the query
            // string.
            if (r.Url!.AbsolutePath != "/messaging/conversations/1") return (404, "");
            pages.Enqueue(r.QueryString["page"]);
            return (200, $$"""{"items":[{{Thread}}],"page":1,"pageSize":50,"totalCount":7}""");
        });
        var service = await ConnectAsync(server);

        var (items, total) = await service.GetApiPageAsync(1, 1, 50);

        Assert.Equal(new[] { "1" }, pages.ToArray());
        Assert.Equal(601, Assert.Single(items).Id);
        Assert.Equal(7, total);
        Assert.Equal(7, service.GetCachedTotalCount(1));
        // Requerying another channel leaves channel 1's cached total of 7. Requerying channel 1
        // resets it to 0.
        await service.ConversationsRequeryAsync(2);
        Assert.Equal(7, service.GetCachedTotalCount(1));
        await service.ConversationsRequeryAsync(1);
        Assert.Equal(0, service.GetCachedTotalCount(1));
    }
}
