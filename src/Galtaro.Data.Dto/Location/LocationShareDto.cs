/*
 * Request and result shapes for sharing a location by link, either for a number of minutes or tied
 * to an event, answered with a URL and expiry.
 */
namespace Galtaro.Data.Dto.Location;

public class LocationShareRequestDto
{
	// Requested lifetime in minutes.
	public int TtlMinutes { get; set; }
}

public class LocationAppointmentShareRequestDto
{
	public int EventId { get; set; }
}

public class LocationShareResultDto
{
	public string Url { get; set; } = string.Empty;
	public DateTimeOffset Expiry { get; set; }
}
