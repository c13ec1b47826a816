using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;

// The shared conversation panel's ViewModel for a chat WINDOW; this model drives
// one instance per window. The per-ticket conversation state comes from SupportService.
//
// Implements ISupportConversationHost, so every member below serves the shared panel.
public sealed class SupportChatWindowModel : ISupportConversationHost, INotifyPropertyChanged, IDisposable
{
	private readonly ISupportService _support;
	private readonly SupportConversation _conversation;
	private readonly DispatcherQueue _dispatcher;
	private ImmutableList<SupportTicketMessageDto> _messages;
	private int? _lastSentMessageId;
	private string _replyText = string.Empty;

	public SupportChatWindowModel(ISupportService support, SupportConversation conversation, DispatcherQueue dispatcher)
	{
		_support = support;
		_conversation = conversation;
		_dispatcher = dispatcher;
		_messages = conversation.Messages;
		_conversation.Changed += OnConversationChanged;
	}

	public event PropertyChangedEventHandler? PropertyChanged;

	public int TicketId => _conversation.TicketId;

	public ImmutableList<SupportTicketMessageDto> SelectedTicketMessages
	{
		get => _messages;
		private set { _messages = value; Raise(); }
	}

	/// <summary>Draft reply text — bound TwoWay by the reply box.</summary>
	public string ReplyText
	{
		get => _replyText;
		set
		{
			// The comparison runs before null is replaced, so setting null over an empty draft
			// still raises a change.
			if (_replyText != value)
			{
				_replyText = value ?? string.Empty;
				Raise();
			}
		}
	}

	public async ValueTask SendReply(int ticketId, string body)
	{
		// A non-positive ticket id or a blank body sends nothing and leaves the draft as typed.
		if (ticketId <= 0 || string.IsNullOrWhiteSpace(body))
		{
			return;
		}

		var sent = await _support.SendMessageAsync(ticketId, body);
		// A failed send keeps the draft text and the previous attach target.
		if (sent is null)
		{
			return;
		}

		ReplyText = string.Empty;
		// Attachments go onto the last message this window sent, so the id is only kept after a
		// send succeeds.
		_lastSentMessageId = sent.Id;
	}

	public ValueTask ResetAttachTarget()
	{
		_lastSentMessageId = null;
		return ValueTask.CompletedTask;
	}

	public ValueTask<int?> GetLastSentMessageIdAsync() => ValueTask.FromResult(_lastSentMessageId);

	public async ValueTask<bool> AttachToLastSent(string fileName, string contentType, byte[] content)
	{
		// With no message sent yet, this returns false and never calls the service.
		return _lastSentMessageId is { } messageId
			&& await _support.AttachToMessageAsync(messageId, fileName, contentType, content) is not null;
	}

	/// <summary>Topic areas an agent can promote the ticket into.</summary>
	public async Task<ImmutableList<SupportTargetCandidateDto>> GetTopicAreasAsync()
	{
		var candidates = await _support.GetTargetCandidatesAsync(null);
		return candidates.Where(c => c.Kind == SupportTargetKindEnum.Group).ToImmutableList();
	}

	/// <summary>
	/// Promote the ticket: an agent picks a subject and (optionally) a topic area.
	/// </summary>
	public async ValueTask PromoteTicket(int ticketId, string subject, int? topicAreaGroupId)
	{
		if (ticketId <= 0 || string.IsNullOrWhiteSpace(subject))
		{
			return;
		}

		// The subject is trimmed before sending; a blank subject is rejected before any call.
		await _support.PromoteTicketAsync(ticketId, new PromoteSupportTicketDto
		{
			Subject = subject.Trim(),
			TargetAgentGroupId = topicAreaGroupId,
		});
		// Each agent action reloads the conversation so the Changed event carries the new state
		// back to this window.
		await _support.ReloadConversationAsync(ticketId);
	}

	public async ValueTask Claim(int ticketId)
	{
		await _support.ClaimTicketAsync(ticketId);
		await _support.ReloadConversationAsync(ticketId);
	}

	public async ValueTask Resolve(int ticketId)
	{
		await _support.ResolveTicketAsync(ticketId);
		await _support.ReloadConversationAsync(ticketId);
	}

	public async ValueTask Close(int ticketId)
	{
		await _support.CloseTicketAsync(ticketId);
		await _support.ReloadConversationAsync(ticketId);
	}

	public void Dispose()
	{
		// Unsubscribing lets the conversation stop holding this model alive after the window
		// closes.
		_conversation.Changed -= OnConversationChanged;
	}

	// The SupportConversation state can change on any thread; bind from the UI thread.
	private void OnConversationChanged(object? sender, EventArgs e)
	{
		var messages = _conversation.Messages;
		// On the UI thread the snapshot taken here is assigned at once.
		if (_dispatcher.HasThreadAccess)
		{
			SelectedTicketMessages = messages;
		}
		else
		{
			// The queued callback reads Messages again when it runs, so it binds the newest state
			// rather than the one current when the event fired.
			_ = _dispatcher.TryEnqueue(() => SelectedTicketMessages = _conversation.Messages);
		}
	}

	private void Raise([CallerMemberName] string? name = null) =>
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
