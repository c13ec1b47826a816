/*
 * For each team member, holds up to three appointment pins (previous, current and next), and each
 * pin carries the event's start and end time, map coordinates and an optional address. Any of the
 * three pins can be null.
 */
namespace Galtaro.Data.Dto.Location;

public class TeamAppointmentsDto
{
	public int EntityId { get; set; }
	public string Name { get; set; } = string.Empty;
	public TeamAppointmentPinDto? Previous { get; set; }
	public TeamAppointmentPinDto? Current { get; set; }
	public TeamAppointmentPinDto? Next { get; set; }
}

public class TeamAppointmentPinDto
{
	public int EventId { get; set; }
	public string Title { get; set; } = string.Empty;
	public DateTime StartTime { get; set; }
	public DateTime EndTime { get; set; }
	public double Latitude { get; set; }
	public double Longitude { get; set; }
	public string? Address { get; set; }
}
