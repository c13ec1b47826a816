using System;
using System.Linq;

namespace Galtaro.Data.Dto.Custom.Dorrodex;

/// <summary>
/// Represents a DORRODEX service assignment linked to an appointment via obfuscatedId.
/// This is the actual instance of a service being performed on a vehicle.
///
/// Mapped from: DiaryEventAssignments (DORRODEX)
/// </summary>
public sealed record DorrodexAssignmentDto
{
    /// <summary>
    /// The obfuscated event identifier (GUID) from the DiaryEvent (DorrodexAppointmentDto.ObfuscatedId).
    /// Links this assignment to its parent appointment.
    /// </summary>
    public Guid ObfuscatedId { get; init; }

    /// <summary>
    /// The role of this assignee (e.g., "PRIMARY", "SECONDARY").
    /// Corresponds to the workshop/user resource type in DORRODEX.
    /// </summary>
    public string Role { get; init; } = string.Empty;

    /// <summary>
    /// The display name of the assignee (user or workshop name).
    /// </summary>
    public string Name { get; init; } = string.Empty;
}
