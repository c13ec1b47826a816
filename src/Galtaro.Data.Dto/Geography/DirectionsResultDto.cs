/*
 * Holds route directions, distance in miles and travel time as text.
 */
namespace Galtaro.Data.Dto.Geography;

public record DirectionsResultDto
{
	public string Directions { get; init; } = string.Empty;
	public double DistanceMiles { get; init; }
	public string TravelTime { get; init; } = string.Empty;
}
