namespace Galtaro.Shell.Services;

/// <summary>Checks the update feed, downloads and applies an update.</summary>
public interface IUpdateService
{
    Task<UpdateCheckResult> CheckForUpdateAsync();

    Task DownloadUpdateAsync(IProgress<int>? progress = null, CancellationToken ct = default);

    Task ApplyUpdateAsync();
}

/// <summary>Why a check ended the way it did.</summary>
public enum UpdateCheckReason
{
    NoUpdate,
    UpdateAvailable,
    FeedNotConfigured,
    NotInstalled,
    Failed,
}

/// <summary>The outcome of one update check.</summary>
public sealed record UpdateCheckResult(
    bool UpdateAvailable,
    UpdateCheckReason Reason,
    string? FeedUrl,
    string? CurrentVersion,
    string? AvailableVersion,
    string? Error,
    bool IsMandatory)
{
    public bool IsAvailable => UpdateAvailable;

    public string? TargetVersion => AvailableVersion;
}

/// <summary>Where the update download stands.</summary>
public enum UpdatePhase
{
    Idle,
    Downloading,
    Ready,
    Failed,
}
