/*
 * Event-argument types that carry appointment changes and user gestures from the scheduler to its
 * handlers: single and batch moves and resizes, deletions, external drops, and edit, click,
 * context, creation and empty-slot requests. Members marked required must be set in the object
 * initializer that builds the arguments, and init-only members cannot change after that, so every
 * handler sees the same values. Handled is the one member with a setter, so it is the only value a
 * handler can write back.
 */
using System;
using System.Collections.Generic;
using Uno.Scheduler.Models;

namespace Uno.Scheduler.Contracts;

public sealed class AppointmentMoveArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    /// <summary>
    /// The target range is not checked here, so NewEnd relative to NewStart is whatever the code
    /// raising the event supplied.
    /// </summary>
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }
    /// <summary>
    /// Both resource ids are untyped objects and may be null; only the code that handles the event
    /// gives them meaning.
    /// </summary>
    public object? FromResourceId { get; init; }
    public object? ToResourceId { get; init; }
    public bool IsCopy { get; init; }
    public bool WithShift { get; init; }
}

public sealed class AppointmentResizeArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }
    public bool WithShift { get; init; }
}

public sealed class AppointmentMoveItem
{
    public required AppointmentModel Appointment { get; init; }
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }
    public object? FromResourceId { get; init; }
    public object? ToResourceId { get; init; }
}

public sealed class AppointmentsMoveArgs : EventArgs
{
    /// <summary>
    /// In the batch form, each item carries its own appointment, range and resource ids, while
    /// IsCopy and WithShift apply to the whole batch.
    /// </summary>
    public required IReadOnlyList<AppointmentMoveItem> Items { get; init; }
    public bool IsCopy { get; init; }
    public bool WithShift { get; init; }
}

public sealed class AppointmentResizeItem
{
    public required AppointmentModel Appointment { get; init; }
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }
}

public sealed class AppointmentsResizeArgs : EventArgs
{
    public required IReadOnlyList<AppointmentResizeItem> Items { get; init; }
    public bool WithShift { get; init; }
}

public sealed class AppointmentsDeleteArgs : EventArgs
{
    public required IReadOnlyList<AppointmentModel> Appointments { get; init; }
    public bool WithShift { get; init; }
}

public sealed class ExternalDropArgs : EventArgs
{
    /// <summary>
    /// Start and End are supplied by the code raising the event; nothing here derives them from the
    /// item's DefaultDuration.
    /// </summary>
    public required ISchedulerDroppable Item { get; init; }
    public required DateTime Start { get; init; }
    public required DateTime End { get; init; }
    public object? ResourceId { get; init; }
}

public sealed class AppointmentEditRequestedArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    /// <summary>
    /// Because this member has a setter, a handler can set it to true and the code that raised the
    /// event can read it after the handlers return.
    /// </summary>
    public bool Handled { get; set; }
}

public sealed class AppointmentClickArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    public bool WithCtrl { get; init; }
}

public sealed class AppointmentContextRequestedArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    /// <summary>
    /// Position is nullable, so the code raising the event may leave out the pointer location.
    /// </summary>
    public Windows.Foundation.Point? Position { get; init; }
}

public sealed class AppointmentCreateArgs : EventArgs
{
    public required DateTime Start { get; init; }
    public required DateTime End { get; init; }
    public object? ResourceId { get; init; }
    public bool IsAllDay { get; init; }
    public Windows.Foundation.Point? Position { get; init; }
}

public sealed class EmptySlotSelectedArgs : EventArgs
{
    public required DateTime Start { get; init; }
    public object? ResourceId { get; init; }
    public Windows.Foundation.Point? Position { get; init; }
}
