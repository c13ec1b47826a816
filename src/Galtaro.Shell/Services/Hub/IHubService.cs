/*
 * Declares the client side of the SignalR hub: one event per kind of server push, each typed by
 * its payload, plus calls to connect, stop, and join or leave a support ticket's updates.
 * Connection changes arrive as SignalR's HubConnectionState. GaltaroHubConnectionState is
 * nullable, so readers must handle the case where it holds no state.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Location;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Services.Hub;

/// <summary>The SignalR connection to the server's hub and the events it relays.</summary>
public interface IHubService
{
    event EventHandler<HubConnectionState> OnConnectionStateChanged;
    event EventHandler<EventChangedPayload> EventChanged;
    event EventHandler<DocumentsChangedPayload> DocumentsChanged;
    event EventHandler<SignatureRequestsChangedPayload> SignatureRequestsChanged;
    event EventHandler<LocationChangedPayload> LocationChanged;
    event EventHandler<LocationAutoStopPayload> LocationAutoStopRequested;
    event EventHandler<SupportTicketActivityDto> SupportTicketActivity;
    event EventHandler<AdvancedSearchReadyDto> AdvancedSearchReady;
    event EventHandler<Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto> BulkSendProgress;
    event EventHandler<CorkboardChangedDto> CorkboardChanged;
    /// <summary>Progress of a running import batch (the import screen also polls for it).</summary>
    event EventHandler<Galtaro.Data.Dto.Import.ImportProgressDto> ImportProgress;
    /// <summary>
    /// HubToastMessage is the general toast payload, and HubToastCategory lists the kinds of
    /// message it can report.
    /// </summary>
    event EventHandler<HubToastMessage> HubMessageReceived;
    event EventHandler<OpportunityChangedPayload> OpportunityChanged;
    event EventHandler<ActionQueueChangedPayload> ActionQueueChanged;

    HubConnectionState? GaltaroHubConnectionState { get; }

    Task EnsureConnectedAsync();

    /// <summary>
    /// Join and leave take the same ticket id, so a caller leaving a ticket passes the id it joined
    /// with.
    /// </summary>
    Task JoinSupportTicketAsync(int ticketId);

    Task LeaveSupportTicketAsync(int ticketId);

    Task StopAsync();
}
