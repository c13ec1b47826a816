namespace Galtaro.Components.Scheduler.Contracts;

using System;
using Galtaro.Components.Scheduler.Models;

/// <summary>
/// Fired before the internal editor dialog opens — handler may cancel via <see cref="Handled"/>.
/// </summary>
public sealed class AppointmentEditRequestedArgs : EventArgs
{
    public required AppointmentModel Appointment { get; init; }
    /// <summary>
    /// Set to true to stop the internal editor dialog from opening; the handler then handles the
    /// edit itself.
    /// </summary>
    public bool Handled { get; set; }
}
