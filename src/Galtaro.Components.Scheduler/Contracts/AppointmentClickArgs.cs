namespace Galtaro.Components.Scheduler.Contracts;

using System;
using Galtaro.Components.Scheduler.Models;

/// <summary>
/// Fired when the user single-clicks an appointment. <see cref="WithCtrl"/> signals multi-select intent.
/// </summary>
public sealed class AppointmentClickArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    /// <summary>
    /// True asks for the clicked appointment to be added to the selection rather than replace it.
    /// </summary>
    public bool WithCtrl { get; init; }
}
