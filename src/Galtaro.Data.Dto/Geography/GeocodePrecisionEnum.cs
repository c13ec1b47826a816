namespace Galtaro.Data.Dto.Geography;

/// <summary>
/// How precisely a geocode pins an address.
/// </summary>
public enum GeocodePrecisionEnum
{
    Unknown,
    Exact,
    Interpolated,
    Street,
    Area,
}
