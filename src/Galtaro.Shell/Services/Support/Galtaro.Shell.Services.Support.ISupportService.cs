namespace Galtaro.Shell.Services.Support
{
    /// <summary>
    /// Port for support tickets against the active tenant.
    /// </summary>
    public  partial interface ISupportService
    {
        /// <summary>
        /// Tickets the signed-in user opened.
        /// </summary>
        public  global::Uno.Extensions.Reactive.IState<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>> MyTickets { get; }
    
        /// <summary>The agent queue.</summary>
        public  global::Uno.Extensions.Reactive.IState<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>> QueueTickets { get; }
    
        /// <summary>Ticket whose thread the view shows.</summary>
        public  global::Uno.Extensions.Reactive.IState<global::System.Nullable<int>> SelectedTicketId { get; }
    
        /// <summary>Thread of <see cref="SelectedTicketId"/>, loaded on selection.</summary>
        public  global::Uno.Extensions.Reactive.IState<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>> SelectedTicketMessages { get; }
    
        /// <summary>
        /// True while a support call is in flight.
        /// </summary>
        public  global::Uno.Extensions.Reactive.IState<bool> IsBusy { get; }
    
        /// <summary>
        /// True when the user may work the agent queue; claim, resolve and promote are agent
        /// actions.
        /// </summary>
        public  bool IsAgent { get; }
    
        /// <summary>Re-queries the signed-in user's own tickets into <see cref="MyTickets"/>.</summary>
        public  global::System.Threading.Tasks.Task RefreshMyTicketsAsync();
    
        /// <summary>Re-queries the agent queue into <see cref="QueueTickets"/>; open work by default.</summary>
        public  global::System.Threading.Tasks.Task RefreshQueueAsync(bool includeInactive = false);
    
        /// <summary>Sets <see cref="SelectedTicketId"/> and loads the ticket's thread into it.</summary>
        public  global::System.Threading.Tasks.Task SelectTicketAsync(global::System.Nullable<int> ticketId);
    
        /// <summary>Re-queries the selected ticket's thread into <see cref="SelectedTicketMessages"/>.</summary>
        public  global::System.Threading.Tasks.Task ReloadSelectedMessagesAsync();
    
        /// <summary>
        /// Re-queries <paramref name="ticketId"/>'s thread into its <see cref="SupportConversation"/>, whether
        /// or not it is the selected ticket, and returns that conversation.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::Galtaro.Shell.Services.Support.SupportConversation> ReloadConversationAsync(int ticketId);
    
        /// <summary>
        /// Appends a message to the selected ticket.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto> SendMessageAsync(string body);
    
        /// <summary>
        /// Appends a message to <paramref name="ticketId"/>.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto> SendMessageAsync(int ticketId, string body);
    
        /// <summary>Opens a ticket.</summary>
        public  global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Support.SupportTicketDto> OpenTicketAsync(global::Galtaro.Data.Dto.Support.CreateSupportTicketDto dto);
    
        /// <summary>
        /// Possible targets for a new ticket; a null capability id is allowed.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>> GetTargetCandidatesAsync(global::System.Nullable<int> capabilityId);
    
        public  global::System.Threading.Tasks.Task<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>> GetAgentGroupsAsync();
    
        public  global::System.Threading.Tasks.Task ClaimTicketAsync(int ticketId);
    
        public  global::System.Threading.Tasks.Task ResolveTicketAsync(int ticketId);
    
        public  global::System.Threading.Tasks.Task CloseTicketAsync(int ticketId);
    
        /// <summary>
        /// Returns the updated ticket.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Support.SupportTicketDto> PromoteTicketAsync(int ticketId, global::Galtaro.Data.Dto.Support.PromoteSupportTicketDto dto);
    
        /// <summary>Caller-side read stamp on the selected ticket.</summary>
        public  global::System.Threading.Tasks.Task MarkSelectedReadAsync();
    
        /// <summary>
        /// Adds a file to an already sent message, so send first, then attach with the returned
        /// message id.
        /// </summary>
        public  global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto> AttachToMessageAsync(int messageId, string fileName, string contentType, byte[] content);
    
        /// <summary>
        /// Handles a message pushed in live, keeping loaded state current without a re-query.
        /// </summary>
        public  global::System.Threading.Tasks.Task HandleReceiveSupportMessage(global::Galtaro.Data.Dto.Support.SupportTicketMessageDto message);
    
        /// <summary>
        /// Handles a live status change for a ticket.
        /// </summary>
        public  global::System.Threading.Tasks.Task HandleTicketChanged(global::Galtaro.Data.Dto.Support.SupportTicketStatusChangedDto change);
    
        /// <summary>
        /// Handles a live attachment for a loaded message.
        /// </summary>
        public  global::System.Threading.Tasks.Task HandleReceiveSupportAttachment(global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto attachment);
    
        /// <summary>Recent broadcasts addressed to the signed-in user.</summary>
        public  global::Uno.Extensions.Reactive.IState<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto>> Broadcasts { get; }
    
        /// <summary>
        /// Re-queries Broadcasts.
        /// </summary>
        public  global::System.Threading.Tasks.Task RefreshBroadcastsAsync();
    
        /// <summary>
        /// Marks one broadcast read for the signed-in user.
        /// </summary>
        public  global::System.Threading.Tasks.Task MarkBroadcastReadAsync(int broadcastId);
    
        /// <summary>
        /// Handles a broadcast pushed in live.
        /// </summary>
        public  global::System.Threading.Tasks.Task HandleReceiveBroadcast(global::Galtaro.Data.Dto.Support.BroadcastDto broadcast);
    
        /// <summary>
        /// Handles live activity on a ticket.
        /// </summary>
        public  global::System.Threading.Tasks.Task HandleTicketActivity(global::Galtaro.Data.Dto.Support.SupportTicketActivityDto activity);
    }
}
