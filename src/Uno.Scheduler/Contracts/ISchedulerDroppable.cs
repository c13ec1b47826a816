using System;

namespace Uno.Scheduler.Contracts;

/// <summary>
/// Drag & drop contract from the Scheduler.
/// </summary>
public interface ISchedulerDroppable
{
    /// <summary>
    /// Used as the title of an appointment created from a drop.
    /// </summary>
    string Subject { get; }
    /// <summary>
    /// Sets the length of the dropped booking, so End minus Start equals it.
    /// </summary>
    TimeSpan DefaultDuration { get; }
    object? Payload { get; }
}
