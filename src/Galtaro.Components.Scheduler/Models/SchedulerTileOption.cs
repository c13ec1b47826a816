namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// A single toggle option entry in the palette.
/// </summary>
public sealed class SchedulerTileOption
{
    /// <summary>The option key (e.g. <c>"ShowWeek"</c>).</summary>
    public string Key { get; init; } = string.Empty;

    /// <summary>The caller-facing name, distinct from <see cref="Key"/>.</summary>
    public string Label { get; init; } = string.Empty;

    /// <summary>The checked state.</summary>
    public bool IsOn { get; init; }
}
