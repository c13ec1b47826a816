/*
 * Keeps the user's messaging state as reactive states and feeds that the views bind to. One
 * counter state, ConversationsRefresh, drives the reloads: the channel list, the selected
 * conversation and its messages each reload when it is bumped. Requery, send, incoming and status
 * pushes, and mark-all-read each bump it, and they raise MessagesLoaded or
 * ConversationsUiSyncRequested so the views can scroll or reload their pages. Paged conversation
 * fetches record each channel's total in a per-channel cache, which requery and session reset
 * clear.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Messaging;

/// <summary>
/// The user's messaging channels and conversations (the server's messaging area): the channel
/// list with unread counts, paged conversation lists per channel, the selected conversation and
/// its messages, sending, and the hub's incoming-message and status pushes.
/// </summary>
public sealed class MessagingService : IMessagingService, ISessionScoped
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<MessagingService> _logger;
    /// <summary>
    /// Maps a channel id to the total conversation count from that channel's last page fetch; a
    /// channel that has not been fetched or has been requeried reads as 0 in GetCachedTotalCount.
    /// </summary>
    private readonly ConcurrentDictionary<int, int> _totalCounts = new();

    public MessagingService(IGaltaroClient client, ILogger<MessagingService> logger)
    {
        _client = client;
        _logger = logger;
    }

    public event EventHandler<MessagesLoadedEventArgs>? MessagesLoaded;

    public event EventHandler? ConversationsUiSyncRequested;

    /// <summary>
    /// The value itself is never read; its only job is to change, because each `n + 1` makes every
    /// feed built on it load again.
    /// </summary>
    public IState<uint> ConversationsRefresh => State.Value(this, () => 0u);

    public IFeed<ImmutableList<ChannelDto>> Channels => ConversationsRefresh.SelectAsync(async (_, ct) =>
        await _client.GaltaroTenant.Messaging.GetChannelsAsync() ?? ImmutableList<ChannelDto>.Empty);

    public IState<int> SelectedChannel => State.Value(this, () => 0);

    public IState<int> SelectedConversationId => State.Value(this, () => 0);

    /// <summary>The selected conversation, re-read on every refresh.</summary>
    public IFeed<MessageThreadDto> SelectedMessageThreadDto => Feed.Combine(SelectedConversationId, ConversationsRefresh)
        .SelectAsync(async (values, ct) =>
        {
            var (id, _) = values;
            // An id of 0 or below returns null without calling the server.
            return id > 0 ? await _client.GaltaroTenant.Messaging.GetConversationAsync(id) : null!;
        });

    /// <summary>The selected conversation's messages, oldest first, re-read on every refresh.</summary>
    public IFeed<ImmutableList<MessageDto>> SelectedConversationMessages => Feed.Combine(SelectedConversationId, ConversationsRefresh)
        .SelectAsync(async (values, ct) =>
        {
            var (id, _) = values;
            var messages = id > 0 ? await _client.GaltaroTenant.Messaging.GetConversationMessagesAsync(id) : null;
            // A null reply becomes an empty list, and the messages are sorted ascending by
            // DateCreated so the oldest message comes first.
            return (messages ?? ImmutableList<MessageDto>.Empty).OrderBy(m => m.DateCreated).ToImmutableList();
        });

    public int ApiPageSize => 50;

    public MessageFilterDto MessageFilter { get; set; } = new();

    public IState<bool> IsSendingMessage => State.Value(this, () => false);

    public async ValueTask ConversationsRequeryAsync(int? channelId = null)
    {
        // When a channel is given, only that channel's cached total is dropped; with no argument,
        // every channel's total is dropped.
        if (channelId is { } id)
            _totalCounts.TryRemove(id, out _);
        else
            _totalCounts.Clear();
        await ConversationsRefresh.UpdateAsync(n => n + 1);
        ConversationsUiSyncRequested?.Invoke(this, EventArgs.Empty);
    }

    public async ValueTask<(ImmutableList<MessageThreadDto> Items, int TotalCount)> GetApiPageAsync(int channelId, uint apiPage, int apiPageSize, CancellationToken ct = default)
    {
        var page = await _client.GaltaroTenant.Messaging.GetConversationsAsync(channelId, MessageFilter, (int)apiPage, apiPageSize);
        var items = page?.Items ?? ImmutableList<MessageThreadDto>.Empty;
        // When the page or its total is missing, the count of returned items is used as the total,
        // so a null page gives 0 items and a total of 0.
        var total = page?.TotalCount ?? items.Count;
        _totalCounts[channelId] = total;
        return (items, total);
    }

    public int GetCachedTotalCount(int channelId)
        => _totalCounts.TryGetValue(channelId, out var total) ? total : 0;

    public async ValueTask<bool> SendMessage(string message)
    {
        var id = await SelectedConversationId;
        var thread = id > 0 ? await SelectedMessageThreadDto : null;
        // A blank message or no selected conversation returns false before IsSendingMessage is
        // touched.
        if (string.IsNullOrWhiteSpace(message) || thread is null)
            return false;

        await IsSendingMessage.SetAsync(true);
        try
        {
            var channels = await Channels;
            // The send kind comes from the thread's channel, and it falls back to Sms when the
            // channel list does not contain that channel.
            var kind = channels?.FirstOrDefault(c => c.Id == thread.MessageChannelId)?.Kind ?? ChannelKindEnum.Sms;
            var sent = await _client.GaltaroTenant.Messaging.SendMessageAsync(
                new SendMessageDto { Kind = kind, ToNumber = thread.ContactNumber, Body = message, FromSmsNumber = thread.MessageChannelId });
            if (sent is null)
                return false;

            // The refresh re-reads the thread and its messages so they include the sent message,
            // and the Sent reason then lets the view scroll to it.
            await ConversationsRefresh.UpdateAsync(n => n + 1);
            MessagesLoaded?.Invoke(this, new MessagesLoadedEventArgs(MessageScrollReason.Sent));
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Sending to conversation {ThreadId} failed", id);
            return false;
        }
        finally
        {
            // This runs on every exit, including the early false return and a caught exception, so
            // the busy flag never stays set.
            await IsSendingMessage.SetAsync(false);
        }
    }

    public async Task HandleReceiveMessage(MessageDto messageDto)
    {
        await ConversationsRefresh.UpdateAsync(n => n + 1);
        // The refresh always happens, but the scroll notice is raised only for a message in the
        // open conversation.
        if (messageDto.MessageThreadId == await SelectedConversationId)
            MessagesLoaded?.Invoke(this, new MessagesLoadedEventArgs(MessageScrollReason.Received));
        ConversationsUiSyncRequested?.Invoke(this, EventArgs.Empty);
    }

    public async Task HandleCallbackMessage(MessageDto messageDto)
    {
        // A status push for any other conversation is ignored completely, with no refresh.
        if (messageDto.MessageThreadId != await SelectedConversationId)
            return;
        await ConversationsRefresh.UpdateAsync(n => n + 1);
        MessagesLoaded?.Invoke(this, new MessagesLoadedEventArgs(MessageScrollReason.StatusChanged));
    }

    public void ClearCache() => _totalCounts.Clear();

    /// <summary>Marks every message as read (the server's "mark all read").</summary>
    public async ValueTask MarkAllAsRead()
    {
        await _client.GaltaroTenant.Messaging.MarkAllAsReadAsync();
        await ConversationsRequeryAsync();
    }

    public async ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        ClearCache();
        // Setting the selection back to 0 makes the selected-conversation feeds return null and an
        // empty list.
        await SelectedConversationId.SetAsync(0, ct);
        await SelectedChannel.SetAsync(0, ct);
    }
}
