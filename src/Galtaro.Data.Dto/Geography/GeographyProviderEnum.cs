namespace Galtaro.Data.Dto.Geography;

/// <summary>
/// The geography provider a tenant uses.
/// </summary>
public enum GeographyProviderEnum
{
    GooglePlaces,
}
