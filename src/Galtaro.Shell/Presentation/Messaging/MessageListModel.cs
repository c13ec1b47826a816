using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Services.Messaging;

namespace Galtaro.Shell.Presentation.Messaging;

/// <summary>
/// The open conversation of the messaging screen: its thread, its messages and the reply box.
/// The members are the ones its generated view model (MessageListViewModel) binds.
/// </summary>
public partial record MessageListModel
{
    private readonly ILogger<MessageListModel> _logger;
    private readonly IMessagingService _messagingService;

    public MessageListModel(ILogger<MessageListModel> logger, IMessagingService messagingService)
    {
        _logger = logger;
        _messagingService = messagingService;
    }

    public IFeed<MessageThreadDto> Conversation => _messagingService.SelectedMessageThreadDto;

    public IFeed<ImmutableList<MessageDto>> Messages => _messagingService.SelectedConversationMessages;

    public IFeed<bool> HasMessages => Messages.Select(list => list is { Count: > 0 });

    public IState<string> MessageToSend => State<string>.Value(this, () => string.Empty);

    public IState<bool> IsSendingMessage => _messagingService.IsSendingMessage;

    /// <summary>A reply can go out when there is text, a conversation is open and no send is running.</summary>
    public IFeed<bool> CanSend => Feed.Combine(MessageToSend, IsSendingMessage, _messagingService.SelectedConversationId)
        .Select(t => !string.IsNullOrWhiteSpace(t.Item1) && !t.Item2 && t.Item3 > 0);

    public async ValueTask SendMessage()
    {
        var text = await MessageToSend;
        if (string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        if (await _messagingService.SendMessage(text.Trim()))
        {
            await MessageToSend.SetAsync(string.Empty);
        }
        else
        {
            _logger.LogWarning("The message could not be sent.");
        }
    }

    /// <summary>The back reference its generated view model sets.</summary>
    internal object? __reactiveBindableViewModel;
}
