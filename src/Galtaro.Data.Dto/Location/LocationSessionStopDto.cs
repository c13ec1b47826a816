/*
 * Names, by its key, the location session to stop.
 */
namespace Galtaro.Data.Dto.Location;

public class LocationSessionStopDto
{
	public Guid SessionKey { get; set; }
}
