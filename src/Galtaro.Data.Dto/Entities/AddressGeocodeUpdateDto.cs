namespace Galtaro.Data.Dto.Entities;

using Galtaro.Data.Dto.Geography;

/// <summary>Frontend → API payload for POST /api/addresses/{id}/geocode and the merged
/// PUT /api/addresses. <see cref="SetNormalized"/> and <see cref="SetManualEntry"/> express
/// Source/Precision intent explicitly so a partial DTO can drive inferred-match vs. manual-entry
/// semantics deterministically.</summary>
public record AddressGeocodeUpdateDto
{
    /// <summary>Target address.</summary>
    public int AddressId { get; init; }

    /// <summary>Decimal degrees. Both Latitude and Longitude must be set or both null.</summary>
    public double? Latitude { get; init; }

    /// <summary>Decimal degrees.</summary>
    public double? Longitude { get; init; }

    /// <summary>Provider precision; null when manual entry (defaults server-side to Unknown).</summary>
    public GeocodePrecisionEnum? Precision { get; init; }

    /// <summary>County name, when known.</summary>
    public string? County { get; init; }

    /// <summary>True when the data came from the Google Geocoding API and the user confirmed.
    /// Server stamps GeocodeSource=Normalized and appends the user "(Google-confirmed)" to UserNote.</summary>
    public bool SetNormalized { get; init; }

    /// <summary>True when the user entered coordinates manually without confirming a provider candidate.
    /// Server stamps GeocodeSource=Manual.</summary>
    public bool SetManualEntry { get; init; }
}
