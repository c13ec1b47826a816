namespace Galtaro.Data.Dto.Location;

public class LocationSessionStartDto
{
	/// <summary>
	/// The same key type is sent in LocationSessionStopDto and LocationAutoStopPayload.
	/// </summary>
	public Guid SessionKey { get; set; }
	// Client preference: minutes until the session auto-stops. Null = no override.
	public int? AutoStopMinutes { get; set; }
}
