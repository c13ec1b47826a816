using System;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Location;

namespace Galtaro.Shell.Services.Location;

/// <summary>
/// Desktop, web, and test default. No background capture: fixes come from the
/// in-app poll loop, and the disclosure and battery guidance are never needed.
/// </summary>
public class NullBackgroundCaptureSession : IBackgroundCaptureSession
{
    /// <summary>
    /// False keeps RequiresBackgroundDisclosure false, so the poll loop is promoted with no
    /// disclosure.
    /// </summary>
    public bool SupportsBackgroundCapture => false;

    /// <summary>
    /// False makes RunSessionAsync always fall through to the in-app poll loop.
    /// </summary>
    public bool ProvidesFixes => false;

    // Never raised.
    public event EventHandler<LocationPingDto>? FixCaptured
    {
        // Subscriptions are discarded, so the handler registered by the service is never held.
        add { }
        remove { }
    }

    public bool NeedsBatteryOptimizationGuidance => false;

    public void OpenBatteryOptimizationSettings()
    {
    }

    public Task StartAsync(int intervalSeconds) => Task.CompletedTask;

    public void Stop()
    {
    }

    public void NotifyAutoStopped()
    {
    }
}
