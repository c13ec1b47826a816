using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

/// Result of laying out one appointment within a single day band. Positions are
/// stored as day-relative minutes so a visible day can map them to pixel coordinates.
public readonly record struct EventLayout(
    AppointmentModel Appointment,
    double StartMinutes,
    double EndMinutes,
    int ColumnIndex,
    int ColumnCount);
