namespace Galtaro.Components.Scheduler.Controls;

using System.Collections.Generic;
using Galtaro.Components.Scheduler.Models;

/// <summary>
/// Minimal contract the <see cref="SchedulerControl"/> uses to push selection state into a view without
/// holding a direct reference to the concrete type.
/// </summary>
internal interface ISelectionView
{
    /// <summary>
    /// Receives the full current selection each time; an empty collection clears every highlight.
    /// </summary>
    void ApplySelection(IReadOnlyCollection<AppointmentModel> selected);
}
