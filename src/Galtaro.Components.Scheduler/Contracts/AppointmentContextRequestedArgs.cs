namespace Galtaro.Components.Scheduler.Contracts;

using System;
using Windows.Foundation;
using Galtaro.Components.Scheduler.Models;

/// <summary>
/// Fired when the user right-clicks an appointment (or long-presses on touch platforms).
/// Host builds and displays a flyout — the control only tells the host what was targeted.
/// </summary>
public sealed class AppointmentContextRequestedArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    /// <summary>
    /// Null when no pointer location is available; the host then chooses where to place the flyout.
    /// </summary>
    public Point? Position { get; init; }
}

/// <summary>
/// Fired when the user right-clicks an empty resource column header. The host can build a
/// flyout with "Add appointment…", bulk actions, etc., targeted at this resource.
/// </summary>
public sealed class ResourceHeaderContextRequestedArgs : EventArgs
{
    /// <summary>
    /// Required and non-null, unlike other resource ids, because this event always targets one
    /// resource column.
    /// </summary>
    public required object ResourceId { get; init; }
    /// <summary>
    /// Null when the header is not tied to a single date.
    /// </summary>
    public DateTime? Date { get; init; }
    public Point? Position { get; init; }
}
