using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Uno;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Location;
using Galtaro.Shell.Services.Device;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Session;
using Microsoft.Extensions.Logging;
using ApiJson = Galtaro.Api.Client.Serialization.LocationJsonContext;
using Windows.Storage;
using Windows.Devices.Geolocation;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Services.Location;

/// <summary>
/// Broadcasts the device's location to the server on an interval while active.
/// Persists across app restarts (auto-resumes if previously enabled) and buffers
/// pings locally on send failure for retry on the next successful delivery.
/// Mobile-only (DeviceService.IsMobile guard) — desktop/wasm hit no-ops.
/// </summary>
/// <remarks>
/// At most one <see cref="RunSessionAsync"/> is alive at any given instant: every start /
/// stop path goes through <see cref="StartLoop"/>, <see cref="StopLoop"/>, or
/// <see cref="StopLoopInternal"/>. Background capture is platform-owned
/// (<see cref="IBackgroundCaptureSession"/>); where the platform delivers no fixes itself,
/// the in-app poll loop captures them.
/// </remarks>
public class LocationBroadcastService : ILocationBroadcastService, ISessionScoped
{
    /// <summary>
    /// Persisted so the constructor can resume a broadcast after an app restart.
    /// </summary>
    private const string IsBroadcastingKey = "Location.IsBroadcasting";
    /// <summary>
    /// Holds the unsent pings as a JSON list; capped at MaxBuffered entries.
    /// </summary>
    private const string BufferKey = "Location.Buffer";
    private const string DisclosureAcknowledgedKey = "Location.BackgroundDisclosureAcknowledged";
    private const string BatteryGuidanceShownKey = "Location.BatteryGuidanceShown";
    /// <summary>
    /// Stored as UTC ticks (a long); any other stored type reads back as no scheduled end.
    /// </summary>
    private const string AutoStopAtKey = "Location.AutoStopAtUtcTicks";
    /// <summary>
    /// Stored as a string because LocalSettings holds primitive values; parsed back with
    /// Guid.TryParse.
    /// </summary>
    private const string SessionKeyKey = "Location.SessionKey";
    private const int DefaultIntervalSeconds = 60;
    /// <summary>
    /// Once exceeded, the oldest pings are dropped; e.g. a 201st failed ping evicts the first one.
    /// </summary>
    private const int MaxBuffered = 200;

    private readonly ApplicationDataContainer _settings = ApplicationData.Current.LocalSettings;
    private readonly IGaltaroClient _client;
    private readonly IDeviceService _device;
    private readonly IBackgroundCaptureSession _backgroundSession;
    private readonly ILogger<LocationBroadcastService> _logger;
    private CancellationTokenSource? _cts;

    // Scheduled end-time enforcement: fires AutoStopAsync when the end time
    // passes while in-app, independent of any poll cadence.
    private CancellationTokenSource? _autoStopCts;

    // Foreground fix delivery is single-flight: a slow batch POST must not stack
    // up concurrent deliveries (and concurrent buffer flushes).
    private int _fixDeliveryBusy;

    public bool IsBroadcasting { get; private set; }

    /// <summary>
    /// When set, the session ends at this instant. Cleared by StopAsync.
    /// Null when no scheduled end time is set.
    /// </summary>
    public DateTimeOffset? AutoStopAt
    {
        get
        {
            // The type check guards against a value of another type under this key, which then
            // reads as no end time.
            if (_settings.Values.TryGetValue(AutoStopAtKey, out var raw) && raw is long ticks)
            {
                return new DateTimeOffset(ticks, TimeSpan.Zero);
            }

            return null;
        }
    }

    #region Background disclosure

    /// <summary>
    /// True until the background-capture disclosure has been acknowledged, but only on
    /// platforms that actually capture in the background.
    /// </summary>
    public bool RequiresBackgroundDisclosure =>
        _backgroundSession.SupportsBackgroundCapture &&
        !(_settings.Values.TryGetValue(DisclosureAcknowledgedKey, out var raw) && raw is bool b && b);

    public void AcknowledgeBackgroundDisclosure()
    {
        _settings.Values[DisclosureAcknowledgedKey] = true;
    }

    #endregion

    #region Battery-optimization guidance

    /// <summary>
    /// One-time nudge: offered while the background session asks for it, until
    /// marked as shown.
    /// </summary>
    public bool NeedsBatteryOptimizationGuidance =>
        _backgroundSession.NeedsBatteryOptimizationGuidance &&
        !(_settings.Values.TryGetValue(BatteryGuidanceShownKey, out var raw) && raw is bool b && b);

    public void MarkBatteryOptimizationGuidanceShown()
    {
        _settings.Values[BatteryGuidanceShownKey] = true;
    }

    public void OpenBatteryOptimizationSettings() => _backgroundSession.OpenBatteryOptimizationSettings();

    #endregion

    /// <inheritdoc />
    public event EventHandler<bool>? BroadcastStateChanged;

    public LocationBroadcastService(
        IGaltaroClient client,
        IDeviceService device,
        IBackgroundCaptureSession backgroundSession,
        ILogger<LocationBroadcastService> logger)
    {
        _client = client;
        _device = device;
        _backgroundSession = backgroundSession;
        _logger = logger;

        // Fixes captured by the background session go through the same send/buffer path.
        _backgroundSession.FixCaptured += OnFixCaptured;

        // A server push can end the session; the handler filters by session key.
        var hub = ServiceLocator.GetService<IHubService>();
        if (hub != null)
        {
            hub.LocationAutoStopRequested += OnServerAutoStopRequested;
        }

        // Auto-resume on app start if user previously enabled. Skipped on desktop/wasm.
        if (_device.IsMobile && ReadFlag())
        {
            // Checked before resuming so an expired session is not restarted, even for a moment.
            if (IsAutoStopDue)
            {
                // The scheduled end time passed while the app was closed:
                // clear the persisted state instead of resuming.
                SetFlag(false);
                ClearAutoStop();
            }
            else
            {
                StartLoop();
            }
        }
    }

    public async Task<bool> StartAsync(TimeSpan? autoStopAfter = null)
    {
        if (!_device.IsMobile)
        {
            return false; // No-op on desktop/wasm
        }

        if (!await RequestPermissionAsync())
        {
            return false;
        }

        // Set the scheduled end time BEFORE the loop starts, so ScheduleAutoStop
        // observes it.
        if (autoStopAfter is { } span && span > TimeSpan.Zero)
        {
            // Only a positive span schedules an end; zero or negative behaves like no limit and
            // clears any earlier end time.
            _settings.Values[AutoStopAtKey] = (DateTimeOffset.UtcNow + span).UtcTicks;
        }
        else
        {
            ClearAutoStop();
        }

        // A fresh session key scopes the whole broadcast. Registration is best-effort
        // and not awaited; the local auto-stop timer does not depend on it.
        var newSessionKey = Guid.NewGuid();
        // Written before StopAsync can read it, so a stop right after start still closes this
        // session on the server.
        _settings.Values[SessionKeyKey] = newSessionKey.ToString();
        // Fire-and-forget: failures are logged inside RegisterSessionAsync and never reach the
        // caller.
        _ = RegisterSessionAsync(newSessionKey, autoStopAfter);

        SetFlag(true);
        StartLoop();
        return true;
    }

    /// <summary>
    /// Stops a running broadcast and clears the buffered pings, so neither carries
    /// over into the next session.
    /// </summary>
    public async ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        if (IsBroadcasting)
        {
            await StopAsync();
        }
        // Removed even when nothing was running, so a stale backlog from an earlier session is not
        // sent.
        _settings.Values.Remove(BufferKey);
    }

    public Task StopAsync()
    {
        // The flag is cleared first so a restart during the stop does not auto-resume this
        // session.
        SetFlag(false);
        ClearAutoStop();
        StopLoop();
        // The key is removed before the async close so a later server push for it is ignored by
        // OnServerAutoStopRequested.
        if (CurrentSessionKey is { } endingSessionKey)
        {
            _settings.Values.Remove(SessionKeyKey);
            _ = EndSessionAsync(endingSessionKey);
        }
        return Task.CompletedTask;
    }

    /// <summary>The session key of the broadcast currently running, if any.</summary>
    private Guid? CurrentSessionKey
    {
        get
        {
            if (_settings.Values.TryGetValue(SessionKeyKey, out var raw)
                && raw is string text && Guid.TryParse(text, out var guid))
            {
                return guid;
            }
            return null;
        }
    }

    private async Task RegisterSessionAsync(Guid sessionKey, TimeSpan? autoStopAfter)
    {
        try
        {
            // Rounded up so the server window is never shorter than the local one; e.g. 90 seconds
            // becomes 2 minutes.
            int? durationMinutes = autoStopAfter is { } span && span > TimeSpan.Zero
                ? (int)Math.Ceiling(span.TotalMinutes)
                : null;
            await _client.GaltaroTenant.Location.StartSessionAsync(sessionKey, durationMinutes);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Broadcast session registration failed; the local auto-stop timer is the only enforcement.");
        }
    }

    private async Task EndSessionAsync(Guid sessionKey)
    {
        try
        {
            await _client.GaltaroTenant.Location.StopSessionAsync(sessionKey);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Broadcast session close failed; the scheduled auto-stop will close it server-side.");
        }
    }

    private void OnServerAutoStopRequested(object? sender, LocationAutoStopPayload payload)
    {
        // Ignores pushes for an earlier or foreign session, and for a stopped broadcast.
        if (!IsBroadcasting || CurrentSessionKey != payload.SessionKey)
        {
            return;
        }
        _ = AutoStopAsync();
    }

    private void StartLoop()
    {
        // Cancels any previous session and end-time timer first, keeping at most one loop alive.
        StopLoopInternal();
        _cts = new CancellationTokenSource();
        // Fire-and-forget; the loop ends through the token, not by being awaited.
        _ = RunSessionAsync(_cts.Token);
        // Must follow the new token source because it reads AutoStopAt, which StartAsync has
        // already written.
        ScheduleAutoStop();
        IsBroadcasting = true;
        BroadcastStateChanged?.Invoke(this, true);
    }

    private void StopLoop()
    {
        StopLoopInternal();

        // Stop any platform background capture as well.
        _backgroundSession.Stop();
        // Raised even if nothing was running, so listeners always see the stopped state.
        IsBroadcasting = false;
        BroadcastStateChanged?.Invoke(this, false);
    }

    private void StopLoopInternal()
    {
        // Cancel before Dispose so pending waits observe cancellation rather than a disposed
        // source.
        _cts?.Cancel();
        _cts?.Dispose();
        _cts = null;
        _autoStopCts?.Cancel();
        _autoStopCts?.Dispose();
        _autoStopCts = null;
    }

    /// <summary>
    /// An end time exactly now counts as due.
    /// </summary>
    private bool IsAutoStopDue => AutoStopAt is { } at && at <= DateTimeOffset.UtcNow;

    private void ClearAutoStop()
    {
        _settings.Values.Remove(AutoStopAtKey);
    }

    /// <summary>
    /// Fires at the scheduled end time while in-app. Detached from the session
    /// loop (StopLoop cancels that); the server closes the session on its own
    /// schedule as well.
    /// </summary>
    private void ScheduleAutoStop()
    {
        // Capture the token locally so StopLoopInternal disposing _autoStopCts cannot race
        // the member read.
        if (AutoStopAt is not { } at)
        {
            return;
        }
        _autoStopCts = new CancellationTokenSource();
        var token = _autoStopCts.Token;
        // Runs detached; token is the local copy, so a later replacement of _autoStopCts does not
        // affect this timer.
        _ = Task.Run(async () =>
        {
            try
            {
                var wait = at - DateTimeOffset.UtcNow;
                // A past end time skips the wait and stops at once.
                if (wait > TimeSpan.Zero)
                {
                    await Task.Delay(wait, token);
                }
                // Rechecked after the delay in case StopLoop cancelled just as the wait completed.
                if (!token.IsCancellationRequested)
                {
                    await AutoStopAsync();
                }
            }
            catch (OperationCanceledException)
            {
                // Cancelled by StopLoop — nothing to do.
            }
        });
    }

    private async Task AutoStopAsync()
    {
        _logger.LogInformation("Location broadcast auto-stop reached; stopping.");
        await StopAsync();
        // Called after StopAsync so the platform is told only once the state is already cleared.
        _backgroundSession.NotifyAutoStopped();
    }

    private async Task RunSessionAsync(CancellationToken ct)
    {
        int seconds;
        try
        {
            seconds = await ResolveIntervalSecondsAsync(ct);
        }
        catch (OperationCanceledException)
        {
            return; // Session was stopped during interval resolution.
        }

        // Promote to background capture only once the disclosure is acknowledged
        // (or not required on this platform).
        var promoted = !RequiresBackgroundDisclosure;
        if (promoted)
        {
            // Not awaited; the poll loop below does not depend on background start completing.
            _ = _backgroundSession.StartAsync(seconds);
        }

        if (promoted && _backgroundSession.ProvidesFixes)
        {
            return; // Fixes arrive through OnFixCaptured.
        }

        await RunPollingLoopAsync(TimeSpan.FromSeconds(seconds), ct);
    }

    /// <summary>
    /// The foreground poll loop, used when the background session does not deliver
    /// fixes itself or has not been promoted.
    /// </summary>
    private async Task RunPollingLoopAsync(TimeSpan interval, CancellationToken ct)
    {
        // The first pass runs immediately; the timer governs only later ticks.
        using var timer = new PeriodicTimer(interval);
        do
        {
            try
            {
                // The loop checks the end time itself on every tick.
                if (IsAutoStopDue)
                {
                    // AutoStopAsync cancels this loop's token, so the loop exits right after.
                    await AutoStopAsync();
                    break;
                }

                // Drain the backlog on every attempt, not only after an upload
                // that already succeeded, so a recovered link empties it.
                await FlushBufferAsync(ct);
                var ping = await CaptureAsync(ct);
                if (ping != null)
                {
                    await SendOrBufferAsync(ping, ct);
                }
            }
            catch (OperationCanceledException)
            {
                break; // Cooperative cancellation — exit loop cleanly
            }
            catch (Exception ex)
            {
                // Unexpected exception escaping SendOrBufferAsync / FlushBufferAsync
                // must not silently terminate tracking. Log + continue; the next tick
                // is the self-heal attempt.
                _logger.LogWarning(ex, "Location broadcast tick failed.");
            }
        }
        while (await SafeWaitAsync(timer, ct));
    }

    /// <summary>
    /// Delivery of a fix captured by the background capture session: the same
    /// buffer-on-failure path as a foreground tick. The flag is checked first so
    /// late events after StopAsync do not resume tracking.
    /// </summary>
    private async void OnFixCaptured(object? sender, LocationPingDto ping)
    {
        if (!IsBroadcasting)
        {
            return;
        }
        // The end time is checked on each fix because the background path has no poll loop to do
        // it.
        if (IsAutoStopDue)
        {
            await AutoStopAsync();
            return;
        }

        // A stalled POST must not stack a second concurrent delivery:
        // drop the fix while one is in flight.
        if (Interlocked.CompareExchange(ref _fixDeliveryBusy, 1, 0) != 0)
        {
            return;
        }
        try
        {
            // None is used because the event has no session token; stopping does not cut a
            // delivery short.
            await FlushBufferAsync(CancellationToken.None);
            await SendOrBufferAsync(ping, CancellationToken.None);
        }
        catch (Exception ex)
        {
            // A throwing send must not escape the event handler.
            _logger.LogWarning(ex, "Location fix delivery failed.");
        }
        finally
        {
            // Released in finally so a throwing delivery cannot block all later fixes.
            Volatile.Write(ref _fixDeliveryBusy, 0);
        }
    }

    private static async Task<bool> SafeWaitAsync(PeriodicTimer timer, CancellationToken ct)
    {
        try
        {
            return await timer.WaitForNextTickAsync(ct);
        }
        catch (OperationCanceledException)
        {
            // A cancelled wait ends the loop the same way as a disposed timer returning false.
            return false;
        }
    }

    private async Task<bool> RequestPermissionAsync()
    {
        // No location provider is wired up; permission is never granted.
        await Task.CompletedTask;
        // Because this returns false, StartAsync never starts a broadcast.
        return false;
    }

    private async Task<LocationPingDto?> CaptureAsync(CancellationToken ct)
    {
        // No location provider is wired up; no fix is captured.
        await Task.CompletedTask;
        return null;
    }

    private async Task SendOrBufferAsync(LocationPingDto ping, CancellationToken ct)
    {
        try
        {
            await _client.GaltaroTenant.Location.PingAsync(ping);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Ping send failed; buffering for retry.");
            // Only this single ping is buffered; a failed flush leaves the existing backlog as it
            // was.
            BufferPing(ping);
        }
    }

    private async Task FlushBufferAsync(CancellationToken ct)
    {
        var buffered = ReadBuffer();
        if (buffered.Count == 0)
        {
            return;
        }

        try
        {
            // The whole backlog goes in one request; partial success is not tracked, so it is
            // cleared only when the batch succeeds.
            await _client.GaltaroTenant.Location.PingBatchAsync(buffered);
            ClearBuffer();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Buffer flush failed ({Count} pending).", buffered.Count);
            // Keep buffer for next tick — don't clear, don't append.
        }
    }

    private void BufferPing(LocationPingDto ping)
    {
        var buffer = ReadBuffer();
        buffer.Add(ping);

        // Cap buffer size — drop oldest first.
        if (buffer.Count > MaxBuffered)
        {
            // Removes from the front, where the oldest pings are, keeping the newest MaxBuffered.
            buffer.RemoveRange(0, buffer.Count - MaxBuffered);
        }

        WriteBuffer(buffer);
    }

    private List<LocationPingDto> ReadBuffer()
    {
        try
        {
            if (_settings.Values.TryGetValue(BufferKey, out var raw) && raw is string json && !string.IsNullOrEmpty(json))
            {
                // A corrupt or unreadable buffer is treated as empty, and the next write replaces
                // it.
                return JsonSerializer.Deserialize(json, ApiJson.Default.ListLocationPingDto) ?? new List<LocationPingDto>();
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to read location buffer.");
        }
        return new List<LocationPingDto>();
    }

    private void WriteBuffer(List<LocationPingDto> buffer)
    {
        // The whole list is rewritten on every change; there is no in-place append.
        _settings.Values[BufferKey] = JsonSerializer.Serialize(buffer, ApiJson.Default.ListLocationPingDto);
    }

    private void ClearBuffer()
    {
        _settings.Values.Remove(BufferKey);
    }

    private bool ReadFlag()
    {
        return _settings.Values.TryGetValue(IsBroadcastingKey, out var v) && v is bool b && b;
    }

    private void SetFlag(bool value)
    {
        _settings.Values[IsBroadcastingKey] = value;
    }

    private async Task<int> ResolveIntervalSecondsAsync(CancellationToken ct)
    {
        // Interval is a chain: the server config comes first, the tenant-scoped
        // cached value is the offline fallback, the hard-coded 60s default is the last resort.
        var intervalKey = SettingScope.Key(_client, "Location.", "IntervalSeconds");
        try
        {
            var cfg = await _client.GaltaroTenant.Location.GetConfigAsync();
            // A zero or negative server interval is ignored and the cached or default value is
            // used instead.
            if (cfg != null && cfg.IntervalSeconds > 0)
            {
                // Cache the server value into the tenant-scoped container for offline.
                if (intervalKey is not null)
                    _settings.Values[intervalKey] = cfg.IntervalSeconds;
                return cfg.IntervalSeconds;
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to fetch location config; using cached/default interval.");
        }

        if (intervalKey is not null
            && _settings.Values.TryGetValue(intervalKey, out var v) && v is int s && s > 0)
        {
            return s;
        }

        return DefaultIntervalSeconds;
    }
}
