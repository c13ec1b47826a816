namespace Galtaro.Components.Scheduler.Contracts;

using System;
using Windows.Foundation;

/// <summary>
/// Fired when the user selects empty canvas. Carries the selected start, the optional resource,
/// whether the slot is all-day and the pointer position. Hosts typically open their edit dialog
/// with the pre-filled start.
/// </summary>
public sealed class EmptySlotSelectedArgs : EventArgs
{
    public required DateTime Start { get; init; }
    /// <summary>
    /// Null when the layout is not grouped by resource.
    /// </summary>
    public object? ResourceId { get; init; }
    /// <summary>
    /// True when the selection was made in an all-day area rather than on the timed canvas.
    /// </summary>
    public bool IsAllDay { get; init; }
    public Point? Position { get; init; }
}
