/*
 * Maps geocoding result metadata to a precision level, and tells whether a level pins a street
 * address. FromPlaceTypes takes a set of place types and returns the richest level it finds.
 * FromLocationType maps a single location type, then lowers Exact to Interpolated when the match
 * was partial.
 */
namespace Galtaro.Data.Dto.Geography;

public static class GeocodePrecision
{
	/// <summary>True when the pin stands in for a known street address (Exact/Interpolated), or when no precision is known.</summary>
	public static bool PinsAddress(GeocodePrecisionEnum? precision) =>
		precision is null or GeocodePrecisionEnum.Unknown or GeocodePrecisionEnum.Exact or GeocodePrecisionEnum.Interpolated;

	/// <summary>Google Places API (New) place.types → richest applicable level.</summary>
	public static GeocodePrecisionEnum FromPlaceTypes(IEnumerable<string> types)
	{
		// A null list counts as empty, and matching ignores case.
		var set = new HashSet<string>(types ?? [], StringComparer.OrdinalIgnoreCase);
		if (set.Count == 0)
			return GeocodePrecisionEnum.Unknown;
		// The first match wins, so a set holding both "route" and "premise" yields Exact.
		if (set.Contains("premise") || set.Contains("subpremise"))
			return GeocodePrecisionEnum.Exact;
		if (set.Contains("street_address"))
			return GeocodePrecisionEnum.Interpolated;
		if (set.Contains("route") || set.Contains("intersection"))
			return GeocodePrecisionEnum.Street;
		// This check runs after the street-level ones, so an establishment that also carries
		// "route" returns Street. Any other nonempty set falls through to Area.
		if (set.Contains("establishment") || set.Contains("point_of_interest"))
			return GeocodePrecisionEnum.Exact;
		return GeocodePrecisionEnum.Area;
	}

	/// <summary>Google Geocoding API geometry.location_type → coarser level.</summary>
	public static GeocodePrecisionEnum FromLocationType(string? locationType, bool partialMatch)
	{
		// A null or unrecognized type gives Unknown, and case is ignored.
		var precision = (locationType?.ToUpperInvariant()) switch
		{
			"ROOFTOP"            => GeocodePrecisionEnum.Exact,
			"RANGE_INTERPOLATED" => GeocodePrecisionEnum.Interpolated,
			"GEOMETRIC_CENTER"   => GeocodePrecisionEnum.Street,
			"APPROXIMATE"        => GeocodePrecisionEnum.Area,
			_                    => GeocodePrecisionEnum.Unknown,
		};
		// Example: ROOFTOP with partialMatch true gives Interpolated, while every other level
		// passes through unchanged.
		return partialMatch && precision == GeocodePrecisionEnum.Exact
			? GeocodePrecisionEnum.Interpolated
			: precision;
	}
}
