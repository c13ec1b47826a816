using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Uno.Extensions.Reactive;
using Windows.Storage;
using Galtaro.Api.Client.EventArgs;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Navigation;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Roles;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Authentication;

public sealed class GaltaroAuthenticationService : IGaltaroAuthenticationService
{
    private readonly IGaltaroClient                              _client;
    private readonly ILogger<GaltaroAuthenticationService>       _logger;
    private readonly IAuthSettingService                        _authSettingService;
    private readonly IHubService                                _hubService;
    private readonly ICurrentEntityService                      _currentEntityService;
    private readonly ICacheService                              _cacheService;
    private readonly IEnumerable<ISessionScoped>                _sessionScoped;
    private readonly IAppNavigationService                      _navigationService;
    private readonly ICapabilityService                         _capabilityService;
    private readonly IRoleService                               _roleService;
    private readonly IPermissionService                         _permissionService;
    private readonly DispatcherQueue                            _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    private CancellationTokenSource?                            _hubRestartCts;
    private CancellationTokenSource?                            _warmupCts;
    private Task?                                               _warmupTask;
    private DispatcherTimer?                                    _rtTimer;
    private DateTimeOffset?                                     _rtExpiryUtc;
    private DateTimeOffset?                                     _sandboxExpiryUtc;
    private Func<CancellationToken, Task>?                      _lastWarmupFactory;
    private readonly SemaphoreSlim                              _hubRefreshGate = new(1, 1);
    private readonly SemaphoreSlim                              _tickGate       = new(1, 1);

    public GaltaroAuthenticationService(
        IGaltaroClient client,
        ILogger<GaltaroAuthenticationService> logger,
        IAuthSettingService authSettingService,
        IHubService hubService,
        ICurrentEntityService currentEntityService,
        ICacheService cacheService,
        IEnumerable<ISessionScoped> sessionScoped,
        IAppNavigationService navigationService,
        ICapabilityService capabilityService,
        IRoleService roleService,
        IPermissionService permissionService)
    {
        _client               = client;
        _logger               = logger;
        _authSettingService   = authSettingService;
        _hubService           = hubService;
        _currentEntityService = currentEntityService;
        _cacheService         = cacheService;
        _sessionScoped        = sessionScoped;
        _navigationService    = navigationService;
        _capabilityService    = capabilityService;
        _roleService          = roleService;
        _permissionService    = permissionService;

        _client.TokensRefreshed += OnClientTokensRefreshed;
        _client.TokensExpired   += OnClientTokensExpired;
    }

    /// <summary>
    /// Pre-warms the in-memory gate sets (<see cref="ICapabilityService"/>,
    /// <see cref="IRoleService"/>, and <see cref="IPermissionService"/>)
    /// from an access token.
    /// </summary>
    /// <remarks>
    /// Parsing failures are logged and leave every gate cleared, so gated
    /// UI defaults to hidden.
    /// </remarks>
    public void HydrateSessionGates(string authToken)
    {
        HydrateCapabilities(authToken);
    }

    private void HydrateCapabilities(string authToken)
    {
        try
        {
            var set = JwtParser.ParseCapabilities(authToken);
            _capabilityService.Set(set);

            var roles = JwtParser.ParseRoles(authToken);
            _roleService.Set(roles);

            var permissions = JwtParser.ParsePermissions(authToken);
            // Admin status comes only from an exact, case-sensitive "Admin" role in the token.
            var isAdmin     = roles.Contains("Admin");
            _permissionService.Set(permissions, isAdmin);

            _permissionService.SetEntityId(JwtParser.ParseEntityId(authToken));
            _permissionService.SetEntityFileAs(JwtParser.ParseEntityFileAs(authToken));

            _permissionService.SetSupportAgent(JwtParser.ParseIsSupportAgent(authToken));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex,
                "Failed to parse capabilities/roles/permissions from JWT; gated UI will default to hidden");
            // All three gates are cleared together so a partly parsed token never leaves mixed
            // rights in place.
            _capabilityService.Clear();
            _roleService.Clear();
            _permissionService.Clear();
        }
    }

    private void HydrateSandbox(string authToken)
    {
        try
        {
            var isSandbox = JwtParser.ParseIsSandbox(authToken);
            var expiresAt = JwtParser.ParseSandboxExpiresAt(authToken);
            // The sandbox expiry drives the logout countdown only when the token marks a sandbox.
            // SandboxExpiresAt is still published as parsed.
            _sandboxExpiryUtc = isSandbox ? expiresAt : null;

            // These state updates are started but not awaited. On a parse failure, the earlier
            // sandbox values stay as they were.
            State.SetAsync(IsSandbox,       isSandbox);
            State.SetAsync(SandboxExpiresAt, expiresAt);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to hydrate sandbox state from JWT.");
        }
    }

    // ---- Session-level state (Countdown timers etc.) ------------
    public IState<uint> TokenSecondsLeft => State<uint>.Value(this, () => 0);
    public IState<bool> IsTokenExpiringSoon => State<bool>.Value(this, () => false);
    public IState<bool> WarmupFailed => State<bool>.Value(this, () => false);

    public IState<bool>           IsSandbox        => State<bool>.Value(this, () => false);
    public IState<DateTimeOffset?> SandboxExpiresAt => State<DateTimeOffset?>.Value(this, () => null);
    public IState<uint>           SandboxSecondsLeft => State<uint>.Value(this, () => 0);

    /// <summary>
    /// Superadmin-impersonation flag mirror — see <see cref="IGaltaroAuthenticationService.IsImpersonating"/>.
    /// </summary>
    public IState<bool> IsImpersonating => State<bool>.Value(this, () => false);

    /// <summary>
    /// Pre-formatted label of the impersonated identity, so UI can render
    /// the impersonated user/tenant without re-decoding the JWT.
    /// </summary>
    public IState<string?> ImpersonatingLabel => State<string?>.Value(this, () => null);

    private void OnClientTokensExpired(object? sender, EventArgs e)
    {
        // Fire-and-forget: the event handler cannot await, so HandleTokensExpiredAsync catches and
        // logs its own failures.
        _ = HandleTokensExpiredAsync();
    }

    private void OnClientTokensRefreshed(object? sender, TokensRefreshedEventArgs e)
    {
        _ = HandleTokensRefreshedAsync(e);
    }

    private async Task HandleTokensExpiredAsync()
    {
        try
        {
            _logger.LogInformation("Tokens expired → logging out.");
            await LogoutAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "HandleTokensExpiredAsync failed");
        }
    }

    private async Task HandleTokensRefreshedAsync(TokensRefreshedEventArgs e)
    {
        // Serialise with RebindHubAsync, otherwise a concurrent refresh and
        // warmup race on the SignalR connection.
        await _hubRefreshGate.WaitAsync();
        try
        {
            // Update saved local creds (same as login flow)
            await _authSettingService.LoginSuccessful(e.TenantKey, new LoginResultDto
            {
                UserName = e.Email,
                Tokens = new AuthResultDto
                {
                    AuthToken = e.AuthResult.AuthToken,
                    RefreshToken = e.AuthResult.RefreshToken,
                    RefreshExpiryDate = e.AuthResult.RefreshExpiryDate
                }
            });

            // The gates and sandbox state are re-read from the refreshed token, because rights or
            // sandbox status may change between tokens.
            HydrateCapabilities(e.AuthResult.AuthToken);
            HydrateSandbox(e.AuthResult.AuthToken);
            StartRefreshCountdown(e.AuthResult.RefreshExpiryDate);

            // Reconnect hub with the latest access token - bearer is sent at connect-time only.
            await _hubService.EnsureConnectedAsync().ConfigureAwait(false);
        }
        finally
        {
            _hubRefreshGate.Release();
        }
    }

    public async Task<LoginResultDto?> LoginAsync(LoginRequestDto request)
    {
        var result = await _client.LoginAsync(request);
        if (result is null)
            return null;
        // A non-success result, or a success without an auth token, goes back to the caller
        // untouched. No credentials are saved and no navigation happens.
        if (result.Status != LoginStatusEnum.Success || string.IsNullOrEmpty(result.Tokens?.AuthToken))
            return result;

        await _authSettingService.LoginSuccessful(request.TenantKey, result);

        // Pre-warm capability/role/permission gates BEFORE NavigateToMainPage
        // so gated UI renders in its final state on first paint instead of
        // popping in.
        HydrateCapabilities(result.Tokens!.AuthToken);
        HydrateSandbox(result.Tokens!.AuthToken);
        StartRefreshCountdown(result.Tokens!.RefreshExpiryDate);

        // Navigate first so the shell is on screen immediately; warmup runs
        // in the background and the header counter binds to whatever is in
        // the singletons by then.
        NavigateToMainPage();

        var lastEntityId = result.LastEntityId;
        // The id is captured now so a retry reuses the id from this login instead of asking the
        // server again.
        _lastWarmupFactory = ct => WarmupAsync(lastEntityId, fetchLastEntityFromServer: false, ct);
        StartWarmup(_lastWarmupFactory);

        return result;
    }

    public async ValueTask LogoutAsync()
    {
        // Cancel any in-flight background work BEFORE we clear tokens / dispose subs.
        _hubRestartCts?.Cancel();
        _warmupCts?.Cancel();
        // Awaits the pending warmup so it stops touching the hub, cache or current entity before
        // tokens are cleared and session services are reset below. Any fault is ignored because
        // teardown must go on.
        var pendingWarmup = _warmupTask;
        if (pendingWarmup is not null)
        {
            try { await pendingWarmup; } catch (OperationCanceledException) { /* expected */ } catch { /* warmup faulted; ignore in teardown */ }
        }
        // Clearing the factory turns RetryWarmupAsync into a no-op until the next successful login
        // or restore.
        _lastWarmupFactory = null;

        // Saved credentials are cleared only while the client still knows its tenant and user, so
        // this must run before ClearTokens below.
        if (_client.GaltaroTenant != null && _client.UserName != null)
            _authSettingService.LogoutSuccessful(_client.GaltaroTenant.TenantKey, _client.UserName);

        // The hub is stopped before the session state resets, so no hub message can arrive partway
        // through teardown.
        await _hubService.StopAsync();

        _rtTimer?.Stop();
        _rtTimer = null;
        _rtExpiryUtc = null;
        await State.SetAsync(TokenSecondsLeft, 0u);
        await State.SetAsync(IsTokenExpiringSoon, false);

        await State.SetAsync(WarmupFailed, false);

        _sandboxExpiryUtc = null;
        await State.SetAsync(IsSandbox, false);
        await State.SetAsync(SandboxExpiresAt, (DateTimeOffset?)null);
        await State.SetAsync(SandboxSecondsLeft, 0u);

        // Clear impersonation state on logout — the banner and any
        // consuming UI must not bleed across sessions.
        await State.SetAsync(IsImpersonating, false);
        await State.SetAsync(ImpersonatingLabel, (string?)null);

        // Let session-scoped services clear their per-session state while
        // tenant/client are still alive, then drop client tokens so the next
        // login starts fresh.
        foreach (var service in _sessionScoped)
        {
            try
            {
                await service.ResetSessionAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Session reset failed for {Service}", service.GetType().Name);
            }
        }

        // Tokens are dropped only after every session-scoped reset has run. A single failing reset
        // is logged and does not stop the others or the logout.
        _client.ClearTokens();

        NavigateToLoginPage();
    }

    /// <summary>
    /// Attempts to restore the JWT from <c>AuthLocalStorage.LastUserCredential</c>.
    /// If the cached JWT is still valid (not expired), the client is restored and
    /// the user is navigated straight to the main shell; otherwise returns
    /// false so the caller can fall back to the login page.
    /// </summary>
    public async Task<bool> TryUseLastValidTokenAsync(CancellationToken ct = default)
    {
        var auth = await _authSettingService.GetAuthLocalStorage(ct).ConfigureAwait(false);
        var cred = auth.LastUserCredential;
        // Only the access-token expiry is checked. A missing credential or an expired token sends
        // the caller to the login page.
        if (cred is null || JwtParser.IsJwtExpired(cred.AuthToken))
            return false;

        // Hydrate the client before navigating so descendant pages see it authenticated.
        await _client.InitializeAsync(cred.AuthToken, cred.RefreshToken, auth.LastTenantKey, cred.Email).ConfigureAwait(false);

        // Pre-warm capability/role/permission gates BEFORE NavigateToMainPage —
        // same reasoning as in LoginAsync above.
        HydrateCapabilities(cred.AuthToken);
        HydrateSandbox(cred.AuthToken);
        // The restore path restarts the refresh countdown from the saved refresh expiry.
        StartRefreshCountdown(cred.RefreshExpiryDate);

        // Navigate first; warmup in the background.
        NavigateToMainPage();

        _lastWarmupFactory = innerCt => WarmupAsync(lastEntityId: 0, fetchLastEntityFromServer: true, innerCt);
        StartWarmup(_lastWarmupFactory);

        return true;
    }

    /// <summary>
    /// Admin → impersonate path. Mirrors
    /// <see cref="TryUseLastValidTokenAsync"/> but seeds the client from
    /// the caller-supplied (JWT, tenant key, email) tuple instead of the
    /// cached <c>AuthLocalStorage.LastUserCredential</c>, and sets the
    /// impersonation state.
    /// </summary>
    public async Task<bool> TryUseImpersonationTokenAsync(string authToken, string tenantKey, string email, CancellationToken ct = default)
    {
        if (string.IsNullOrEmpty(authToken) || JwtParser.IsJwtExpired(authToken))
            return false;

        // Hydrate the client BEFORE any reactive state change. The
        // impersonation flow does not carry a refresh token.
        await _client.InitializeAsync(authToken, string.Empty, tenantKey, email).ConfigureAwait(false);

        HydrateCapabilities(authToken);
        HydrateSandbox(authToken);

        // Compose the session-state label from the impersonated JWT.
        var tenantName = JwtParser.ParseTenantName(authToken);
        // Falls back to just the email when the token has no tenant name.
        var label = string.IsNullOrEmpty(tenantName)
            ? email
            : $"{email} @ {tenantName}";

        State.SetAsync(IsImpersonating,    true);
        State.SetAsync(ImpersonatingLabel, label);

        NavigateToMainPage();

        _lastWarmupFactory = innerCt => WarmupAsync(lastEntityId: 0, fetchLastEntityFromServer: true, innerCt);
        StartWarmup(_lastWarmupFactory);

        return true;
    }

    /// <summary>
    /// Re-runs the most recent warmup. No-op if there has never been a successful login
    /// in this session (i.e. user logged out before we got far enough to capture credentials).
    /// </summary>
    public Task RetryWarmupAsync(CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();
        var factory = _lastWarmupFactory;
        if (factory is null)
            return Task.CompletedTask;
        StartWarmup(factory);
        // Returns the task that StartWarmup has just stored. Its failures are caught inside, so
        // awaiting it never throws for warmup errors.
        return _warmupTask ?? Task.CompletedTask;
    }

    private void StartWarmup(Func<CancellationToken, Task> work)
    {
        // The previous source is cancelled here but disposed only in the new run's finally block.
        // Disposing it now could break the earlier run while it still reads its token.
        var previous = _warmupCts;
        previous?.Cancel();

        var cts = new CancellationTokenSource();
        _warmupCts = cts;

        _warmupTask = Task.Run(async () =>
        {
            try
            {
                await work(cts.Token).ConfigureAwait(false);
                // WarmupFailed goes back to false only after all the work succeeds, so a retry
                // clears the failure banner only once it has fully succeeded.
                await State.SetAsync(WarmupFailed, false).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // logout / new-login preempted us; quiet exit
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Post-auth warmup failed");
                await State.SetAsync(WarmupFailed, true).ConfigureAwait(false);
            }
            finally
            {
                previous?.Dispose();
            }
        });
    }

    /// <summary>
    /// Off-page work after a successful login. Triggered after
    /// <c>NavigateToMainPage</c> so the shell is already on screen; the
    /// cache seed, hub rebind and current-entity lookup run concurrently.
    /// </summary>
    private Task WarmupAsync(int lastEntityId, bool fetchLastEntityFromServer, CancellationToken ct)
    {
        var tasks = new Task[]
        {
            _cacheService.SeedAsync(ct).AsTask(),
            _cacheService.SeedReferencesAsync(fetchFresh: true, ct),
            RebindHubAsync(ct),
            ResolveAndSetCurrentEntityAsync(lastEntityId, fetchLastEntityFromServer, ct),
        };
        // The steps run at the same time. WhenAll waits for all of them, so one failure
        // marks WarmupFailed only after the others have finished.
        return Task.WhenAll(tasks);
    }

    /// <summary>
    /// Resolves the "current entity" we should land on after login/refresh,
    /// optionally asking the server for the last used one.
    /// </summary>
    private async Task ResolveAndSetCurrentEntityAsync(int lastEntityId, bool fetchLastEntityFromServer, CancellationToken ct)
    {
        var entityId = lastEntityId;

        // Asking the server happens only on the restore and impersonation paths. If the call
        // fails, entityId is 0 and no entity is selected, but warmup carries on.
        if (fetchLastEntityFromServer && _client.GaltaroTenant != null)
        {
            try
            {
                entityId = await _client.GaltaroTenant.Entity.GetLastEntityIdAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "GetLastEntityIdAsync failed during warmup");
                entityId = 0;
            }
        }

        // Checked before setting the entity, so a cancelled warmup does not switch the current
        // entity after logout. An id of 0 or less means there is nothing to select.
        ct.ThrowIfCancellationRequested();
        if (entityId > 0)
            await _currentEntityService.SetCurrentEntityAsync(entityId).ConfigureAwait(false);
    }

    /// <summary>
    /// Tears down the existing hub subscription and builds a fresh one bound to the
    /// current access token + tenant key. Serialised behind a lock (the gate
    /// doubles as the _hubRestartCts mutator) so two quick refreshes don't race
    /// against each other or against warmup.
    /// </summary>
    private async Task RebindHubAsync(CancellationToken ct)
    {
        // Takes the same gate as HandleTokensRefreshedAsync, so a token-refresh reconnect and a
        // warmup rebind never run at the same time. Only code holding the gate replaces
        // _hubRestartCts.
        await _hubRefreshGate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            _hubRestartCts?.Cancel();
            // Linked to the warmup token, so cancelling warmup at logout or on a new login also
            // cancels this rebind.
            _hubRestartCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
            await RebindAndReconnectHubAsync(_hubRestartCts.Token).ConfigureAwait(false);
        }
        finally
        {
            _hubRefreshGate.Release();
        }
    }

    /// <summary>Composes the shell title from the active tenant and navigates to <see cref="Views.Shell.MainPage"/>.</summary>
    private void NavigateToMainPage()
    {
        var tenantName = JwtParser.ParseTenantName(_client.AuthToken);
        // Uses the token already held by the client, so the client must be initialised or logged
        // in before this call.
        var pageTitle = string.IsNullOrEmpty(tenantName) ? "Galtaro CRM" : $"Galtaro CRM - {tenantName}";
        _navigationService.NavigateToMain(pageTitle);
    }

    /// <summary>Navigates back to the login screen with the standard shell title.</summary>
    private void NavigateToLoginPage()
    {
        _navigationService.NavigateToLogin("Galtaro CRM");
    }

    private async Task RebindAndReconnectHubAsync(CancellationToken ct)
    {
        await _hubService.StopAsync().ConfigureAwait(false);
        await _hubService.EnsureConnectedAsync().ConfigureAwait(false);
        // The cancellation check comes after the reconnect, so a cancelled rebind may still leave
        // the hub connected. The check only makes the caller see the cancellation.
        ct.ThrowIfCancellationRequested();
    }

    private void StartRefreshCountdown(DateTimeOffset? expiry)
    {
        // A null expiry leaves the timer running, but each tick returns early until a real expiry
        // arrives.
        _rtExpiryUtc = expiry;

        // The timer is created and its handler attached only once. Later calls just replace the
        // expiry and restart the timer, so the handler is never attached twice.
        if (_rtTimer is null)
        {
            _rtTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };

            _rtTimer.Tick += async (_, _) =>
            {
                try
                {
                    // The gate keeps ticks from overlapping. A tick that is still awaiting state
                    // updates or a logout makes the next tick wait instead of running a second
                    // logout alongside it.
                    await _tickGate.WaitAsync().ConfigureAwait(false);
                    await TickAdaptiveAsync().ConfigureAwait(false);
                }
                finally
                {
                    _tickGate.Release();
                }
            };
        }

        _rtTimer.Start();
    }

    private async Task TickAdaptiveAsync()
    {
        // With no refresh expiry (the impersonation path never starts the countdown), the tick
        // does nothing, and neither countdown can force a logout.
        if (_rtExpiryUtc is null)
            return;

        var left = _rtExpiryUtc.Value - DateTimeOffset.UtcNow;
        if (left < TimeSpan.Zero)
            left = TimeSpan.Zero;

        // Rounds up, so for example 0.2 s left shows as 1 and the count only reads 0 once the
        // expiry has really passed. Below zero is clamped first, so the uint cast never sees a
        // negative value.
        var secs = (uint)Math.Ceiling(left.TotalSeconds);
        await State.SetAsync(TokenSecondsLeft, secs);
        // The "expiring soon" flag turns on at 240 seconds (four minutes) or less. With a
        // one-second tick it flips within a second of crossing that mark.
        await State.SetAsync(IsTokenExpiringSoon, secs <= 240);

        // The sandbox countdown runs only while a sandbox expiry is set. HydrateSandbox sets it
        // only when the token says sandbox, and LogoutAsync sets it back to null.
        if (_sandboxExpiryUtc is { } sbExpiry)
        {
            var sbLeft = sbExpiry - DateTimeOffset.UtcNow;
            if (sbLeft < TimeSpan.Zero) sbLeft = TimeSpan.Zero;
            var sbSecs = (uint)Math.Ceiling(sbLeft.TotalSeconds);
            await State.SetAsync(SandboxSecondsLeft, sbSecs);

            // Sandbox expiry reached — log out.
            if (sbSecs == 0)
            {
                // Returns right after logging out, so the refresh-token check below cannot call
                // LogoutAsync a second time on the same tick.
                await LogoutAsync().ConfigureAwait(false);
                return;
            }
        }

        // Refresh-token countdown reaching zero forces a logout.
        if (secs == 0)
        {
            await LogoutAsync().ConfigureAwait(false);
        }
    }

}
