/*
 * Drives the main shell page by turning injected services into MVUX feeds, states and commands
 * that the page binds to. Read-only values come through as feeds. Most header and bar values are
 * states seeded from a service's current value when first read, then overwritten by the handlers
 * the constructor subscribes to service events. Those handlers send each change through OnUi,
 * which runs it on the dispatcher captured at construction. The clock, location and update actions
 * call the service or API first and then write the outcome into the matching state, and Dispose
 * removes the six event subscriptions.
 */
using System.Collections.Immutable;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Clock;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models;
using Galtaro.Shell.Models.Navigation;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Device;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Location;
using Galtaro.Shell.Services.Messaging;
using Galtaro.Shell.Services.Navigation;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation;

/// <summary>
/// The shell (main page): the menu built from the control registry and the navigation candidates,
/// the header (current entity, hub connection, avatar, time clock, location sharing), and the
/// information bars (session expiry, sandbox, impersonation, warm-up, update, copy to local,
/// sandbox job). Built on the UI thread, so the brushes below belong to it.
/// </summary>
public partial record MainModel : IDisposable
{
    private readonly IGaltaroAuthenticationService _authentication;
    private readonly IGaltaroClient _client;
    private readonly IMessagingService _messagingService;
    private readonly ISupportService _supportService;
    private readonly ICurrentEntityService _entityContext;
    private readonly IControlRegistry _controlRegistry;
    private readonly INavigationCandidateResolver _navResolver;
    private readonly IHubService _hub;
    private readonly ICacheService _cacheService;
    private readonly ICurrentUserAvatarService _avatarService;
    private readonly IUpdateService _updateService;
    private readonly ICopyToLocalService _copyToLocalService;
    private readonly ISandboxProgressService _sandboxProgress;
    private readonly IDeviceService _deviceService;
    private readonly ILocationBroadcastService _locationBroadcast;
    private readonly ICapabilityService _capabilities;
    private readonly ILogger<MainModel> _logger;
    /// <summary>
    /// Dispatcher of the constructing thread. It is null when no dispatcher runs there, and OnUi
    /// then executes work inline.
    /// </summary>
    private readonly DispatcherQueue _dispatcher;

    /// <summary>
    /// Header backgrounds chosen by HeaderBackground. They are created once per model, so the same
    /// brush instances are returned on every change.
    /// </summary>
    private readonly SolidColorBrush _defaultHeaderBrush = new(ColorHelper.FromArgb(0xFF, 0x23, 0x1F, 0x20));
    private readonly SolidColorBrush _sandboxHeaderBrush = new(ColorHelper.FromArgb(0xFF, 0x8A, 0x5A, 0x00));
    private readonly SolidColorBrush _impersonationHeaderBrush = new(ColorHelper.FromArgb(0xFF, 0x5C, 0x2D, 0x91));
    /// <summary>
    /// Status colours shared by the hub, clock and location badges. BrushFor and the Select
    /// projections return these instances rather than creating new brushes.
    /// </summary>
    private readonly SolidColorBrush _connectedBrush = new(Colors.SeaGreen);
    private readonly SolidColorBrush _connectingBrush = new(Colors.Orange);
    private readonly SolidColorBrush _disconnectedBrush = new(Colors.IndianRed);
    private readonly SolidColorBrush _inactiveBrush = new(Colors.Gray);

    public MainModel(
        IGaltaroAuthenticationService authentication,
        IGaltaroClient client,
        IMessagingService messagingService,
        ISupportService supportService,
        ICurrentEntityService entityContext,
        IControlRegistry controlRegistry,
        INavigationCandidateResolver navResolver,
        IHubService hub,
        ICacheService cacheService,
        ICurrentUserAvatarService avatarService,
        IUpdateService updateService,
        ICopyToLocalService copyToLocalService,
        ISandboxProgressService sandboxProgress,
        IDeviceService deviceService,
        ILocationBroadcastService locationBroadcast,
        ICapabilityService capabilities,
        ILogger<MainModel> logger)
    {
        _authentication = authentication;
        _client = client;
        _messagingService = messagingService;
        _supportService = supportService;
        _entityContext = entityContext;
        _controlRegistry = controlRegistry;
        _navResolver = navResolver;
        _hub = hub;
        _cacheService = cacheService;
        _avatarService = avatarService;
        _updateService = updateService;
        _copyToLocalService = copyToLocalService;
        _sandboxProgress = sandboxProgress;
        _deviceService = deviceService;
        _locationBroadcast = locationBroadcast;
        _capabilities = capabilities;
        _logger = logger;
        // GetForCurrentThread returns null on a thread without a dispatcher, which is why OnUi
        // checks for null.
        _dispatcher = DispatcherQueue.GetForCurrentThread();

        // Each subscription here has a matching removal in Dispose. Without that removal, the
        // services would keep calling into this model after the page is gone.
        _hub.OnConnectionStateChanged += OnHubConnectionStateChanged;
        _hub.HubMessageReceived += OnHubMessageReceived;
        _avatarService.Changed += OnAvatarChanged;
        _copyToLocalService.Changed += OnCopyChanged;
        _sandboxProgress.Changed += OnSandboxJobChanged;
        _locationBroadcast.BroadcastStateChanged += OnBroadcastStateChanged;

        // Starts an avatar refresh without awaiting it. Its result reaches the header through the
        // Changed event and OnAvatarChanged, not through this call.
        _ = _avatarService.RefreshAsync();
    }

    // ---- Current entity ----------------------------------------------------------------------

    public IFeed<CurrentEntityDto> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<string> FileAs => _entityContext.FileAs;

    /// <summary>
    /// A null current entity maps to 0, so bindings always receive an int.
    /// </summary>
    public IFeed<int> EntityId => _entityContext.CurrentEntity.Select(e => e?.Id ?? 0);

    // ---- Header ------------------------------------------------------------------------------

    public IState<SolidColorBrush> HubConnectionBrush => State.Value(this, () => BrushFor(_hub.GaltaroHubConnectionState));

    /// <summary>
    /// Seeded from the service and refreshed by OnAvatarChanged.
    /// </summary>
    public IState<string> UserInitials => State.Value(this, () => _avatarService.Initials);

    /// <summary>
    /// A null byte array from the service becomes an empty list. The cast fixes the state's type to
    /// IImmutableList&lt;byte&gt;, which OnAvatarChanged also sets.
    /// </summary>
    private IState<IImmutableList<byte>> AvatarBytesState => State.Value(this, () => (IImmutableList<byte>)(_avatarService.AvatarBytes ?? []).ToImmutableList());

    /// <summary>The avatar image bytes (empty when the user has none).</summary>
    public IListFeed<byte> AvatarBytes => AvatarBytesState.AsListFeed();

    /// <summary>True when the server is on this machine (a developer's build); set by <see cref="GetLocalBuild"/>.</summary>
    public IState<bool> IsLocalDev => State.Value(this, () => false);

    /// <summary>
    /// Impersonation takes precedence over sandbox. With IsSandbox true and IsImpersonating true
    /// the impersonation brush is used, and with both false the default brush is used.
    /// </summary>
    public IFeed<SolidColorBrush> HeaderBackground => Feed.Combine(_authentication.IsSandbox, _authentication.IsImpersonating)
        .Select(values => values.Item2 ? _impersonationHeaderBrush : values.Item1 ? _sandboxHeaderBrush : _defaultHeaderBrush);

    public IFeed<bool> IsTokenExpiringSoon => _authentication.IsTokenExpiringSoon;

    public IFeed<string> TokenSecondsLeft => _authentication.TokenSecondsLeft.Select(s => s.ToString());

    public IFeed<bool> IsSandbox => _authentication.IsSandbox;

    /// <summary>
    /// Formats the remaining seconds as hours, minutes and seconds; for example, 3725 becomes
    /// 01:02:05.
    /// </summary>
    public IFeed<string> SandboxCountdown => _authentication.SandboxSecondsLeft.Select(s => TimeSpan.FromSeconds(s).ToString(@"hh\:mm\:ss"));

    public IFeed<bool> IsImpersonating => _authentication.IsImpersonating;

    public IFeed<string> ImpersonatingLabel => _authentication.ImpersonatingLabel.Select(l => l ?? string.Empty);

    /// <summary>
    /// Unread messages: the channels' unread counts when the page opens, then one more for every
    /// message the hub pushes until the messaging screen is opened.
    /// </summary>
    public IState<int> NumUnreadMessages => State<int>.Async(this, async ct =>
        (await _messagingService.Channels)?.Sum(c => c.NumUnread) ?? 0);

    /// <summary>Support messages pushed by the hub since the support screen was last opened.</summary>
    public IState<int> NumUnreadSupport => State.Value(this, () => 0);

    // ---- Menu ----------------------------------------------------------------------------------

    /// <summary>The main menu: the registry's "nav.main" tree, limited to the candidates the session's gates allow.</summary>
    public IFeed<NavViewItemMapping> NavViewItemMapping => Feed.Async(async ct =>
    {
        await IsNavLoading.SetAsync(true, ct);
        try
        {
            return NavigationHelper.CreateNavViewItemMapping(_controlRegistry, _navResolver.GetMainCandidates(), (ControlKeyId)"nav.main");
        }
        finally
        {
            await IsNavLoading.SetAsync(false, ct);
        }
    });

    /// <summary>
    /// Raised and lowered only by NavViewItemMapping.
    /// </summary>
    public IState<bool> IsNavLoading => State.Value(this, () => false);

    public IState<bool> IsContentLoading => State.Value(this, () => true);

    /// <summary>
    /// Starts closed on mobile devices and open elsewhere; ToggleMenuOpen flips it from then on.
    /// </summary>
    public IState<bool> IsMenuOpen => State.Value(this, () => !_deviceService.IsMobile);

    public IState<bool> IsActionBarOpen => State.Value(this, () => true);

    public async ValueTask ToggleMenuOpen()
        => await IsMenuOpen.UpdateAsync(open => !open);

    // ---- Time clock ----------------------------------------------------------------------------

    /// <summary>
    /// The tenant's TimeClock capability. The capability list of this build (Galtaro.Data.Dto's CapabilityEnum)
    /// has no TimeClock member, so it is looked up by name and the clock stays off without it.
    /// </summary>
    private bool HasTimeClock => Enum.TryParse<CapabilityEnum>("TimeClock", out var timeClock) && _capabilities.HasCapability(timeClock);

    public IFeed<Visibility> ClockButtonVisibility => Feed.Async(async ct => HasTimeClock ? Visibility.Visible : Visibility.Collapsed);

    /// <summary>
    /// Without the capability the state holds null, which the projections below treat as clocked
    /// out. Otherwise the status is fetched, and a clocked-out status opens the prompt. A null
    /// status leaves the prompt closed, because the property pattern does not match null.
    /// </summary>
    public IState<ClockStatusDto> ClockStatus => State<ClockStatusDto>.Async(this, async ct =>
    {
        if (!HasTimeClock)
            return null!;
        var status = await _client.GaltaroTenant.Clock.GetStatusAsync();
        if (status is { IsClockedIn: false })
            await IsClockInPromptOpen.SetAsync(true, ct);
        return status!;
    });

    /// <summary>
    /// These three projections test only IsClockedIn == true, so a null status and a false flag
    /// both give the clocked-out brush and texts.
    /// </summary>
    public IFeed<SolidColorBrush> ClockBadgeBrush => ClockStatus.Select(s => s?.IsClockedIn == true ? _connectedBrush : _inactiveBrush);

    public IFeed<string> ClockStatusText => ClockStatus.Select(s => s?.IsClockedIn == true ? "Clocked in" : "Clocked out");

    public IFeed<string> ClockToggleText => ClockStatus.Select(s => s?.IsClockedIn == true ? "Clock out" : "Clock in");

    public IState<bool> IsClockInPromptOpen => State.Value(this, () => false);

    /// <summary>
    /// When clocked in, this clocks out and stores the status the API returns. Any other case,
    /// including a null status, takes the same path as the prompt's clock-in.
    /// </summary>
    public async ValueTask ToggleClockAsync(CancellationToken ct)
    {
        var status = await ClockStatus;
        if (status?.IsClockedIn == true)
        {
            var after = await _client.GaltaroTenant.Clock.ClockOutAsync();
            await ClockStatus.SetAsync(after!, ct);
        }
        else
        {
            await ClockInFromPromptAsync(ct);
        }
    }

    /// <summary>
    /// The clock-in call's result is not used; the status is fetched again and stored. The prompt
    /// closes only after that, so an exception from either call leaves it open.
    /// </summary>
    public async ValueTask ClockInFromPromptAsync(CancellationToken ct)
    {
        await _client.GaltaroTenant.Clock.ClockInAsync();
        var status = await _client.GaltaroTenant.Clock.GetStatusAsync();
        await ClockStatus.SetAsync(status!, ct);
        await IsClockInPromptOpen.SetAsync(false, ct);
    }

    // ---- Location sharing ----------------------------------------------------------------------

    public IFeed<Visibility> LocationButtonVisibility => Feed.Async(async ct =>
        _capabilities.HasCapability(CapabilityEnum.LocationTracking) ? Visibility.Visible : Visibility.Collapsed);

    /// <summary>
    /// Seeded from the service and kept current by OnBroadcastStateChanged and by the actions
    /// below.
    /// </summary>
    public IState<bool> IsBroadcasting => State.Value(this, () => _locationBroadcast.IsBroadcasting);

    public IFeed<SolidColorBrush> BroadcastBadgeBrush => IsBroadcasting.Select(on => on ? _connectedBrush : _inactiveBrush);

    public IFeed<string> BroadcastStatusText => IsBroadcasting.Select(on => on ? "Sharing location" : "Not sharing");

    public IFeed<string> BroadcastToggleText => IsBroadcasting.Select(on => on ? "Stop sharing" : "Share location");

    /// <summary>A link to the shared location; the server issues none to this client, so it stays empty.</summary>
    public IState<string> ShareLink => State.Value(this, () => string.Empty);

    /// <summary>
    /// Recomputed each time IsBroadcasting yields a value, reading AutoStopAt at that moment. While
    /// sharing with a stop time it shows the local short time, for example "Sharing until 17:30" in
    /// a 24-hour culture.
    /// </summary>
    public IFeed<string> ShareStatusText => IsBroadcasting.Select(on =>
        on && _locationBroadcast.AutoStopAt is { } until ? $"Sharing until {until.ToLocalTime():t}"
        : on ? "Sharing until stopped"
        : "Your location is not shared");

    /// <summary>
    /// Works as a toggle: a running broadcast is stopped and the duration is ignored; otherwise a
    /// broadcast is started with that duration. The state is then set from the service's own flag,
    /// so a start that did not take effect leaves it false.
    /// </summary>
    public async ValueTask StartBroadcastAsync(TimeSpan? duration, CancellationToken ct)
    {
        if (_locationBroadcast.IsBroadcasting)
            await _locationBroadcast.StopAsync();
        else
            await _locationBroadcast.StartAsync(duration);
        await IsBroadcasting.SetAsync(_locationBroadcast.IsBroadcasting, ct);
    }

    /// <summary>
    /// Only records the acknowledgement with the service; no state in this model changes.
    /// </summary>
    public async ValueTask AcceptBackgroundDisclosureAsync(CancellationToken ct)
    {
        _locationBroadcast.AcknowledgeBackgroundDisclosure();
        await ValueTask.CompletedTask;
    }

    /// <summary>Withdraws consent to background sharing: sharing stops.</summary>
    public async ValueTask RevokeBackgroundDisclosureAsync(CancellationToken ct)
    {
        // After stopping, the state is set to false directly rather than read back from the
        // service.
        await _locationBroadcast.StopAsync();
        await IsBroadcasting.SetAsync(false, ct);
    }

    // ---- Warm-up, session --------------------------------------------------------------------

    public IFeed<bool> WarmupFailed => _authentication.WarmupFailed;

    public async ValueTask RetryWarmupAsync(CancellationToken ct)
        => await _authentication.RetryWarmupAsync(ct);

    public async ValueTask LogoutAsync()
        => await _authentication.LogoutAsync();

    /// <summary>Leaves an impersonated session (the impersonated user is signed out).</summary>
    public async ValueTask ExitImpersonationAsync(CancellationToken ct)
        => await _authentication.LogoutAsync();

    /// <summary>Reads whether the API is served from this machine.</summary>
    public async ValueTask GetLocalBuild(CancellationToken ct)
    {
        // A missing setting, a relative value or a non-loopback host each give false. An absolute
        // URI whose host is localhost or a loopback IP gives true.
        var apiLocation = ServiceLocator.GetService<IConfiguration>()?["ApiLocation"];
        var isLocal = Uri.TryCreate(apiLocation, UriKind.Absolute, out var uri) && uri.IsLoopback;
        await IsLocalDev.SetAsync(isLocal, ct);
    }

    // ---- Update bar ----------------------------------------------------------------------------

    public IState<bool> IsUpdateBarOpen => State.Value(this, () => false);

    public IState<Galtaro.Shell.Services.UpdatePhase> UpdatePhase => State.Value(this, () => Galtaro.Shell.Services.UpdatePhase.Idle);

    public IState<int> UpdateDownloadProgress => State.Value(this, () => 0);

    public IFeed<bool> IsUpdateDownloading => UpdatePhase.Select(p => p == Galtaro.Shell.Services.UpdatePhase.Downloading);

    public IFeed<bool> IsUpdateReady => UpdatePhase.Select(p => p == Galtaro.Shell.Services.UpdatePhase.Ready);

    public IState<bool> IsUpdateAvailable => State.Value(this, () => false);

    public IState<string> UpdateBarTitle => State.Value(this, () => string.Empty);

    public IState<string> UpdateBarMessage => State.Value(this, () => string.Empty);

    public IFeed<string> UpdateBarButtonText => UpdatePhase.Select(p => p == Galtaro.Shell.Services.UpdatePhase.Ready ? "Restart now" : "Download update");

    /// <summary>
    /// Records availability either way but opens the bar only when an update exists, so a negative
    /// result does not close a bar that is already open. The result is also returned to the caller.
    /// </summary>
    public async Task<UpdateCheckResult> CheckForUpdatesNowAsync()
    {
        var result = await _updateService.CheckForUpdateAsync();
        await IsUpdateAvailable.SetAsync(result.IsAvailable);
        if (result.IsAvailable)
        {
            await UpdateBarTitle.SetAsync("Update available");
            await UpdateBarMessage.SetAsync($"Version {result.TargetVersion} is available.");
            await IsUpdateBarOpen.SetAsync(true);
        }
        return result;
    }

    /// <summary>Downloads the pending update, or, once it is downloaded, applies it (the app restarts).</summary>
    public async ValueTask ApplyUpdateAsync(CancellationToken ct)
    {
        // Second press: once the phase is Ready, the update is applied and nothing else runs.
        if (await UpdatePhase == Galtaro.Shell.Services.UpdatePhase.Ready)
        {
            await _updateService.ApplyUpdateAsync();
            return;
        }

        // First press: the phase moves to Downloading before the download starts. Each reported
        // percentage is then written to UpdateDownloadProgress without awaiting, using
        // CancellationToken.None.
        await UpdatePhase.SetAsync(Galtaro.Shell.Services.UpdatePhase.Downloading, ct);
        try
        {
            var progress = new Progress<int>(p => _ = UpdateDownloadProgress.SetAsync(p, CancellationToken.None));
            await _updateService.DownloadUpdateAsync(progress, ct);
            await UpdatePhase.SetAsync(Galtaro.Shell.Services.UpdatePhase.Ready, ct);
            await UpdateBarMessage.SetAsync("The update is downloaded. Restart to apply it.", ct);
        }
        catch (Exception ex)
        {
            // Any failure lands here, including a cancellation through ct. The phase becomes
            // Failed and the exception's message replaces the bar text.
            _logger.LogWarning(ex, "Update download failed");
            await UpdatePhase.SetAsync(Galtaro.Shell.Services.UpdatePhase.Failed, ct);
            await UpdateBarMessage.SetAsync(ex.Message, ct);
        }
    }

    /// <summary>
    /// Only hides the bar; the phase and progress keep their values.
    /// </summary>
    public async ValueTask DismissUpdateAsync(CancellationToken ct)
        => await IsUpdateBarOpen.SetAsync(false, ct);

    // ---- Copy-to-local bar ---------------------------------------------------------------------

    public IState<bool> IsCopyBarOpen => State.Value(this, () => _copyToLocalService.Phase != CopyToLocalPhase.Idle);

    public IState<CopyToLocalPhase> CopyPhase => State.Value(this, () => _copyToLocalService.Phase);

    /// <summary>The copy reports no percentage; the bar stays indeterminate while it runs.</summary>
    public IState<int> CopyProgress => State.Value(this, () => 0);

    public IState<string> CopyMessage => State.Value(this, () => _copyToLocalService.Message ?? string.Empty);

    public IState<string> CopyTenantName => State.Value(this, () => _copyToLocalService.TenantName ?? string.Empty);

    /// <summary>
    /// Running and indeterminate use the same test, because the copy reports no percentage.
    /// </summary>
    public IFeed<bool> IsCopyRunning => CopyPhase.Select(p => p == CopyToLocalPhase.BackingUp);

    public IFeed<bool> IsCopyComplete => CopyPhase.Select(p => p == CopyToLocalPhase.Completed);

    public IFeed<bool> IsCopyFailed => CopyPhase.Select(p => p == CopyToLocalPhase.Failed);

    public IFeed<bool> IsCopyProgressIndeterminate => CopyPhase.Select(p => p == CopyToLocalPhase.BackingUp);

    /// <summary>
    /// Idle, and any phase not listed, gives an empty title.
    /// </summary>
    public IFeed<string> CopyBarTitle => CopyPhase.Select(p => p switch
    {
        CopyToLocalPhase.BackingUp => "Copying tenant…",
        CopyToLocalPhase.Completed => "Copy finished",
        CopyToLocalPhase.Failed => "Copy failed",
        _ => string.Empty,
    });

    public IFeed<string> CopyBarButtonText => CopyPhase.Select(_ => "OK");

    /// <summary>
    /// The OK button appears only once the copy has ended, whether it succeeded or failed.
    /// </summary>
    public IFeed<bool> ShowCopyBarButton => CopyPhase.Select(p => p is CopyToLocalPhase.Completed or CopyToLocalPhase.Failed);

    /// <summary>
    /// Unlike DismissCopyBarAsync, this tells the service first. DismissCopyBarAsync only hides the
    /// bar locally, so the next Changed event reopens it while the phase is not Idle.
    /// </summary>
    public async ValueTask AcknowledgeCopyAsync(CancellationToken ct)
    {
        _copyToLocalService.Acknowledge();
        await IsCopyBarOpen.SetAsync(false, ct);
    }

    public async ValueTask DismissCopyBarAsync(CancellationToken ct)
        => await IsCopyBarOpen.SetAsync(false, ct);

    // ---- Sandbox job bar -----------------------------------------------------------------------

    public IState<bool> IsSandboxJobBarOpen => State.Value(this, () => _sandboxProgress.Phase != SandboxProgressPhase.Idle);

    public IState<SandboxProgressPhase> SandboxJobPhase => State.Value(this, () => _sandboxProgress.Phase);

    public IState<string> SandboxJobMessage => State.Value(this, () => _sandboxProgress.Message ?? string.Empty);

    public IState<string> SandboxJobTenant => State.Value(this, () => _sandboxProgress.TenantName ?? string.Empty);

    public IState<string> SandboxJobVerb => State.Value(this, () => _sandboxProgress.Verb ?? string.Empty);

    public IFeed<bool> IsSandboxJobRunning => SandboxJobPhase.Select(p => p == SandboxProgressPhase.Running);

    public IFeed<string> SandboxJobBarTitle => SandboxJobPhase.Select(p => p switch
    {
        SandboxProgressPhase.Running => "Sandbox job running",
        SandboxProgressPhase.Completed => "Sandbox job finished",
        SandboxProgressPhase.Failed => "Sandbox job failed",
        _ => string.Empty,
    });

    public IFeed<string> SandboxJobBarButtonText => SandboxJobPhase.Select(_ => "OK");

    public IFeed<bool> ShowSandboxJobBarButton => SandboxJobPhase.Select(p => p is SandboxProgressPhase.Completed or SandboxProgressPhase.Failed);

    /// <summary>
    /// A running job is never dismissed on the service side, but the bar still closes. The job's
    /// next Changed event opens it again, because its phase is not Idle.
    /// </summary>
    public async ValueTask DismissSandboxJobBarAsync(CancellationToken ct)
    {
        if (_sandboxProgress.Phase != SandboxProgressPhase.Running)
            _sandboxProgress.Dismiss();
        await IsSandboxJobBarOpen.SetAsync(false, ct);
    }

    // ---- Event handlers (services raise them on any thread) -------------------------------------

    private void OnHubConnectionStateChanged(object? sender, HubConnectionState state)
        => OnUi(() => _ = HubConnectionBrush.SetAsync(BrushFor(state), CancellationToken.None));

    /// <summary>
    /// Both the category and the method must match, so a Message-category push with any other
    /// method changes no counter. The increment is queued to the UI thread.
    /// </summary>
    private void OnHubMessageReceived(object? sender, HubToastMessage message)
    {
        var counter = message.Category switch
        {
            HubToastCategory.Message when message.Method == "receive-message" => NumUnreadMessages,
            HubToastCategory.Support when message.Method == "receive-support-message" => NumUnreadSupport,
            _ => null,
        };
        if (counter is not null)
            OnUi(() => _ = counter.UpdateAsync(n => n + 1, CancellationToken.None));
    }

    /// <summary>
    /// Initials and avatar bytes are set in that order. Each is read from the service when the
    /// queued work runs, not when the event fired.
    /// </summary>
    private void OnAvatarChanged(object? sender, EventArgs e) => OnUi(async () =>
    {
        await UserInitials.SetAsync(_avatarService.Initials, CancellationToken.None);
        await AvatarBytesState.SetAsync((_avatarService.AvatarBytes ?? []).ToImmutableList(), CancellationToken.None);
    });

    /// <summary>
    /// Every copy field is read from the service when the queued work runs. The bar's open state is
    /// recomputed last, from the phase.
    /// </summary>
    private void OnCopyChanged(object? sender, EventArgs e) => OnUi(async () =>
    {
        await CopyPhase.SetAsync(_copyToLocalService.Phase, CancellationToken.None);
        await CopyMessage.SetAsync(_copyToLocalService.Message ?? string.Empty, CancellationToken.None);
        await CopyTenantName.SetAsync(_copyToLocalService.TenantName ?? string.Empty, CancellationToken.None);
        await IsCopyBarOpen.SetAsync(_copyToLocalService.Phase != CopyToLocalPhase.Idle, CancellationToken.None);
    });

    /// <summary>
    /// The sandbox job counterpart of OnCopyChanged; a phase other than Idle reopens a dismissed
    /// bar.
    /// </summary>
    private void OnSandboxJobChanged(object? sender, EventArgs e) => OnUi(async () =>
    {
        await SandboxJobPhase.SetAsync(_sandboxProgress.Phase, CancellationToken.None);
        await SandboxJobMessage.SetAsync(_sandboxProgress.Message ?? string.Empty, CancellationToken.None);
        await SandboxJobTenant.SetAsync(_sandboxProgress.TenantName ?? string.Empty, CancellationToken.None);
        await SandboxJobVerb.SetAsync(_sandboxProgress.Verb ?? string.Empty, CancellationToken.None);
        await IsSandboxJobBarOpen.SetAsync(_sandboxProgress.Phase != SandboxProgressPhase.Idle, CancellationToken.None);
    });

    /// <summary>
    /// Uses the flag carried by the event rather than reading the service.
    /// </summary>
    private void OnBroadcastStateChanged(object? sender, bool isBroadcasting)
        => OnUi(() => _ = IsBroadcasting.SetAsync(isBroadcasting, CancellationToken.None));

    /// <summary>
    /// A null state, or any value not listed, maps to the inactive brush; Connecting and
    /// Reconnecting share one brush.
    /// </summary>
    private SolidColorBrush BrushFor(HubConnectionState? state) => state switch
    {
        HubConnectionState.Connected => _connectedBrush,
        HubConnectionState.Connecting or HubConnectionState.Reconnecting => _connectingBrush,
        HubConnectionState.Disconnected => _disconnectedBrush,
        _ => _inactiveBrush,
    };

    /// <summary>
    /// Runs the action inline when already on the dispatcher thread or when there is no dispatcher.
    /// Otherwise it queues the action on the dispatcher captured in the constructor.
    /// </summary>
    private void OnUi(Action action)
    {
        if (_dispatcher is null || _dispatcher.HasThreadAccess)
            action();
        else
            _dispatcher.TryEnqueue(() => action());
    }

    /// <summary>
    /// Removes the six handlers added in the constructor; states and services are left as they are.
    /// </summary>
    public void Dispose()
    {
        _hub.OnConnectionStateChanged -= OnHubConnectionStateChanged;
        _hub.HubMessageReceived -= OnHubMessageReceived;
        _avatarService.Changed -= OnAvatarChanged;
        _copyToLocalService.Changed -= OnCopyChanged;
        _sandboxProgress.Changed -= OnSandboxJobChanged;
        _locationBroadcast.BroadcastStateChanged -= OnBroadcastStateChanged;
    }
}
