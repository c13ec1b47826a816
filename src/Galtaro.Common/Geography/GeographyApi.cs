namespace Galtaro.Common.Geography;

/// <summary>The geography APIs a key is used for.</summary>
public enum GeographyApi
{
    /// <summary>Places autocomplete and place details.</summary>
    Places = 1,

    /// <summary>Address geocoding.</summary>
    Geocoding = 2,
}
