/*
 * Declares starting and stopping the location share, the auto-stop time, and the flags and calls
 * for a background disclosure and battery-optimization guidance. BroadcastStateChanged carries the
 * new on or off state.
 */
namespace Galtaro.Shell.Services.Location;

/// <summary>Shares this user's location with the team while broadcasting is on.</summary>
public interface ILocationBroadcastService
{
    bool IsBroadcasting { get; }

    DateTimeOffset? AutoStopAt { get; }

    bool RequiresBackgroundDisclosure { get; }

    void AcknowledgeBackgroundDisclosure();

    bool NeedsBatteryOptimizationGuidance { get; }

    void MarkBatteryOptimizationGuidanceShown();

    void OpenBatteryOptimizationSettings();

    event EventHandler<bool>? BroadcastStateChanged;

    Task<bool> StartAsync(TimeSpan? autoStopAfter = null);

    Task StopAsync();
}
