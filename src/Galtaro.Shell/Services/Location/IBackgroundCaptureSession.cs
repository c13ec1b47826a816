using Galtaro.Data.Dto.Location;

namespace Galtaro.Shell.Services.Location;

/// <summary>A platform session that captures location fixes while the app is in the background.</summary>
public interface IBackgroundCaptureSession
{
    bool SupportsBackgroundCapture { get; }

    bool ProvidesFixes { get; }

    event EventHandler<LocationPingDto>? FixCaptured;

    bool NeedsBatteryOptimizationGuidance { get; }

    void OpenBatteryOptimizationSettings();

    Task StartAsync(int intervalSeconds);

    void Stop();

    void NotifyAutoStopped();
}
