using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.Custom.Dorrodex;

/// <summary>
/// Represents a DORRODEX appointment (diary event) with its assignments.
/// This is the parent header for all service assignments booked through DORRODEX.
///
/// Mapped from: DiaryEvent → DORRODEX_EVENT → DiaryEventAssignments (DORRODEX → DORRODEX)
/// Used for: Fetching existing DORRODEX appointments, flat-rate calculations, booking imports
/// </summary>
public sealed record DorrodexAppointmentDto
{
    /// <summary>
    /// The obfuscated event identifier (GUID) from the DORRODEX diary event.
    /// Used to link DORRODEX_EVENT to the DLR_INFO_Events record.
    /// </summary>
    public Guid ObfuscatedId { get; init; }

    /// <summary>
    /// The start time and date of this appointment.
    /// </summary>
    public DateTime StartTime { get; init; }

    /// <summary>
    /// The DORRODEX diary event type (e.g., "CE Bookings", "DORRODEX General Bookings").
    /// </summary>
    public string EventType { get; init; } = string.Empty;

    /// <summary>
    /// The event category/description (e.g., "CE IN", "CE Hybrid", "CE OUT").
    /// </summary>
    public string EventCategory { get; init; } = string.Empty;

    /// <summary>
    /// Any notes associated with this appointment.
    /// </summary>
    public string Notes { get; init; }

    /// <summary>
    /// Whether this appointment has been confirmed/approved in DORRODEX.
    /// </summary>
    public bool IsConfirmed { get; init; }

    /// <summary>
    /// The list of service assignments linked to this appointment.
    /// One appointment can have multiple assignments (e.g., Service + Tyres + Batteries).
    ///
    /// Mapped from: DiaryEventAssignments (DORRODEX)
    /// </summary>
    public List<DorrodexAssignmentDto> Assignments { get; init; } = new();
}
