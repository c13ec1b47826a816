namespace Galtaro.Shell.Services;

using Microsoft.Extensions.Logging;
using Velopack;
using Velopack.Sources;
using Galtaro.Data.Dto.WhatsNew;

/// <summary>
/// Production <see cref="IUpdateCoordinator"/>. It combines the availability check, which decides
/// <i>whether an update exists at all</i>, with the background download, which fetches the update
/// once one exists. The first check runs right away, then every 30 minutes, and an available update
/// goes straight into the download where background downloads are supported.
/// </summary>
public sealed class UpdateCoordinator : IUpdateCoordinator
{
    private static readonly TimeSpan PollInterval = TimeSpan.FromMinutes(30);

    /// <summary>
    /// How long a discovered update may wait for its impact rating before the banner opens
    /// with the default rating.
    /// </summary>
    private static readonly TimeSpan ImpactGrace = TimeSpan.FromSeconds(10);

    private readonly IUpdateService _updateService;
    private readonly ILogger<UpdateCoordinator> _logger;
    private readonly IWhatsNewService _whatsNew;

    private int _started;
    private bool _dismissedDuringDownload;

    // Impact staging. _lastAvailable is set before the impact is known; the impact
    // only counts for the version it was rated for.
    private UpdateCheckResult _lastAvailable;
    private bool _barWanted;
    private WhatsNewImpactEnum? _impact;
    private string _impactForVersion;
    private bool _impactKnown;

    // An explicit check reveals the banner even for a Minor update: while the check is
    // running (_minorRevealPending), and afterwards for the version it found.
    private string _minorRevealedFor;
    private bool _minorRevealPending;
    private bool MinorRevealed =>
        _minorRevealPending || _minorRevealedFor is { } v && v == _lastAvailable?.TargetVersion;

    /// <summary>
    /// True while the impact of the current available update is not yet known, someone can show
    /// the pending release, and the grace window since the version was found has not passed.
    /// </summary>
    private DateTime _versionFoundAt;
    private bool AwaitingImpact =>
        (!_impactKnown || _impactForVersion != _lastAvailable?.TargetVersion)
        && _whatsNew.CanShowPending
        && DateTime.UtcNow - _versionFoundAt < ImpactGrace;

    // A failed download is retried a few times by re-running the check after a short delay.
    private const int MaxQuickRetries = 3;
    private int _quickRetries;
    private static readonly TimeSpan QuickRetryDelay = TimeSpan.FromMinutes(2);

    private readonly SemaphoreSlim _checkGate = new(1, 1);

    public UpdatePhase Phase { get; private set; } = UpdatePhase.Idle;
    public int Progress { get; private set; }
    public bool IsPreparing { get; private set; }

    // The banner is open when it is wanted and either an explicit check revealed it, or the
    // update is not Minor and its impact is no longer awaited. Minor updates surface through
    // MinorIndicator instead.
    public bool IsBarOpen => _barWanted && (MinorRevealed
        || (Impact != WhatsNewImpactEnum.Minor && !AwaitingImpact));
    public WhatsNewImpactEnum Impact => _impactKnown && _impactForVersion == _lastAvailable?.TargetVersion
        ? _impact ?? WhatsNewImpactEnum.Standard
        : WhatsNewImpactEnum.Standard;

    /// <summary>
    /// Rates the current available update. Only a change in the effective impact or in the
    /// banner's visibility raises <see cref="Changed"/>.
    /// </summary>
    public void SetImpact(WhatsNewImpactEnum? impact)
    {
        var before = (Impact, IsBarOpen);
        _impact = impact;
        _impactForVersion = _lastAvailable?.TargetVersion;
        _impactKnown = _lastAvailable is not null;

        if (Impact != before.Impact || IsBarOpen != before.IsBarOpen)
        {
            _logger.LogInformation(
                "UpdateCoordinator: waiting update {Version} rated {Impact}.",
                _impactForVersion, Impact);
            RaiseChanged();
        }
    }
    public bool IsUpdateWaiting { get; private set; }

    /// <summary>
    /// Whether this client can download an update while running. False when macOS updates are manual.
    /// </summary>
    public static bool SupportsBackgroundDownload => !MacUpdateMode.IsManual;

    public event EventHandler? Changed;

    /// <summary>Fires after every check attempt with whether a release is available.</summary>
    public event EventHandler<bool>? Checked;

    public UpdateCoordinator(IUpdateService updateService, IWhatsNewService whatsNew, ILogger<UpdateCoordinator> logger)
    {
        _updateService = updateService;
        _whatsNew = whatsNew;
        _logger = logger;
    }

    /// <summary>
    /// Every "update available" result goes through here first: the first one for a
    /// version starts the impact grace window.
    /// </summary>
    private void StageAvailable(UpdateCheckResult result)
    {
        var firstOfThisVersion = _lastAvailable?.TargetVersion != result.TargetVersion || _lastAvailable is null;
        _lastAvailable = result;
        if (!firstOfThisVersion)
        {
            return;
        }
        _versionFoundAt = DateTime.UtcNow;
        // The grace window must end in a re-render, otherwise the banner would stay hidden
        // until something else changes. +250 ms covers the dispatcher hop.
        _ = Task.Delay(ImpactGrace + TimeSpan.FromMilliseconds(250)).ContinueWith(_ => RaiseChanged(), TaskScheduler.Default);
    }

    public void Start()
    {
        // Interlocked.Exchange makes Start idempotent across threads: only the first caller starts
        // the poll loop, later calls return without a second timer.
        if (Interlocked.Exchange(ref _started, 1) == 1)
        {
            return;
        }

        // Off the calling thread.
        _ = Task.Run(PollAsync);
    }

    private async Task PollAsync()
    {
        try
        {
            // The first check runs before the timer is created, so an update is found at startup
            // instead of thirty minutes later.
            await CheckAsync();

            using var timer = new PeriodicTimer(PollInterval);
            while (await timer.WaitForNextTickAsync())
            {
                await CheckAsync();
            }
        }
        catch (Exception ex)
        {
            // Any exception escaping CheckAsync ends polling for the rest of the session; only a
            // manual check or a quick retry runs a check after this.
            _logger.LogError(ex, "UpdateCoordinator: poll loop terminated unexpectedly.");
        }
    }

    public async Task<UpdateCheckResult?> CheckNowAsync()
    {
        _logger.LogInformation("UpdateCoordinator: manual update check requested.");
        var before = IsBarOpen;
        // Setting the pending flag before the check lets a Minor update already staged show its
        // banner while the check runs.
        _minorRevealPending = true;
        if (IsBarOpen != before) RaiseChanged();
        UpdateCheckResult? result = null;
        try
        {
            result = await CheckAsync();
            return result;
        }
        finally
        {
            before = IsBarOpen;
            _minorRevealPending = false;
            // The reveal sticks only to the version this explicit check found; a later, different
            // version is subject to the Minor rule again.
            _minorRevealedFor = result?.IsAvailable == true ? _lastAvailable?.TargetVersion : null;
            if (IsBarOpen != before) RaiseChanged();
        }
    }

    private async Task<UpdateCheckResult?> CheckAsync()
    {
        // The gate serialises the poll loop, manual checks, retries and ApplyAsync, so staging and
        // phase changes never interleave.
        await _checkGate.WaitAsync();
        try
        {
            // While downloading, don't probe again: re-surface the staged version instead;
            // the download in flight is untouched.
            if (Phase == UpdatePhase.Downloading && _lastAvailable is not null)
            {
                // Re-opening the banner here undoes an earlier Dismiss for the version being
                // downloaded.
                SetBarOpen(true);
                Checked?.Invoke(this, true);
                return _lastAvailable;
            }
            // When an update is already staged (Ready), only a different newer version replaces it.
            var stagedVersion = Phase == UpdatePhase.Ready ? _lastAvailable?.TargetVersion : null;

            UpdateCheckResult result;
            try
            {
                result = await _updateService.CheckForUpdateAsync();
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "UpdateCoordinator: update check failed.");
                // A failed check becomes an ordinary "not available" result, so Checked still
                // fires and the caller never sees the exception.
                result = new UpdateCheckResult(false, UpdateCheckReason.Failed, null, null, null, ex.Message, false);
            }

            if (stagedVersion is not null)
            {
                // The same version, no update or a failed check all keep the staged build, and the
                // caller receives the staged result rather than the fresh one.
                if (result.IsAvailable && result.TargetVersion is not null && result.TargetVersion != stagedVersion)
                {
                    _logger.LogInformation(
                        "UpdateCoordinator: {Newer} superseded staged update {Staged}; downloading the newer build.",
                        result.TargetVersion, stagedVersion);
                    StageAvailable(result);
                    SetBarOpen(true);
                    // Phase is Ready here, so BeginDownload proceeds and the newer build replaces
                    // the staged one.
                    BeginDownload();
                }
                else
                {
                    SetBarOpen(true);
                    result = _lastAvailable;
                }
                Checked?.Invoke(this, true);
                return result;
            }

            if (result.IsAvailable)
            {
                StageAvailable(result);
                IsUpdateWaiting = true;
                SetBarOpen(true);
                // Downloading is excluded so a second download never starts; Ready is handled
                // above.
                if (SupportsBackgroundDownload && Phase is UpdatePhase.Idle or UpdatePhase.Failed)
                {
                    BeginDownload();
                }
            }

            Checked?.Invoke(this, result.IsAvailable);
            return result;
        }
        finally
        {
            _checkGate.Release();
        }
    }

    /// <summary>
    /// Fire-and-forget start: the download runs in the background and reports its
    /// progress and result through <see cref="Changed"/>.
    /// </summary>
    private void BeginDownload()
    {
        // Guards against a second concurrent RunDownloadAsync; unlike DownloadAsync it lets a
        // Ready phase be overwritten by a newer version.
        if (Phase == UpdatePhase.Downloading)
        {
            return;
        }

        Progress = 0;
        IsPreparing = false;
        Phase = UpdatePhase.Downloading;
        RaiseChanged();
        _ = Task.Run(RunDownloadAsync);
    }

    private async Task DownloadAsync()
    {
        // Also refuses Ready, so an explicit apply never re-downloads an update that is already
        // staged.
        if (Phase is UpdatePhase.Downloading or UpdatePhase.Ready)
        {
            return;
        }

        Progress = 0;
        IsPreparing = false;
        Phase = UpdatePhase.Downloading;
        RaiseChanged();
        await RunDownloadAsync();
    }

    private async Task RunDownloadAsync()
    {
        try
        {
            var reporter = new InlineProgress(p =>
            {
                // -1 means the bytes are in and the update is being prepared;
                // the bar turns indeterminate (IsPreparing).
                if (p == -1)
                {
                    Progress = 100;
                    IsPreparing = true;
                }
                else
                {
                    Progress = p;
                    IsPreparing = false;
                }

                RaiseChanged();
            });
            await _updateService.DownloadUpdateAsync(reporter);
            Progress = 100;
            IsPreparing = false;
            Phase = UpdatePhase.Ready;
            // A success resets the retry budget, so a later failure gets three more quick retries.
            _quickRetries = 0;
            _logger.LogInformation("UpdateCoordinator: update downloaded; waiting for the user to restart.");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "UpdateCoordinator: update download failed.");
            IsPreparing = false;
            Phase = UpdatePhase.Failed;
            // IsUpdateWaiting and the staged version stay set on failure, so the banner can still
            // offer a manual retry through ApplyAsync.
            ScheduleQuickRetry();
        }

        if (_dismissedDuringDownload)
        {
            // Dismissed mid-download: show the bar again now that the download has settled.
            _dismissedDuringDownload = false;
            // The flag is consumed once; a later Dismiss during another download sets it again.
            _barWanted = true;
        }
        RaiseChanged();
    }

    private void ScheduleQuickRetry()
    {
        if (!SupportsBackgroundDownload || _quickRetries >= MaxQuickRetries)
        {
            return;
        }

        _quickRetries++;
        _logger.LogInformation("UpdateCoordinator: retrying the download in {Delay} (attempt {Attempt} of {Max}).",
            QuickRetryDelay, _quickRetries, MaxQuickRetries);
        _ = Task.Delay(QuickRetryDelay).ContinueWith(async _ =>
        {
            // Skipped if something else has already moved the phase on, such as a manual apply
            // that restarted the download.
            if (Phase == UpdatePhase.Failed)
            {
                // Retrying through CheckAsync rather than downloading directly re-confirms the
                // update still exists and picks up a newer version if there is one.
                await CheckAsync();
            }
        }, TaskScheduler.Default).Unwrap();
    }

    public async Task ApplyAsync()
    {
        if (MacUpdateMode.IsManual)
        {
            // Manual update mode: apply directly, then close the banner.
            await _updateService.ApplyUpdateAsync();
            SetBarOpen(false);
            return;
        }

        if (Phase == UpdatePhase.Ready)
        {
            // Re-read the phase under the gate so a concurrent check cannot change the staged update.
            await _checkGate.WaitAsync();
            try
            {
                // Re-checked because a check holding the gate may have switched the phase to
                // Downloading for a newer build.
                if (Phase == UpdatePhase.Ready)
                {
                    await _updateService.ApplyUpdateAsync();
                    return;
                }
            }
            finally
            {
                _checkGate.Release();
            }
        }

        // Idle / Failed / a download still running: download first.
        if (Phase == UpdatePhase.Downloading)
        {
            return;  // already running; banner shows progress
        }

        await DownloadAsync();
    }

    /// <summary>Whether the small Minor-update indicator is offered. Off when macOS updates are manual.</summary>
    public static bool SupportsMinorIndicator => !MacUpdateMode.IsManual;

    /// <summary>
    /// Shown only while the banner is closed, so the indicator and the banner never appear together
    /// for the same update.
    /// </summary>
    public MinorUpdateIndicator MinorIndicator => SupportsMinorIndicator && !IsBarOpen && Impact == WhatsNewImpactEnum.Minor
        && _lastAvailable is not null && _minorIndicatorDismissedFor != _lastAvailable.TargetVersion
        ? Phase switch
        {
            UpdatePhase.Downloading => MinorUpdateIndicator.Downloading,
            UpdatePhase.Ready => MinorUpdateIndicator.Ready,
            _ => MinorUpdateIndicator.None,
        }
        : MinorUpdateIndicator.None;

    // Per-version, never persisted.
    private string? _minorIndicatorDismissedFor;

    public void DismissMinorIndicator()
    {
        // Repeat dismissals of the same version neither log nor raise Changed.
        if (_lastAvailable is null || _minorIndicatorDismissedFor == _lastAvailable.TargetVersion)
        {
            return;
        }
        _minorIndicatorDismissedFor = _lastAvailable.TargetVersion;
        _logger.LogInformation("UpdateCoordinator: Minor update {Version} indicator dismissed.", _minorIndicatorDismissedFor);
        RaiseChanged();
    }

    public void Dismiss()
    {
        // A Major update cannot be dismissed.
        if (Impact == WhatsNewImpactEnum.Major)
        {
            return;
        }

        // Remember that a download was in flight so Ready can re-show the bar.
        if (Phase == UpdatePhase.Downloading)
        {
            _dismissedDuringDownload = true;
        }
        SetBarOpen(false);
    }

    private void SetBarOpen(bool open)
    {
        // Only a real change raises Changed, so repeated SetBarOpen(true) from every poll does not
        // cause re-renders.
        if (_barWanted == open)
        {
            return;
        }
        _barWanted = open;
        RaiseChanged();
    }

    private void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);

    /// <summary>Minimal synchronous <see cref="IProgress{T}"/>: keeps the callback on the calling thread.</summary>
    private sealed class InlineProgress(Action<int> report) : IProgress<int>
    {
        /// <summary>
        /// Progress callbacks run on the download's thread, so Changed subscribers must marshal to
        /// the UI themselves.
        /// </summary>
        public void Report(int value) => report.Invoke(value);
    }
}
