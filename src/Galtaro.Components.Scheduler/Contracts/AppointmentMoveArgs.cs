namespace Galtaro.Components.Scheduler.Contracts;

using System;
using System.Collections.Generic;
using Galtaro.Components.Scheduler.Models;

/// <summary>
/// Fired after a user drag on the canvas. Host typically mutates its data source and re-assigns
/// <see cref="SchedulerControl.ItemsSource"/>.
/// </summary>
public sealed class AppointmentMoveArgs : EventArgs
{
    /// <summary>
    /// The control does not mutate this model; applying NewStart and NewEnd is left to the handler.
    /// </summary>
    public required AppointmentModel Appointment { get; init; }
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }

    /// <summary>Resource column the appointment was dragged from — null in non-grouped layouts.</summary>
    public object? FromResourceId { get; init; }

    /// <summary>Resource column the appointment was dropped on.</summary>
    public object? ToResourceId { get; init; }

    /// <summary>True when the copy modifier was held — host clones the model instead of mutating.</summary>
    public bool IsCopy { get; init; }

    /// <summary>
    /// True when Shift was held during the drop — handler opts into a recurrence-scoped edit
    /// (this event vs. series) instead of the default single-occurrence detach.
    /// </summary>
    public bool WithShift { get; init; }
}

/// <summary>
/// Fired after a user resize from the edge handles in the timed canvas.
/// </summary>
public sealed class AppointmentResizeArgs : EventArgs
{
    /// <summary>
    /// NewStart and NewEnd carry the whole resulting range even when only one edge handle was
    /// dragged.
    /// </summary>
    public required AppointmentModel Appointment { get; init; }
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }

    /// <summary>See <see cref="AppointmentMoveArgs.WithShift"/>.</summary>
    public bool WithShift { get; init; }
}

/// <summary>
/// One entry in a batched move — appointment + target range + (optionally) new resource.
/// Resurfaced when multiple occurrences are dragged together so the host can mutate the
/// source collection in a single pass.
/// </summary>
public sealed class AppointmentMoveItem
{
    /// <summary>
    /// Each item stands alone, so one batch may hold appointments from different resource columns.
    /// </summary>
    public required AppointmentModel Appointment { get; init; }
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }
    public object? FromResourceId { get; init; }
    public object? ToResourceId { get; init; }
}

/// <summary>
/// Batched move event for multi-selection drags.
/// </summary>
public sealed class AppointmentsMoveArgs : EventArgs
{
    /// <summary>
    /// Items are applied in one pass; IsCopy and WithShift hold for every entry in the batch, not
    /// per item.
    /// </summary>
    public required IReadOnlyList<AppointmentMoveItem> Items { get; init; }
    public bool IsCopy { get; init; }
    public bool WithShift { get; init; }
}

/// <summary>
/// One entry in a batched resize.
/// </summary>
public sealed class AppointmentResizeItem
{
    public required AppointmentModel Appointment { get; init; }
    public required DateTime NewStart { get; init; }
    public required DateTime NewEnd { get; init; }
}

/// <summary>
/// Batched resize event for multi-selection top/bottom drags.
/// </summary>
public sealed class AppointmentsResizeArgs : EventArgs
{
    /// <summary>
    /// WithShift applies to the whole batch, matching the single-item resize semantics.
    /// </summary>
    public required IReadOnlyList<AppointmentResizeItem> Items { get; init; }
    public bool WithShift { get; init; }
}

/// <summary>
/// Fired when the user deletes the current selection of appointments.
/// Hosts mutate their collection + reassign ItemsSource.
/// </summary>
public sealed class AppointmentsDeleteArgs : EventArgs
{
    /// <summary>
    /// Holds the whole selection at the moment of deletion, so the handler removes every listed
    /// model from its source.
    /// </summary>
    public required IReadOnlyList<AppointmentModel> Appointments { get; init; }
    public bool WithShift { get; init; }
}

/// <summary>
/// Fired when an external item is dropped onto a scheduler slot.
/// </summary>
public sealed class ExternalDropArgs : EventArgs
{
    /// <summary>
    /// End is supplied separately from Start, so the handler need not recompute it from
    /// DefaultDuration.
    /// </summary>
    public required ISchedulerDroppable Item { get; init; }
    public required DateTime Start { get; init; }
    public required DateTime End { get; init; }
    public object? ResourceId { get; init; }
}

/// <summary>
/// Marker interface for objects that know how to present themselves as a scheduler drop payload.
/// </summary>
public interface ISchedulerDroppable
{
    /// <summary>
    /// Subject, DefaultDuration and Payload are read-only, so the droppable only describes itself
    /// and the host builds the appointment.
    /// </summary>
    string Subject { get; }
    TimeSpan DefaultDuration { get; }
    object? Payload { get; }
}
