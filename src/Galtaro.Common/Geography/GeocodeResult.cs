using Galtaro.Data.Dto.Geography;

namespace Galtaro.Common.Geography;

/// <summary>Latitude/longitude result from a geocode lookup.</summary>
/// <param name="Latitude">Decimal latitude.</param>
/// <param name="Longitude">Decimal longitude.</param>
/// <param name="Precision">Accuracy level of the geocode result.</param>
/// <param name="County">County extracted from the description field. Used to populate ipaddress.cl into the cache.</param>
public readonly record struct GeocodeResult(
    double Latitude,
    double Longitude,
    GeocodePrecisionEnum Precision,
    string? County = null);
