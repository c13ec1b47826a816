namespace Uno.Scheduler.Models;

/// <summary>
/// One toggleable master-detail tile on an appointment. The host hands the control an
/// ordered list of these, each flagged on or off for a given row.
/// </summary>
public sealed class SchedulerTileOption
{
    /// <summary>The tile's overlay label, e.g. <c>"Bottom"</c>, <c>"TopLeft"</c>. Supplied by the host.</summary>
    public string Label { get; init; } = string.Empty;

    /// <summary>
    /// The detail field this tile renders.
    /// </summary>
    public string Key { get; init; } = string.Empty;

    /// <summary>True if this tile renders for the row.</summary>
    public bool IsOn { get; init; }
}
