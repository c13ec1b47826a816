/*
 * A latitude and longitude pair, both set only at initialization.
 */
namespace Galtaro.Data.Dto.Geography;

public class Geocode
{
	public double Latitude { get; init; }
	public double Longitude { get; init; }
}
