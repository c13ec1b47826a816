/*
 * Drives SupportService over a loopback server that answers the support ticket routes, then reads
 * its feeds to check the ticket list, the selected ticket and its thread. Opening a ticket is
 * expected to select it, load its messages and mark it read. Replies and pushed messages are then
 * merged into those feeds. Each test builds its own server and service, so no state carries
 * between tests.
 */
using System.Collections.Concurrent;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Support;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using Uno.Extensions.Reactive;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Support;

/// <summary>The support screen's service against a loopback server: a ticket opened and written on.</summary>
public class SupportServiceTests
{
    private const string Ticket = """{"id":9,"subject":"Invoice total","status":2,"numUnread":0,"lastActivityTime":"2026-12-13T09:00:00+00:00","createTime":"2026-12-13T09:00:00+00:00"}""";

    /// <summary>
    /// Builds one message of ticket 9, writing its id into the minute of its creation time as well.
    /// </summary>
    private static string Message(int id, string body) =>
        $$"""{"id":{{id}},"ticketId":9,"senderKind":1,"body":"{{body}}","createTime":"2026-12-13T09:0{{id}}:00+00:00","attachments":[]}""";

    /// <summary>
    /// Signs a client in with fixed tokens and wraps it in a SupportService with a fresh
    /// PermissionService.
    /// </summary>
    private static async Task<SupportService> ConnectAsync(LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
        return new SupportService(NullLogger<SupportService>.Instance, client, new PermissionService());
    }

    [Fact]
    public async Task An_opened_ticket_is_listed_first_opened_and_read_and_a_reply_joins_its_thread()
    {
        var calls = new ConcurrentQueue<string>();
        using var server = new LoopbackServer((r, body) =>
        {
            calls.Enqueue($"{r.HttpMethod} {r.Url!.AbsolutePath}");
            return (r.HttpMethod, r.Url.AbsolutePath) switch
            {
                ("POST", "/support/tickets") => (200, Ticket),
                ("GET", "/support/tickets/9/messages") => (200, $"[{Message(1, "Doubled?")}]"),
                ("POST", "/support/tickets/9/read") => (200, "1"),
                ("POST", "/support/tickets/9/messages") => (200, Message(2, "It is the December one.")),
                _ => (404, ""),
            };
        });
        var support = await ConnectAsync(server);

        // SendMessageAsync takes no ticket id; it writes to the ticket that OpenTicketAsync has
        // just selected.
        var created = await support.OpenTicketAsync(new CreateSupportTicketDto { Subject = "Invoice total", Body = "Doubled?", TargetAgentGroupId = 2 });
        var reply = await support.SendMessageAsync("It is the December one.");

        Assert.Equal(9, Assert.Single((await support.MyTickets)!).Id);
        Assert.Equal(9, await support.SelectedTicketId);
        Assert.Equal(2, reply!.Id);
        // The thread should hold the loaded first message followed by the reply returned from the
        // POST.
        Assert.Equal(new[] { "Doubled?", "It is the December one." }, (await support.SelectedTicketMessages)!.Select(m => m.Body));
        Assert.Contains("POST /support/tickets/9/read", calls);
    }

    [Fact]
    public async Task Pushed_messages_fill_only_the_open_thread_once_and_count_unread_elsewhere()
    {
        using var server = new LoopbackServer((r, _) => (r.HttpMethod, r.Url!.AbsolutePath) switch
        {
            ("POST", "/support/tickets") => (200, Ticket),
            ("GET", "/support/tickets/9/messages") => (200, $"[{Message(1, "Doubled?")}]"),
            ("POST", "/support/tickets/9/read") => (200, "1"),
            _ => (404, ""),
        });
        var support = await ConnectAsync(server);
        await support.OpenTicketAsync(new CreateSupportTicketDto { Subject = "Invoice total", Body = "Doubled?" });

        // Message 1 is already in the thread from the load, so pushing it again must not duplicate
        // it. Message 3 is appended, and the open ticket's unread count stays 0.
        await support.HandleReceiveSupportMessage(new SupportTicketMessageDto { Id = 1, TicketId = 9, Body = "Doubled?" });
        await support.HandleReceiveSupportMessage(new SupportTicketMessageDto { Id = 3, TicketId = 9, Body = "Looking now." });
        Assert.Equal(new[] { 1, 3 }, (await support.SelectedTicketMessages)!.Select(m => m.Id));
        Assert.Equal(0, Assert.Single((await support.MyTickets)!).NumUnread);

        // With no ticket selected, a pushed message leaves the thread empty and instead raises the
        // ticket's unread count and updates its preview.
        await support.SelectTicketAsync(null);
        await support.HandleReceiveSupportMessage(new SupportTicketMessageDto { Id = 4, TicketId = 9, Body = "Fixed." });
        Assert.Empty((await support.SelectedTicketMessages)!);
        var row = Assert.Single((await support.MyTickets)!);
        Assert.Equal(1, row.NumUnread);
        Assert.Equal("Fixed.", row.LastMessagePreview);

        // A status push is expected to update the matching ticket row in place.
        await support.HandleTicketChanged(new SupportTicketStatusChangedDto { TicketId = 9, NewStatus = SupportTicketStatusEnum.Resolved });
        Assert.Equal(SupportTicketStatusEnum.Resolved, Assert.Single((await support.MyTickets)!).Status);
    }

    [Fact]
    public async Task A_thread_closed_while_its_messages_load_stays_empty()
    {
        // requested signals that the message fetch has reached the server, and answer holds the
        // reply back until the selection has been cleared.
        var requested = new TaskCompletionSource();
        using var answer = new ManualResetEventSlim();
        using var server = new LoopbackServer((r, _) =>
        {
            if ((r.HttpMethod, r.Url!.AbsolutePath) == ("GET", "/support/tickets/9/messages"))
            {
                requested.TrySetResult();
                answer.Wait(TimeSpan.FromSeconds(10));
                return (200, $"[{Message(1, "Doubled?")}]");
            }

            return (404, "");
        });
        var support = await ConnectAsync(server);

        var loading = support.SelectTicketAsync(9);
        await requested.Task;
        // Clears the selection while the fetch is still in flight. The late reply must not fill
        // the thread again or bring back the selected id.
        await support.SelectTicketAsync(null);
        answer.Set();
        await loading;

        Assert.Null(await support.SelectedTicketId);
        Assert.Empty((await support.SelectedTicketMessages)!);
    }
}
