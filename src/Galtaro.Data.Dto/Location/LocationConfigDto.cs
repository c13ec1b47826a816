/*
 * Holds the interval, in seconds, used for location reporting.
 */
namespace Galtaro.Data.Dto.Location;

public class LocationConfigDto
{
	public int IntervalSeconds { get; set; }
}
