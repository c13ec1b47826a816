/*
 * Keeps the client-side copy of support tickets, the open ticket's message thread, per-ticket
 * conversations and broadcasts in step with the tenant support API. Refresh and action methods
 * call the API and write the results into reactive states. Most Handle methods apply server-pushed
 * events to those same states without a round trip, while HandleTicketActivity reloads instead.
 * List changes read the current immutable list, build a new one and write it back, after editing
 * ticket or message DTOs in place. SelectedTicketId decides which thread receives messages and
 * attachments, and ResetSessionAsync returns everything to its starting values.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Support;

public class SupportService : ISupportService, ISessionScoped
{
    private readonly ILogger<SupportService> _logger;
    private readonly IGaltaroClient _client;

    private readonly IState<ImmutableList<SupportTicketDto>> _myTickets;
    private readonly IState<ImmutableList<SupportTicketDto>> _queueTickets;
    /// <summary>
    /// Null means no ticket is open; SelectTicketAsync and ResetSessionAsync are the only writers.
    /// </summary>
    private readonly IState<int?> _selectedTicketId;
    private readonly IState<ImmutableList<SupportTicketMessageDto>> _selectedTicketMessages;
    /// <summary>
    /// One flag is shared by every method that marks itself busy. Each sets it true on entry and
    /// false in its finally block, and overlapping calls are not counted.
    /// </summary>
    private readonly IState<bool> _isBusy;
    private readonly IState<ImmutableList<BroadcastDto>> _broadcasts;

    /// <summary>Per-ticket threads of the chat windows, by ticket id.</summary>
    private readonly ConcurrentDictionary<int, SupportConversation> _conversations = new();

    private readonly IPermissionService _permissions;

    /// <summary>Whether the queue refresh includes inactive tickets.</summary>
    private bool _includeInactive;

    public SupportService(
        ILogger<SupportService> logger,
        IGaltaroClient client,
        IPermissionService permissions)
    {
        _logger = logger;
        _client = client;

        // Each state is created with this service as its owner and starts empty, null or false.
        // ResetSessionAsync writes back the same starting values.
        _myTickets = State<ImmutableList<SupportTicketDto>>.Value(this, () => ImmutableList<SupportTicketDto>.Empty);
        _queueTickets = State<ImmutableList<SupportTicketDto>>.Value(this, () => ImmutableList<SupportTicketDto>.Empty);
        _selectedTicketId = State<int?>.Value(this, () => null);
        _selectedTicketMessages = State<ImmutableList<SupportTicketMessageDto>>.Value(this, () => ImmutableList<SupportTicketMessageDto>.Empty);
        _isBusy = State<bool>.Value(this, () => false);
        _broadcasts = State<ImmutableList<BroadcastDto>>.Value(this, () => ImmutableList<BroadcastDto>.Empty);
        _permissions = permissions;
    }

    public IState<ImmutableList<SupportTicketDto>> MyTickets => _myTickets;

    public IState<ImmutableList<SupportTicketDto>> QueueTickets => _queueTickets;

    public IState<int?> SelectedTicketId => _selectedTicketId;

    public IState<ImmutableList<SupportTicketMessageDto>> SelectedTicketMessages => _selectedTicketMessages;

    public IState<bool> IsBusy => _isBusy;

    public IState<ImmutableList<BroadcastDto>> Broadcasts => _broadcasts;

    /// <summary>
    /// Evaluated through the permission service on every access rather than stored.
    /// </summary>
    public bool IsAgent => _permissions.IsSupportAgent;

    // ------------------------------------------------------------------
    // Lifecycle
    // ------------------------------------------------------------------

    public async ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // The plain fields are cleared before the first await, so the old session's conversations
        // and queue filter are gone even if a later state update is cancelled through ct.
        _includeInactive = false;
        _conversations.Clear();
        await _myTickets.UpdateAsync(_ => ImmutableList<SupportTicketDto>.Empty, ct);
        await _queueTickets.UpdateAsync(_ => ImmutableList<SupportTicketDto>.Empty, ct);
        await _selectedTicketId.UpdateAsync(_ => (int?)null, ct);
        await _selectedTicketMessages.UpdateAsync(_ => ImmutableList<SupportTicketMessageDto>.Empty, ct);
        await _broadcasts.UpdateAsync(_ => ImmutableList<BroadcastDto>.Empty, ct);
        await _isBusy.UpdateAsync(_ => false, ct);
    }

    // ------------------------------------------------------------------
    // Refresh
    // ------------------------------------------------------------------

    public async Task RefreshMyTicketsAsync()
    {
        // A load failure is only logged. MyTickets keeps its previous list, and the busy flag is
        // still cleared in finally.
        await _isBusy.SetAsync(true);
        try
        {
            var tickets = await _client.GaltaroTenant.Support.GetMyTicketsAsync();
            await _myTickets.UpdateAsync(_ => tickets);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load my support tickets.");
        }
        finally
        {
            await _isBusy.SetAsync(false);
        }
    }

    public async Task RefreshQueueAsync(bool includeInactive = false)
    {
        // Non-agents get no server call, and the remembered filter is left unchanged.
        if (!IsAgent) return;

        // Stored so HandleTicketActivity can repeat the queue refresh with the same
        // inactive-ticket filter.
        _includeInactive = includeInactive;

        await _isBusy.SetAsync(true);
        try
        {
            var tickets = await _client.GaltaroTenant.Support.GetAgentQueueAsync(includeInactive);
            await _queueTickets.UpdateAsync(_ => tickets);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load support queue.");
        }
        finally
        {
            await _isBusy.SetAsync(false);
        }
    }

    public async Task ReloadSelectedMessagesAsync()
    {
        // Awaiting the state reads its current value. This reload never touches IsBusy.
        var current = await _selectedTicketId;
        if (current is null) return;

        try
        {
            var messages = await _client.GaltaroTenant.Support.GetTicketMessagesAsync(current.Value);
            // The selection is read again after the fetch. If ticket 9 was picked while ticket 5's
            // messages were loading, the result for 5 is dropped rather than shown under 9.
            if (await _selectedTicketId == current)
            {
                await _selectedTicketMessages.UpdateAsync(_ => messages);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to reload messages for ticket {Id}", current);
        }
    }

    /// <summary>
    /// Like <see cref="ReloadSelectedMessagesAsync"/>, a failed load is logged and leaves the
    /// conversation's messages as they were.
    /// </summary>
    public async Task<SupportConversation> ReloadConversationAsync(int ticketId)
    {
        // GetOrAdd creates and caches an entry on first use, so even a failed first load returns a
        // stored conversation. The cache lives until ResetSessionAsync clears it.
        var conversation = _conversations.GetOrAdd(ticketId, id => new SupportConversation(id));
        try
        {
            var messages = await _client.GaltaroTenant.Support.GetTicketMessagesAsync(ticketId);
            conversation.SetMessages(messages);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to reload the conversation for ticket {Id}", ticketId);
        }

        return conversation;
    }

    public async Task SelectTicketAsync(int? ticketId)
    {
        // The selection is published before any loading. A null selection clears the thread at
        // once, and a non-null one is already current when the stale-result check below runs.
        await _selectedTicketId.SetAsync(ticketId);
        if (ticketId is null)
        {
            await _selectedTicketMessages.UpdateAsync(_ => ImmutableList<SupportTicketMessageDto>.Empty);
            return;
        }

        await _isBusy.SetAsync(true);
        try
        {
            var msgs = await _client.GaltaroTenant.Support.GetTicketMessagesAsync(ticketId.Value);
            var stillSelected = await _selectedTicketId;
            if (stillSelected == ticketId)
            {
                await _selectedTicketMessages.UpdateAsync(_ => msgs);
            }

            // Tell the server we've seen this thread and reset our own NumUnread.
            try
            {
                await _client.GaltaroTenant.Support.MarkTicketReadAsync(ticketId.Value);
                // The unread count is cleared locally only after the server accepts the read mark.
                // A failure here is logged at debug level and is not treated as a failed load.
                await PatchTicketEverywhereAsync(ticketId.Value, t => t.NumUnread = 0);
            }
            catch (Exception readEx)
            {
                _logger.LogDebug(readEx, "MarkRead failed for ticket {Id}", ticketId);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load messages for ticket {Id}", ticketId);
        }
        finally
        {
            await _isBusy.SetAsync(false);
        }
    }

    /// <summary>Send a message on the currently-selected ticket (if any).</summary>
    public async Task<SupportTicketMessageDto?> SendMessageAsync(string body)
    {
        var current = await _selectedTicketId;
        if (current is null) return null;

        return await SendMessageAsync(current.Value, body);
    }

    /// <summary>Send a message on a specific ticket.</summary>
    public async Task<SupportTicketMessageDto?> SendMessageAsync(int ticketId, string body)
    {
        // A non-positive id or a blank body returns null without any server call or busy change.
        if (ticketId <= 0 || string.IsNullOrWhiteSpace(body)) return null;

        await _isBusy.SetAsync(true);
        try
        {
            var dto = new SendSupportMessageDto { Body = body };
            var msg = await _client.GaltaroTenant.Support.SendMessageAsync(ticketId, dto);
            // The returned message goes into SelectedTicketMessages unless one with its id is
            // already there, which covers a pushed copy arriving first.
            await AppendMessageLocallyAsync(msg);
            return msg;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "SendMessage failed for ticket {Id}", ticketId);
            return null;
        }
        finally
        {
            await _isBusy.SetAsync(false);
        }
    }

    /// <summary>
    /// Open a new support ticket and return the created DTO. API errors propagate to the caller.
    /// </summary>
    public async Task<SupportTicketDto?> OpenTicketAsync(CreateSupportTicketDto dto)
    {
        await _isBusy.SetAsync(true);
        try
        {
            var created = await _client.GaltaroTenant.Support.CreateTicketAsync(dto);
            // The new ticket is inserted at index 0, so MyTickets shows it first.
            var current = await _myTickets;
            await _myTickets.UpdateAsync(_ => current.Insert(0, created));

            // Auto-select the new ticket so the user can immediately add follow-ups on the
            // same thread, and load any messages the server logged at submit time.
            await SelectTicketAsync(created.Id);

            // SelectTicketAsync catches and logs its own load failures, so a failed message load
            // still returns the created ticket. Only CreateTicketAsync errors reach the caller.
            return created;
        }
        finally
        {
            await _isBusy.SetAsync(false);
        }
    }

    public Task<ImmutableList<SupportTargetCandidateDto>> GetTargetCandidatesAsync(int? capabilityId)
    {
        // This is a pass-through with no busy flag, state update or error handling, so exceptions
        // reach the caller.
        return _client.GaltaroTenant.Support.GetTargetCandidatesAsync(capabilityId);
    }

    public Task<ImmutableList<SupportAgentGroupDto>> GetAgentGroupsAsync()
    {
        return _client.GaltaroTenant.Support.GetAgentGroupsAsync();
    }

    // ------------------------------------------------------------------
    // Agent actions
    // ------------------------------------------------------------------

    public async Task ClaimTicketAsync(int ticketId)
    {
        // Claim, resolve and close let API errors propagate. On success, the returned ticket
        // replaces the local row through ReplaceTicketAsync.
        var updated = await _client.GaltaroTenant.Support.ClaimTicketAsync(ticketId);
        await ReplaceTicketAsync(updated);
    }

    public async Task ResolveTicketAsync(int ticketId)
    {
        var updated = await _client.GaltaroTenant.Support.ResolveTicketAsync(ticketId);
        await ReplaceTicketAsync(updated);
    }

    public async Task CloseTicketAsync(int ticketId)
    {
        var updated = await _client.GaltaroTenant.Support.CloseTicketAsync(ticketId);
        await ReplaceTicketAsync(updated);
    }

    public async Task<SupportTicketDto?> PromoteTicketAsync(int ticketId, PromoteSupportTicketDto dto)
    {
        try
        {
            // Unlike the other agent actions, a failure here is logged and reported as null
            // instead of thrown.
            var updated = await _client.GaltaroTenant.Support.PromoteTicketAsync(ticketId, dto);
            await ReplaceTicketAsync(updated);
            return updated;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Promote (convert to ticket) failed for ticket {Id}", ticketId);
            return null;
        }
    }

    /// <summary>
    /// Need an extra explicit "mark selected thread read" (e.g. when the UI already has the
    /// messages hydrated and wants to clear the pending-unread state without a round trip to
    /// load them).
    /// </summary>
    public async Task MarkSelectedReadAsync()
    {
        // Only the server is told. Local NumUnread values are left as they are, unlike the read
        // mark in SelectTicketAsync.
        var id = await _selectedTicketId;
        if (!id.HasValue) return;
        try
        {
            await _client.GaltaroTenant.Support.MarkTicketReadAsync(id.Value);
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "MarkRead failed.");
        }
    }

    public async Task<SupportTicketMessageAttachmentDto?> AttachToMessageAsync(
        int messageId, string fileName, string? contentType, byte[] content)
    {
        // Null or empty content returns null before the busy flag is set or anything is uploaded.
        if (content is null || content.Length == 0) return null;

        await _isBusy.SetAsync(true);
        try
        {
            try
            {
                var created = await _client.GaltaroTenant.Support.UploadAttachmentAsync(
                    messageId, fileName, contentType, content);

                // Only the selected thread is updated. If the message is not in it, the attachment
                // is still returned but nothing local changes.
                var msgs = await _selectedTicketMessages;
                var idx = msgs.FindIndex(m => m.Id == messageId);
                if (idx >= 0)
                {
                    var msg = msgs[idx];
                    // The message object is edited in place, then SetItem builds a new list so the
                    // state publishes a change.
                    msg.Attachments = msg.Attachments.Append(created).ToList();
                    await _selectedTicketMessages.UpdateAsync(_ => msgs.SetItem(idx, msg));
                }

                return created;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Attachment upload failed for message {MessageId}", messageId);
                return null;
            }
        }
        finally
        {
            await _isBusy.SetAsync(false);
        }
    }

    /// <summary>
    /// Called when the server pushes ReceiveSupportMessage.
    ///
    /// Appends the message to the open thread (if it matches SelectedTicketId) and
    /// patches the originating ticket row with the new preview / unread count /
    /// last activity.
    /// </summary>
    public async Task HandleReceiveSupportMessage(SupportTicketMessageDto message)
    {
        // Read once, so the append decision and the unread bump below use the same selection even
        // if it changes during the awaits.
        var selectedId = await _selectedTicketId;

        if (selectedId == message.TicketId)
        {
            await AppendMessageLocallyAsync(message);
        }

        // With ticket 4 open and a message for ticket 6 arriving, ticket 6 gets the new preview
        // and time, gains one unread, and moves to index 0 of each list that holds it.
        await PatchTicketEverywhereAsync(message.TicketId, t =>
        {
            t.LastActivityTime = message.CreateTime;
            t.LastMessagePreview = message.Body;
            // Only bump NumUnread when the thread isn't currently open.
            if (selectedId != message.TicketId)
            {
                t.NumUnread += 1;
            }
        }, moveToTop: true);
    }

    public async Task HandleReceiveSupportAttachment(SupportTicketMessageAttachmentDto attachment)
    {
        var selectedId = await _selectedTicketId;
        if (selectedId != attachment.TicketId) return; // off-thread attachments are only surfaced when the ticket is open

        var msgs = await _selectedTicketMessages;
        var idx = msgs.FindIndex(m => m.Id == attachment.MessageId);
        // A message not yet loaded into the thread gets no attachment, and nothing is kept for
        // later.
        if (idx < 0) return;

        var msg = msgs[idx];
        if (msg.Attachments.Any(a => a.Id == attachment.Id)) return; // already applied via upload echo

        msg.Attachments = msg.Attachments.Append(attachment).ToList();
        await _selectedTicketMessages.UpdateAsync(_ => msgs.SetItem(idx, msg));
    }

    public async Task HandleTicketChanged(SupportTicketStatusChangedDto change)
    {
        await PatchTicketEverywhereAsync(change.TicketId, t =>
        {
            t.Status = change.NewStatus;
            // Null assignment fields in the change keep the current assignee instead of clearing
            // it. Because moveToTop is false, the row keeps its place.
            t.AssignedAgentUserDirectoryId = change.AssignedAgentUserDirectoryId ?? t.AssignedAgentUserDirectoryId;
            t.AssignedAgentDisplayName = change.AssignedAgentDisplayName ?? t.AssignedAgentDisplayName;
            t.LastActivityTime = change.ChangedTime;
        }, moveToTop: false);
    }

    // ------------------------------------------------------------------
    // Broadcasts
    // ------------------------------------------------------------------

    public async Task RefreshBroadcastsAsync()
    {
        try
        {
            // Replaces the whole list. On failure, the previous broadcasts stay and the error is
            // logged.
            var list = await _client.GaltaroTenant.Support.GetMyBroadcastsAsync();
            await _broadcasts.UpdateAsync(_ => list);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load support broadcasts.");
        }
    }

    public async Task MarkBroadcastReadAsync(int broadcastId)
    {
        try
        {
            await _client.GaltaroTenant.Support.MarkBroadcastReadAsync(broadcastId);
            var current = await _broadcasts;
            var idx = current.FindIndex(b => b.Id == broadcastId);
            if (idx >= 0)
            {
                var patched = current[idx];
                // IsRead is set only after the server call succeeds. A broadcast missing from the
                // local list is marked on the server only.
                patched.IsRead = true;
                await _broadcasts.UpdateAsync(_ => current.SetItem(idx, patched));
            }
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "MarkBroadcastReadAsync failed for {Id}.", broadcastId);
        }
    }

    public async Task HandleReceiveBroadcast(BroadcastDto broadcast)
    {
        var current = await _broadcasts;
        // A pushed broadcast whose id is already present is ignored; otherwise it is inserted
        // first, so newest arrivals lead the list.
        if (current.Any(b => b.Id == broadcast.Id)) return;
        await _broadcasts.UpdateAsync(_ => current.Insert(0, broadcast));
    }

    public async Task HandleTicketActivity(SupportTicketActivityDto activity)
    {
        // Coarse refresh of the ticket collections.
        await RefreshMyTicketsAsync();
        // Every activity event causes full reloads rather than a patch. The queue reload reuses
        // the last chosen filter and is skipped for non-agents.
        if (IsAgent) await RefreshQueueAsync(_includeInactive);
    }

    private async Task AppendMessageLocallyAsync(SupportTicketMessageDto message)
    {
        var current = await _selectedTicketMessages;
        if (current.Any(m => m.Id == message.Id)) return; // already applied (e.g. duplicate after SignalR echo)

        // Appends at the end, so the thread stays in arrival order.
        await _selectedTicketMessages.UpdateAsync(_ => current.Add(message));
    }

    /// <summary>
    /// Replace a ticket row in whichever of MyTickets / QueueTickets it appears in.
    /// If the ticket isn't in either list yet, prepend it to QueueTickets.
    /// </summary>
    private async Task ReplaceTicketAsync(SupportTicketDto ticket)
    {
        var replaced = await ReplaceIfPresentAsync(_myTickets, ticket);
        var replacedInQueue = await ReplaceIfPresentAsync(_queueTickets, ticket);

        // For example, a claimed ticket 7 found in neither list ends up at index 0 of
        // QueueTickets. A ticket found in both lists is replaced in both.
        if (!replaced && !replacedInQueue)
        {
            var list = await _queueTickets;
            await _queueTickets.UpdateAsync(_ => list.Insert(0, ticket));
        }
    }

    private static async Task<bool> ReplaceIfPresentAsync(
        IState<ImmutableList<SupportTicketDto>> state,
        SupportTicketDto ticket)
    {
        var list = await state;
        // Matches by Id only. The first match is swapped for the new object, and false tells the
        // caller to fall back to insertion.
        var idx = list.FindIndex(t => t.Id == ticket.Id);
        if (idx < 0) return false;

        await state.UpdateAsync(_ => list.SetItem(idx, ticket));
        return true;
    }

    private async Task PatchTicketEverywhereAsync(
        int ticketId,
        Action<SupportTicketDto> patch,
        bool moveToTop = false)
    {
        await PatchOneAsync(_myTickets, ticketId, patch, moveToTop);
        await PatchOneAsync(_queueTickets, ticketId, patch, moveToTop);
    }

    private static async Task PatchOneAsync(
        IState<ImmutableList<SupportTicketDto>> state,
        int ticketId,
        Action<SupportTicketDto> patch,
        bool moveToTop)
    {
        var list = await state;
        var idx = list.FindIndex(t => t.Id == ticketId);
        if (idx < 0) return;

        var t = list[idx];
        patch(t);

        // With list [A, B, C] and B patched, moveToTop gives RemoveAt(1) = [A, C] and then
        // Insert(0, B) = [B, A, C]. Otherwise SetItem keeps the order [A, B, C]. A ticket missing
        // from the list is never patched.
        await state.UpdateAsync(_ => moveToTop
            ? list.RemoveAt(idx).Insert(0, t)
            : list.SetItem(idx, t));
    }
}
