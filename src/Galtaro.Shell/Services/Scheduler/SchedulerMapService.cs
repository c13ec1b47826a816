using System;

namespace Galtaro.Shell.Services.Scheduler;

/// <summary>
/// Cross-page bridge from the scheduler to the map tab in the calendar page. Every
/// method raises its event synchronously on the caller's thread.
/// </summary>
public sealed class SchedulerMapService : ISchedulerMapService {
    /// <inheritdoc/>
    public event EventHandler? OpenMapRequested;

    /// <inheritdoc/>
    public event EventHandler? CloseMapRequested;

    /// <inheritdoc/>
    public void RequestOpen() => OpenMapRequested?.Invoke(this, EventArgs.Empty);

    /// <inheritdoc/>
    public void RequestClose() => CloseMapRequested?.Invoke(this, EventArgs.Empty);
}
