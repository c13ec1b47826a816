/*
 * Declares the messaging contract: channel and message feeds, selection states a caller can write,
 * paged thread fetching, sending, and handlers for received and callback messages. In
 * Uno.Extensions.Reactive, IState members are writable and IFeed members are read-only. A view
 * therefore sets SelectedChannel, SelectedConversationId or ConversationsRefresh and binds to the
 * feeds. MessagesLoaded and ConversationsUiSyncRequested let other code react without polling.
 */
namespace Galtaro.Shell.Services.Messaging
{
    /// <summary>
    /// Names the cause of a message-list scroll; no member of IMessagingService takes or returns
    /// this enum.
    /// </summary>
    public  enum MessageScrollReason
    {
        Opened,
        Sent,
        Received,
        StatusChanged,
    }
    
    public  partial interface IMessagingService
    {
        public  event global::System.EventHandler<global::Galtaro.Shell.Services.Messaging.MessagesLoadedEventArgs> MessagesLoaded;
    
        public  event global::System.EventHandler ConversationsUiSyncRequested;
    
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.ChannelDto>> Channels { get; }
    
        public  global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>> SelectedConversationMessages { get; }
    
        public  global::Uno.Extensions.Reactive.IState<int> SelectedChannel { get; }
    
        public  global::Uno.Extensions.Reactive.IState<int> SelectedConversationId { get; }
    
        public  global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Messaging.MessageThreadDto> SelectedMessageThreadDto { get; }
    
        public  global::System.Threading.Tasks.ValueTask ConversationsRequeryAsync(global::System.Nullable<int> channelId = null);
    
        public  global::System.Threading.Tasks.ValueTask<bool> SendMessage(string message);
    
        int ApiPageSize { get; }
    
        /// <summary>
        /// Returns one page of threads together with the overall count, so one call is enough to
        /// size a paged list. apiPage is unsigned, so a negative page number cannot be passed.
        /// </summary>
        global::System.Threading.Tasks.ValueTask<(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto> Items, int TotalCount)> GetApiPageAsync(int channelId, uint apiPage, int apiPageSize, global::System.Threading.CancellationToken ct = default);
    
        int GetCachedTotalCount(int channelId);
    
        public  global::Uno.Extensions.Reactive.IState<uint> ConversationsRefresh { get; }
    
        public  global::Galtaro.Data.Dto.Messaging.MessageFilterDto MessageFilter { get; set; }
    
        public  global::Uno.Extensions.Reactive.IState<bool> IsSendingMessage { get; }
    
        public  global::System.Threading.Tasks.Task HandleReceiveMessage(global::Galtaro.Data.Dto.Messaging.MessageDto messageDto);
    
        public  global::System.Threading.Tasks.Task HandleCallbackMessage(global::Galtaro.Data.Dto.Messaging.MessageDto messageDto);
    
        public  void ClearCache();
    
        public  global::System.Threading.Tasks.ValueTask MarkAllAsRead();
    }
}
