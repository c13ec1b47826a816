/*
 * Keeps one SignalR connection to the server hub for this app instance and turns what arrives on
 * it into .NET events and shell service calls. EnsureConnectedAsync builds the connection on first
 * use, wiring every hub method in ConfigureHubEvents, then starts it with a short retry. StopAsync
 * and Dispose end it, and a semaphore keeps start and stop from overlapping. Inbound handlers may
 * first publish a one-line toast through HubMessageReceived, then pass the payload to a service or
 * re-raise it as a typed event; every handler except JobProgress does this on a thread-pool task.
 * Connection lifecycle changes are reported through OnConnectionStateChanged.
 */
using System.Text.Json;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.Location;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Jobs;
using Galtaro.Shell.Services.Messaging;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Services.Hub;

public class HubService : IHubService, IDisposable
{
    /// <summary>
    /// BuildConnection creates this on the first EnsureConnectedAsync call that has a token, and
    /// nothing replaces it afterwards, so the handlers attached in ConfigureHubEvents stay bound
    /// for the object's life. It is null until then, and the join/leave methods, StopAsync, the
    /// state property and Dispose each allow for that.
    /// </summary>
    private HubConnection _hubConnection;
    private readonly ILogger<HubService> _logger;
    private readonly IGaltaroClient _client;
    private readonly IConfiguration _configuration;
    private readonly IMessagingService _messagingService;
    private readonly ISupportService _supportService;
    private readonly IJobProgressService _jobProgressService;
    private readonly IAppInstanceContext _appInstance;
    private readonly ICacheService _cacheService;
    private readonly IPermissionService _permissions;
    /// <summary>
    /// Injected serializer options, handed to the hub JSON protocol so inbound payloads are
    /// deserialized with these settings instead of the protocol defaults.
    /// </summary>
    private readonly JsonSerializerOptions _json;
    /// <summary>
    /// Single-slot gate shared by EnsureConnectedAsync and StopAsync. It stops a build or start
    /// from interleaving with a stop or a second start. The retry delays are awaited while the gate
    /// is held.
    /// </summary>
    private readonly SemaphoreSlim _connectGate = new(1, 1);

    /// <summary>
    /// Raised with the client state after a successful start and after a stop. It is also raised
    /// from the Closed, Reconnecting and Reconnected callbacks, and Reconnecting is reported to
    /// listeners as Connecting.
    /// </summary>
    public event EventHandler<HubConnectionState> OnConnectionStateChanged;
    
    /// <summary>
    /// These typed events are all invoked from thread-pool tasks, so a subscriber that touches UI
    /// must marshal to its own thread. For all of them except SupportTicketActivity, a subscriber
    /// exception is caught and logged as a warning.
    /// </summary>
    public event EventHandler<EventChangedPayload> EventChanged;
    public event EventHandler<DocumentsChangedPayload> DocumentsChanged;
    public event EventHandler<SignatureRequestsChangedPayload> SignatureRequestsChanged;
    public event EventHandler<LocationChangedPayload> LocationChanged;
    public event EventHandler<LocationAutoStopPayload> LocationAutoStopRequested;
    public event EventHandler<SupportTicketActivityDto> SupportTicketActivity;
    public event EventHandler<AdvancedSearchReadyDto> AdvancedSearchReady;
    public event EventHandler<Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto> BulkSendProgress;
    public event EventHandler<CorkboardChangedDto> CorkboardChanged;
    public event EventHandler<Galtaro.Data.Dto.Import.ImportProgressDto> ImportProgress;
    public event EventHandler<OpportunityChangedPayload> OpportunityChanged;
    public event EventHandler<ActionQueueChangedPayload> ActionQueueChanged;

    /// <summary>
    /// RaiseHubDiagnostic raises this with a one-line summary. OpportunityChanged,
    /// ActionQueueChanged, ImportProgress, CorkboardChanged and bulk-send-progress raise no toast,
    /// and LocationChanged skips it for the local user.
    /// </summary>
    public event EventHandler<HubToastMessage> HubMessageReceived;

    /// <summary>
    /// Null until the connection has been built, so callers can tell "never built" apart from
    /// Disconnected.
    /// </summary>
    public HubConnectionState? GaltaroHubConnectionState => _hubConnection?.State;
    
    /// <summary>
    /// Only stores dependencies. No connection is built or started here; that waits for
    /// EnsureConnectedAsync.
    /// </summary>
    public HubService( 
        ILogger<HubService> logger,
        IGaltaroClient client,
        IConfiguration configuration,
        IMessagingService messagingService,
        ISupportService supportService,
        IJobProgressService jobProgressService,
        IAppInstanceContext appInstance,
        ICacheService cacheService,
        IPermissionService permissions,
        JsonSerializerOptions json)
    {
        _logger = logger;
        _client = client;
        _configuration = configuration;
        _messagingService = messagingService;
        _supportService = supportService;
        _jobProgressService = jobProgressService;
        _appInstance = appInstance;
        _cacheService = cacheService;
        _permissions = permissions;
        _json = json;
    }

    /// <summary>
    /// Publishes a human-readable toast for an inbound hub event. Never throws.
    /// </summary>
    private void RaiseHubDiagnostic(string method, HubToastCategory category, string summary)
    {
        if (summary == null) return; // handler had nothing user-meaningful to say
        try
        {
            // Subscriber exceptions are caught so a failing toast listener cannot abort the hub
            // handler that called this. In most handlers that call comes before the service
            // dispatch.
            HubMessageReceived?.Invoke(this, new HubToastMessage(method, category, summary, DateTimeOffset.Now));
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Hub diagnostic toast raise failed for {Method}", method);
        }
    }

    /// <summary>
    /// Flattens text to one line for a toast and clips it to max characters. Null or
    /// whitespace-only input yields null, so callers can chain a fallback with ??. For example, a
    /// 100-character body becomes its first 90 characters plus an ellipsis (91 characters in
    /// total). "Hi\r\nthere" becomes "Hi  there" with two spaces, because each line-break character
    /// is replaced on its own.
    /// </summary>
    private static string Describe(string text, int max = 90)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        var single = text.Replace('\r', ' ').Replace('\n', ' ').Trim();
        return single.Length <= max ? single : single[..max] + "…";
    }
    
    /// <summary>
    /// Can be called repeatedly. It returns at once when there is no token, builds the connection
    /// on first use, and does nothing if the connection is already connected or moving toward it.
    /// Otherwise it tries StartAsync up to three times, waiting 2 s after attempt 1 and 4 s after
    /// attempt 2. A failure on attempt 3 is rethrown to the caller.
    /// </summary>
    public async Task EnsureConnectedAsync()
    {
        // Checked before taking the gate. The token provider set in BuildConnection reads
        // AuthToken, so starting without one could not authenticate; this returns quietly and a
        // later call can connect.
        if (string.IsNullOrWhiteSpace(_client.AuthToken))
        {
            _logger.LogDebug("EnsureConnectedAsync: no auth token yet; skipping connect.");
            return;
        }

        await _connectGate.WaitAsync().ConfigureAwait(false);
        try
        {
            if (_hubConnection is null)
            {
                BuildConnection();
            }

            if (_hubConnection is null)
            {
                _logger.LogError("HubConnection is null after BuildConnection.");
                return;
            }

            // Connecting and Reconnecting count as already connected, because StartAsync on a
            // connection that is not Disconnected throws. An automatic reconnect in progress is
            // left to finish on its own.
            if (_hubConnection.State == HubConnectionState.Connected ||
                _hubConnection.State == HubConnectionState.Connecting ||
                _hubConnection.State == HubConnectionState.Reconnecting)
            {
                return;
            }

            const int MaxAttempts = 3;
            for (var attempt = 1; attempt <= MaxAttempts; attempt++)
            {
                try
                {
                    _logger.LogInformation("Starting hub (attempt {Attempt})…", attempt);
                    await _hubConnection.StartAsync().ConfigureAwait(false);
                    // Raised only after StartAsync completes, with the state the client reports at
                    // that moment.
                    OnConnectionStateChanged?.Invoke(this, _hubConnection.State);
                    _logger.LogInformation("Hub connected.");
                    return;
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Hub start failed on attempt {Attempt}.", attempt);
                    if (attempt == MaxAttempts) throw;
                    // Linear backoff of 2 s, then 4 s. The gate stays held meanwhile, so a
                    // concurrent StopAsync waits through about 6 s of delay plus the start
                    // attempts.
                    await Task.Delay(TimeSpan.FromSeconds(2 * attempt)).ConfigureAwait(false);
                }
            }
        }
        finally
        {
            _connectGate.Release();
        }
    }
    
    /// <summary>
    /// Asks the hub to add this connection to the ticket's live updates. It does nothing when not
    /// connected and only logs a failure, so the caller is never told whether the join took effect.
    /// </summary>
    public async Task JoinSupportTicketAsync(int ticketId)
    {
        try
        {
            if (_hubConnection is { State: HubConnectionState.Connected })
            {
                await _hubConnection.InvokeAsync("JoinSupportTicketAsync", ticketId).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "JoinSupportTicketAsync({Id}) failed; live updates may not flow.", ticketId);
        }
    }

    /// <summary>
    /// Counterpart of JoinSupportTicketAsync, with the same connected-only check. A failure here is
    /// logged at debug level only.
    /// </summary>
    public async Task LeaveSupportTicketAsync(int ticketId)
    {
        try
        {
            if (_hubConnection is { State: HubConnectionState.Connected })
            {
                await _hubConnection.InvokeAsync("LeaveSupportTicketAsync", ticketId).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "LeaveSupportTicketAsync({Id}) failed (non-fatal).", ticketId);
        }
    }

    /// <summary>
    /// Stops only a connection that is connected or on its way there; a never-built or
    /// already-disconnected connection is left as it is. It takes the same gate as
    /// EnsureConnectedAsync, so it waits for any start retries in progress. The connection object
    /// is kept, so a later EnsureConnectedAsync restarts it with the same handlers.
    /// </summary>
    public async Task StopAsync()
    {
        await _connectGate.WaitAsync().ConfigureAwait(false);
        try
        {
            if (_hubConnection is not null &&
                (_hubConnection.State == HubConnectionState.Connected ||
                 _hubConnection.State == HubConnectionState.Connecting ||
                 _hubConnection.State == HubConnectionState.Reconnecting))
            {
                _logger.LogInformation("Stopping hub…");
                await _hubConnection.StopAsync().ConfigureAwait(false);
                // Disconnected is raised as a fixed value here rather than read back from the
                // connection state.
                OnConnectionStateChanged?.Invoke(this, HubConnectionState.Disconnected);
            }
        }
        finally
        {
            _connectGate.Release();
        }
    }

    /// <summary>
    /// Builds the connection object without starting it. The URL is the SignalRLocation setting
    /// followed by /xtremehub, with this app instance's id as a hyphenated GUID in the instance
    /// query parameter. A missing setting leaves an empty root. Automatic reconnect uses the client
    /// library's default retry schedule.
    /// </summary>
    private void BuildConnection()
    {
        var rootUrl = _configuration.GetSection("SignalRLocation").Value ?? string.Empty;
        var url = $"{rootUrl}/xtremehub?instance={_appInstance.InstanceId:D}";

        _hubConnection = new HubConnectionBuilder()
            .WithUrl(url, options =>
            {
                // The provider closes over the client, so AuthToken is read each time the
                // connection negotiates, including on reconnect. A token replaced after the build
                // is therefore picked up.
                options.AccessTokenProvider = () => Task.FromResult(_client.AuthToken);
            })
            .AddJsonProtocol(o => { o.PayloadSerializerOptions = _json; })
            .WithAutomaticReconnect()
            .Build();

        // Handlers are attached here, before any StartAsync call, so they are in place when the
        // first message arrives.
        ConfigureHubEvents(_hubConnection);
    }

    /// <summary>
    /// Maps each hub method name to a handler; a name that does not match a method the server sends
    /// is never invoked. Most handlers hand their work to Task.Run so the callback returns at once,
    /// instead of holding up the connection while a service or subscriber runs.
    /// </summary>
    private void ConfigureHubEvents(HubConnection connection)
    {
        // The toast falls back to the message status when the body is blank. The service call runs
        // in the background, and only ObjectDisposedException is caught and logged, which a
        // disposed service would throw during shutdown.
        connection.On<MessageDto>("receive-message", messageDto =>
        {
            RaiseHubDiagnostic(
                "receive-message",
                HubToastCategory.Message,
                $"{messageDto.Kind} {messageDto.Direction} · {Describe(messageDto.Body) ?? messageDto.Status}");

            _ = Task.Run(async () =>
            {
                try
                {
                    await _messagingService.HandleReceiveMessage(messageDto);
                }
                catch (ObjectDisposedException ex)
                {
                    _logger.LogWarning(ex, "Object was disposed during receive-message.");
                }
            });
        });

        connection.On<MessageDto>("callback-message", messageDto =>
        {
            RaiseHubDiagnostic("callback-message", HubToastCategory.Message,
                $"{messageDto.Kind} status: {messageDto.Status}");

            _ = Task.Run(async () =>
            {
                try
                {
                    await _messagingService.HandleCallbackMessage(messageDto);
                }
                catch (ObjectDisposedException ex)
                {
                    _logger.LogWarning(ex, "Object was disposed during callback-message.");
                }
            });
        });
        
        // The toast shows the ticket id and the clipped body, or the word "message" when the body
        // is blank.
        connection.On<SupportTicketMessageDto>("receive-support-message", message =>
        {
            RaiseHubDiagnostic(
                "receive-support-message",
                HubToastCategory.Support,
                $"Ticket #{message.TicketId}: {Describe(message.Body) ?? "message"}");

            _ = Task.Run(async () =>
            {
                try
                {
                    await _supportService.HandleReceiveSupportMessage(message);
                }
                catch (ObjectDisposedException ex)
                {
                    _logger.LogWarning(ex, "Object was disposed during receive-support-message.");
                }
            });
        });

        connection.On<SupportTicketStatusChangedDto>("support-ticket-changed", change =>
        {
            RaiseHubDiagnostic("support-ticket-changed", HubToastCategory.Support,
                $"Ticket #{change.TicketId} status changed");

            _ = Task.Run(async () =>
            {
                try
                {
                    await _supportService.HandleTicketChanged(change);
                }
                catch (ObjectDisposedException ex)
                {
                    _logger.LogWarning(ex, "Object was disposed during support-ticket-changed.");
                }
            });
        });
        
        connection.On<SupportTicketMessageAttachmentDto>("receive-support-attachment", attachment =>
        {
            RaiseHubDiagnostic("receive-support-attachment", HubToastCategory.Support,
                $"Ticket #{attachment.TicketId} attachment received");

            _ = Task.Run(async () =>
            {
                try
                {
                    await _supportService.HandleReceiveSupportAttachment(attachment);
                }
                catch (ObjectDisposedException ex)
                {
                    _logger.LogWarning(ex, "Object was disposed during receive-support-attachment.");
                }
            });
        });

        // Unlike its neighbours, this handler raises the toast inside the background task. The
        // SupportTicketActivity event fires only after HandleTicketActivity has completed, and a
        // blank subject is shown as "Direct message".
        connection.On<SupportTicketActivityDto>("support-ticket-activity", activity =>
        {
            _ = Task.Run(async () =>
            {
                try
                {
                    RaiseHubDiagnostic(
                        "support-ticket-activity",
                        HubToastCategory.Support,
                        $"{activity.Kind}: {(string.IsNullOrWhiteSpace(activity.Subject) ? "Direct message" : activity.Subject)}");

                    await _supportService.HandleTicketActivity(activity);
                    // Re-raise for any open screen that wants the activity row.
                    SupportTicketActivity?.Invoke(this, activity);
                }
                catch (ObjectDisposedException ex)
                {
                    _logger.LogWarning(ex, "Object was disposed during support-ticket-activity.");
                }
            });
        });
        
        // The toast prefers the subject, then the body, then the word "message", each clipped by
        // Describe.
        connection.On<BroadcastDto>("receive-support-broadcast", broadcast =>
        {
            RaiseHubDiagnostic(
                "receive-support-broadcast",
                HubToastCategory.Support,
                "Broadcast: " + (Describe(broadcast.Subject) ?? Describe(broadcast.Body) ?? "message"));

            _ = Task.Run(async () =>
            {
                try
                {
                    await _supportService.HandleReceiveBroadcast(broadcast);
                }
                catch (ObjectDisposedException ex)
                {
                    _logger.LogWarning(ex, "Object was disposed during receive-support-broadcast.");
                }
            });
        });
        
        // Takes two string arguments, a resource key and a version. The version appears only in
        // the toast and the log; the refresh is keyed on the resource alone, and any exception
        // from it is logged as an error. For example, key K with version 7 gives the toast text "K
        // (v7)".
        connection.On<string, string>("CacheInvalidated", (resourceKey, version) =>
        {
            // A CacheInvalidated broadcast means shell caches now hold stale data for
            // the named resource; refresh that resource in the background.
            
            RaiseHubDiagnostic("CacheInvalidated", HubToastCategory.Cache,
                resourceKey + " (v" + version + ")");
            
            _ = Task.Run(async () =>
            {
                try
                {
                    await _cacheService.RefreshResourceAsync(resourceKey);

                    _logger.LogDebug(
                        "CacheInvalidated → refreshed {Resource} (version={Version})",
                        resourceKey,
                        version);
                }
                catch (Exception ex)
                {
                    _logger.LogError(
                        ex,
                        "Failed to refresh cache for {Resource} after CacheInvalidated",
                        resourceKey);
                }
            });
        });

        // Runs inline on the connection callback rather than through Task.Run, so Publish is
        // called in the order messages arrive. An exception is caught and logged with the job id.
        // In the toast, stage index 2 of a 5-stage job shows as 2/5.
        connection.On<JobProgressMessage>("JobProgress", message =>
        {
            RaiseHubDiagnostic("JobProgress", HubToastCategory.Job,
                $"{message.JobType} · {message.Stage} {message.StageIndex}/{message.StageCount} · {message.Status}");

            try
            {
                _jobProgressService.Publish(message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to dispatch JobProgress for JobId={JobId}", message.JobId);
            }
        });

        connection.On<EventChangedPayload>("EventChanged", payload =>
        {
            // IsDeleted picks between the "deleted" and "changed" wording.
            RaiseHubDiagnostic("EventChanged", HubToastCategory.Event,
                payload.IsDeleted ? $"Event {payload.EventId} deleted" : $"Event {payload.EventId} changed");

            _ = Task.Run(() =>
            {
                try
                {
                    EventChanged?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "EventChanged handler failed for EventId={EventId}", payload.EventId);
                }
            });
        });

        connection.On<LocationChangedPayload>("LocationChanged", payload =>
        {
            // No toast for the local user's own location share.
            var isMine = _permissions.EntityId != 0 && payload.EntityId == _permissions.EntityId;

            RaiseHubDiagnostic(
                "LocationChanged",
                HubToastCategory.Location,
                isMine ? null : payload.Name + " moved");

            _ = Task.Run(() =>
            {
                try
                {
                    LocationChanged?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "LocationChanged handler failed for EntityId={EntityId}", payload.EntityId);
                }
            });
        });

        connection.On<LocationAutoStopPayload>("LocationAutoStopRequested", payload =>
        {
            // Fixed toast text; the session key from the payload is used only in the failure log.
            RaiseHubDiagnostic(
                "LocationAutoStopRequested",
                HubToastCategory.Location,
                "Location sharing auto-stopped");

            _ = Task.Run(() =>
            {
                try
                {
                    LocationAutoStopRequested?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "LocationAutoStopRequested handler failed for SessionKey={SessionKey}", payload.SessionKey);
                }
            });
        });

        connection.On<DocumentsChangedPayload>("DocumentsChanged", payload =>
        {
            RaiseHubDiagnostic("DocumentsChanged", HubToastCategory.Document,
                $"Documents changed · entity {payload.EntityId}");

            _ = Task.Run(() =>
            {
                try
                {
                    DocumentsChanged?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "DocumentsChanged handler failed for EntityId={EntityId}", payload.EntityId);
                }
            });
        });

        connection.On<SignatureRequestsChangedPayload>("SignatureRequestsChanged", payload =>
        {
            // Falls back to the word "updated" when the payload carries no status.
            RaiseHubDiagnostic("SignatureRequestsChanged", HubToastCategory.Signature,
                $"Signature {payload.Status ?? "updated"}");

            _ = Task.Run(() =>
            {
                try
                {
                    SignatureRequestsChanged?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "SignatureRequestsChanged handler failed for ExternalId={ExternalId}", payload.ExternalId);
                }
            });
        });

        connection.On<AdvancedSearchReadyDto>("search-ready", payload =>
        {
            // The toast wording follows Success; the payload goes to AdvancedSearchReady whichever
            // way it went.
            RaiseHubDiagnostic("search-ready", HubToastCategory.Search,
                payload.Success ? "Advanced search ready" : "Advanced search failed");

            _ = Task.Run(() =>
            {
                try
                {
                    AdvancedSearchReady?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "search-ready handler failed for Token={Token}", payload.Token);
                }
            });
        });

        // From here to the end of the list, handlers raise no toast and only re-raise the payload
        // as the matching event, logging subscriber failures with an identifying field.
        connection.On<OpportunityChangedPayload>("OpportunityChanged", payload =>
        {
            _ = Task.Run(() =>
            {
                try
                {
                    OpportunityChanged?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "OpportunityChanged handler failed for OpportunityId={OpportunityId}", payload.OpportunityId);
                }
            });
        });

        connection.On<ActionQueueChangedPayload>("ActionQueueChanged", payload =>
        {
            _ = Task.Run(() =>
            {
                try
                {
                    ActionQueueChanged?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "ActionQueueChanged handler failed for QueueId={QueueId}", payload.QueueId);
                }
            });
        });

        connection.On<Galtaro.Data.Dto.Import.ImportProgressDto>("ImportProgress", payload =>
        {
            _ = Task.Run(() =>
            {
                try
                {
                    ImportProgress?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "ImportProgress handler failed for BatchId={BatchId}", payload.BatchId);
                }
            });
        });

        connection.On<CorkboardChangedDto>("CorkboardChanged", payload =>
        {
            _ = Task.Run(() =>
            {
                try
                {
                    CorkboardChanged?.Invoke(this, payload);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "CorkboardChanged handler failed for Reason={Reason}", payload.Reason);
                }
            });
        });

        connection.On<Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto>("bulk-send-progress", status =>
        {
            _ = Task.Run(() =>
            {
                try
                {
                    BulkSendProgress?.Invoke(this, status);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "bulk-send-progress handler failed for JobId={JobId}", status.JobId);
                }
            });
        });

        // Raised when the connection ends for good, including after automatic reconnect gives up.
        // The exception is null when the close was not caused by an error.
        connection.Closed += async ex =>
        {
            OnConnectionStateChanged?.Invoke(this, HubConnectionState.Disconnected);
            _logger.LogWarning(ex, "Hub connection closed.");
            await Task.CompletedTask;
        };

        // Fired when an automatic reconnect begins. Listeners are told Connecting, although
        // GaltaroHubConnectionState reports Reconnecting meanwhile.
        connection.Reconnecting += ex =>
        {
            OnConnectionStateChanged?.Invoke(this, HubConnectionState.Connecting);
            _logger.LogWarning(ex, "Hub reconnecting…");
            return Task.CompletedTask;
        };

        // Fired after an automatic reconnect succeeds; the new connection id is only logged.
        connection.Reconnected += id =>
        {
            OnConnectionStateChanged?.Invoke(this, HubConnectionState.Connected);
            _logger.LogInformation("Hub reconnected. ConnectionId={Id}", id);
            return Task.CompletedTask;
        };
    }

    /// <summary>
    /// Disposes the connection synchronously by blocking on DisposeAsync. It does not take the
    /// connect gate, and it does not raise OnConnectionStateChanged itself.
    /// </summary>
    public void Dispose()
    {
        _hubConnection?.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }
}
