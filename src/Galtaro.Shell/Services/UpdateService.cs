/*
 * Checks for, downloads and applies application updates, branching on the operating system. On
 * Windows and Linux a configured feed URL drives a lazily created Velopack UpdateManager; a
 * successful check stages the UpdateInfo that DownloadUpdateAsync fetches and ApplyUpdateAsync
 * installs before restarting, and a flag lets a repeated download of the same release be skipped.
 * On macOS a JSON manifest is fetched and, when it names another build with an http(s) link, that
 * link is kept for ApplyUpdateAsync to open. Checks turn exceptions into result records instead of
 * throwing.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Velopack;
using Velopack.Sources;

namespace Galtaro.Shell.Services;

/// <summary>
/// Velopack-backed implementation of <see cref="IUpdateService"/>.
/// </summary>
/// <remarks>
/// The feed URL is taken from configuration rather than hard-coded; when it is missing
/// the check returns <c>FeedNotConfigured</c>. The <see cref="UpdateManager"/> is created
/// lazily against a <see cref="SimpleWebSource"/>, and any failure is logged and surfaced
/// as a non-blocking result.
/// </remarks>
public class UpdateService : IUpdateService
{
    /// <summary>
    /// One shared HttpClient for all instances, used only for the macOS manifest request.
    /// </summary>
    private static readonly HttpClient _httpClient = new();

    private readonly IConfiguration _configuration;
    private readonly ILogger<UpdateService> _logger;

    /// <summary>
    /// Created on the first non-macOS check and reused afterwards, so later checks keep the feed
    /// URL it was built with even if configuration changes.
    /// </summary>
    private UpdateManager? _manager;
    /// <summary>
    /// Set by the last check that found an update; a check that finds none or fails leaves the
    /// previous value in place.
    /// </summary>
    private UpdateInfo? _pendingUpdate;
    /// <summary>
    /// Set only when a macOS check finds a usable link and never cleared by later checks.
    /// </summary>
    private string? _macDownloadUrl;
    /// <summary>
    /// True once the staged release is downloaded; cleared when a check stages a different target
    /// version.
    /// </summary>
    private bool _isDownloaded;

    public UpdateService(IConfiguration configuration, ILogger<UpdateService> logger)
    {
        _configuration = configuration;
        _logger = logger;
    }

    /// <inheritdoc />
    public async Task<UpdateCheckResult> CheckForUpdateAsync()
    {
        // macOS takes the manifest path and never touches the Velopack manager.
        if (OperatingSystem.IsMacOS())
        {
            return await CheckMacUpdateAsync();
        }

        var feedKey = OperatingSystem.IsLinux() ? "LinuxUpdateCheckUrl" : "WindowsUpdateCheckUrl";
        var feedUrl = _configuration[feedKey];
        if (string.IsNullOrEmpty(feedUrl))
        {
            _logger.LogWarning("UpdateService: {FeedKey} is not configured; skipping check.", feedKey);
            return new UpdateCheckResult(
                UpdateAvailable: false,
                Reason: UpdateCheckReason.FeedNotConfigured,
                FeedUrl: null,
                CurrentVersion: null,
                AvailableVersion: null,
                Error: null,
                IsMandatory: false);
        }

        try
        {
            // The manager is built only once; a constructor failure is caught below and reported
            // as Failed.
            _manager ??= new UpdateManager(new SimpleWebSource(feedUrl));
            var currentVersion = _manager.CurrentVersion?.ToString();

            // When the app is not Velopack-installed the feed is never queried.
            if (!_manager.IsInstalled)
            {
                _logger.LogInformation("UpdateService: app is not Velopack-installed; skipping check.");
                return new UpdateCheckResult(
                    UpdateAvailable: false,
                    Reason: UpdateCheckReason.NotInstalled,
                    FeedUrl: feedUrl,
                    CurrentVersion: currentVersion,
                    AvailableVersion: null,
                    Error: null,
                    IsMandatory: false);
            }

            _logger.LogInformation(
                "UpdateService: checking {FeedUrl} (current {Version})",
                feedUrl,
                _manager.CurrentVersion);

            var info = await _manager.CheckForUpdatesAsync();
            // A null result means the feed has no newer release; an earlier staged update stays as
            // it was.
            if (info == null)
            {
                _logger.LogInformation("UpdateService: no update available.");
                return new UpdateCheckResult(
                    UpdateAvailable: false,
                    Reason: UpdateCheckReason.NoUpdate,
                    FeedUrl: feedUrl,
                    CurrentVersion: currentVersion,
                    AvailableVersion: null,
                    Error: null,
                    IsMandatory: false);
            }

            // Equals treats two null versions as equal. A different target version means any
            // earlier download was for another release, so the flag is cleared; the same version
            // keeps it and DownloadUpdateAsync can skip the network.
            if (!Equals(_pendingUpdate?.TargetFullRelease?.Version, info.TargetFullRelease?.Version))
            {
                _isDownloaded = false;
            }
            _pendingUpdate = info;
            var availableVersion = info.TargetFullRelease?.Version?.ToString();
            _logger.LogInformation("UpdateService: update available ({Version}).", availableVersion);
            return new UpdateCheckResult(
                UpdateAvailable: true,
                Reason: UpdateCheckReason.UpdateAvailable,
                FeedUrl: feedUrl,
                CurrentVersion: currentVersion,
                AvailableVersion: availableVersion,
                Error: null,
                IsMandatory: false);
        }
        catch (Exception ex)
        {
            // Any exception, from the constructor, IsInstalled or the feed request, becomes a
            // Failed result carrying its message; CurrentVersion is read null-safely because the
            // manager may not exist.
            _logger.LogWarning(ex, "UpdateService: check failed for {FeedUrl}.", feedUrl);
            return new UpdateCheckResult(
                UpdateAvailable: false,
                Reason: UpdateCheckReason.Failed,
                FeedUrl: feedUrl,
                CurrentVersion: _manager?.CurrentVersion?.ToString(),
                AvailableVersion: null,
                Error: ex.Message,
                IsMandatory: false);
        }
    }

    private async Task<UpdateCheckResult> CheckMacUpdateAsync()
    {
        var manifestUrl = _configuration["MacUpdateCheckUrl"];
        if (string.IsNullOrEmpty(manifestUrl))
        {
            _logger.LogWarning("UpdateService: MacUpdateCheckUrl is not configured; skipping check.");
            return new UpdateCheckResult(false, UpdateCheckReason.FeedNotConfigured, null, null, null, null, false);
        }

        try
        {
            // Appends the current Unix time in seconds as a query value, so each request URL
            // differs and a cache keyed on the URL cannot return an older manifest.
            var response = await _httpClient.GetStringAsync($"{manifestUrl}?t={DateTimeOffset.UtcNow.ToUnixTimeSeconds()}");
            using var doc = JsonDocument.Parse(response);
            var root = doc.RootElement;
            // GetProperty throws when buildId is missing, which lands in the catch as a Failed
            // result; downloadUrl and versionName are optional.
            var buildId = root.GetProperty("buildId").GetString();
            var downloadUrl = root.TryGetProperty("downloadUrl", out var du) ? du.GetString() : null;
            var versionName = root.TryGetProperty("versionName", out var vn) ? vn.GetString() : null;

            // A buildId equal to the fixed value these results report as CurrentVersion gives
            // NoUpdate; because this is plain string equality, any other buildId counts as an
            // update.
            if (buildId == "31730331355")
            {
                return new UpdateCheckResult(
                    UpdateAvailable: false,
                    Reason: UpdateCheckReason.NoUpdate,
                    FeedUrl: manifestUrl,
                    CurrentVersion: "31730331355",
                    AvailableVersion: buildId,
                    Error: null,
                    IsMandatory: false);
            }

            // A different build with no link, or below with a non-http(s) link, is reported as
            // NoUpdate rather than Failed, and _macDownloadUrl keeps its earlier value.
            if (string.IsNullOrEmpty(downloadUrl))
            {
                _logger.LogWarning("UpdateService: macOS manifest reports build {Build} but has no downloadUrl; skipping.", buildId);
                return new UpdateCheckResult(
                    UpdateAvailable: false,
                    Reason: UpdateCheckReason.NoUpdate,
                    FeedUrl: manifestUrl,
                    CurrentVersion: "31730331355",
                    AvailableVersion: buildId,
                    Error: null,
                    IsMandatory: false);
            }

            if (!IsWebUrl(downloadUrl))
            {
                _logger.LogWarning("UpdateService: macOS manifest reports build {Build} but its downloadUrl is not an http(s) URL; skipping.", buildId);
                return new UpdateCheckResult(
                    UpdateAvailable: false,
                    Reason: UpdateCheckReason.NoUpdate,
                    FeedUrl: manifestUrl,
                    CurrentVersion: "31730331355",
                    AvailableVersion: buildId,
                    Error: null,
                    IsMandatory: false);
            }

            _macDownloadUrl = downloadUrl;
            // The staged link is what ApplyUpdateAsync later opens; AvailableVersion shows
            // versionName when present, else the raw buildId.
            return new UpdateCheckResult(
                UpdateAvailable: true,
                Reason: UpdateCheckReason.UpdateAvailable,
                FeedUrl: manifestUrl,
                CurrentVersion: "31730331355",
                AvailableVersion: versionName ?? buildId,
                Error: null,
                IsMandatory: false);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "UpdateService: macOS update check failed for {Url}.", manifestUrl);
            return new UpdateCheckResult(
                UpdateAvailable: false,
                Reason: UpdateCheckReason.Failed,
                FeedUrl: manifestUrl,
                CurrentVersion: "31730331355",
                AvailableVersion: null,
                Error: ex.Message,
                IsMandatory: false);
        }
    }

    private static bool IsWebUrl(string url)
    {
        // Requires an absolute URI with the http or https scheme; relative paths and other schemes
        // such as file return false.
        return Uri.TryCreate(url, UriKind.Absolute, out var uri)
            && (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp);
    }

    /// <inheritdoc />
    public async Task DownloadUpdateAsync(IProgress<int>? progress = null, CancellationToken ct = default)
    {
        if (OperatingSystem.IsMacOS())
        {
            // Nothing is fetched in-app on macOS, so progress goes straight to 100.
            progress?.Report(100);
            return;
        }
        // Without a prior successful check there is nothing to download; returns without error or
        // progress.
        if (_manager == null || _pendingUpdate == null)
        {
            _logger.LogWarning("UpdateService: download requested but no pending update is staged.");
            return;
        }

        // Same release already downloaded: report completion and skip the network.
        if (_isDownloaded)
        {
            progress?.Report(100);
            return;
        }

        _logger.LogInformation(
            "UpdateService: downloading update {Version}.",
            _pendingUpdate.TargetFullRelease?.Version);
        // Velopack's percentage callback is forwarded; cancellation or a download failure
        // propagates to the caller and leaves _isDownloaded false.
        await _manager.DownloadUpdatesAsync(
            _pendingUpdate,
            p => progress?.Report(p),
            ct);
        _isDownloaded = true;
        _logger.LogInformation("UpdateService: download complete; ready to apply.");
    }

    /// <inheritdoc />
    public Task ApplyUpdateAsync()
    {
        if (OperatingSystem.IsMacOS())
        {
            var url = _macDownloadUrl;
            // Rechecks the staged URL so only an http(s) link reaches the open command.
            if (string.IsNullOrEmpty(url) || !IsWebUrl(url))
            {
                _logger.LogWarning("UpdateService: macOS apply requested but no download URL is staged.");
                return Task.CompletedTask;
            }

            try
            {
                // The argument-list overload passes the URL as one argument to the macOS open
                // command; a failure to start it is only logged.
                Process.Start("open", new[] { url });
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "UpdateService: failed to open macOS download URL {Url}.", url);
            }

            return Task.CompletedTask;
        }

        // No staged update: nothing to apply, and unlike the download path this returns without
        // logging.
        if (_manager == null || _pendingUpdate == null)
        {
            return Task.CompletedTask;
        }

        if (!_isDownloaded)
        {
            // Callers should call DownloadUpdateAsync first. If they did not, do a
            // best-effort download before applying.
            _logger.LogWarning("UpdateService: ApplyUpdate called without a prior Download; falling back to download-then-apply.");
            // Returns the fallback task, so a caller that awaits it waits for the download before
            // the restart.
            return ApplyWithImplicitDownloadAsync();
        }

        // Velopack replaces (or stages) the update and restarts the app. This
        // does not return on success.
        _manager.ApplyUpdatesAndRestart(_pendingUpdate);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Best-effort download + apply for callers that did not call
    /// <see cref="DownloadUpdateAsync"/> first. Not part of the public contract.
    /// </summary>
    private async Task ApplyWithImplicitDownloadAsync()
    {
        // Runs the normal download path, which sets _isDownloaded, then applies the same staged
        // update; ApplyUpdateAsync has already checked both fields, and a throwing download skips
        // the apply.
        await DownloadUpdateAsync();
        _manager!.ApplyUpdatesAndRestart(_pendingUpdate);
    }
}
