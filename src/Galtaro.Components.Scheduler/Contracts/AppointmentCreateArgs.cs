namespace Galtaro.Components.Scheduler.Contracts;

using System;
using Windows.Foundation;

/// <summary>
/// Fired when the user asks to create an appointment on empty canvas —
/// the host should open a create dialog with this prefill then call Add itself.
/// </summary>
public sealed class AppointmentCreateArgs : EventArgs
{
    /// <summary>
    /// Start and End give the prefill range; the control adds nothing itself, so the handler must
    /// call Add.
    /// </summary>
    public required DateTime Start { get; init; }
    public required DateTime End { get; init; }
    public object? ResourceId { get; init; }
    public bool IsAllDay { get; init; }
    public Point? Position { get; init; }
}
