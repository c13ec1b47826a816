using Galtaro.Data.Dto.WhatsNew;

namespace Galtaro.Shell.Services;

/// <summary>Coordinates checking for, preparing and applying app updates.</summary>
public interface IUpdateCoordinator
{
    UpdatePhase Phase { get; }

    int Progress { get; }

    bool IsPreparing { get; }

    bool IsBarOpen { get; }

    WhatsNewImpactEnum Impact { get; }

    /// <summary>
    /// Takes a nullable value while Impact is non-nullable.
    /// </summary>
    void SetImpact(WhatsNewImpactEnum? impact);

    bool IsUpdateWaiting { get; }

    MinorUpdateIndicator MinorIndicator { get; }

    void DismissMinorIndicator();

    /// <summary>
    /// Raised when any of the state properties above changes.
    /// </summary>
    event EventHandler Changed;

    /// <summary>
    /// The bool argument reports the outcome of a check.
    /// </summary>
    event EventHandler<bool> Checked;

    void Start();

    /// <summary>
    /// An on-demand check, alongside the checking that Start begins.
    /// </summary>
    Task<UpdateCheckResult> CheckNowAsync();

    Task ApplyAsync();

    void Dismiss();
}

/// <summary>The small indicator shown for a minor update.</summary>
public enum MinorUpdateIndicator
{
    None,
    Downloading,
    Ready
}
