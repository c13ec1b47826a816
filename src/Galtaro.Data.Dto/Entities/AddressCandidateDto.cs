namespace Galtaro.Data.Dto.Entities;

using System;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.Geography;

/// <summary>Single geocoding suggestion returned by a match source — either the keyed
/// Street/Postal Code row (<c>Source=Keyed</c>) or a Google Geocoding API result
/// (<c>Source=Google</c>) confirmed by the front end.</summary>
public record AddressCandidateDto
{
    /// <summary>
    /// This text is what gets stored in GeocodeSource when a keyed candidate is confirmed. Changing
    /// it would make new confirmations differ from rows already saved with the old text.
    /// </summary>
    public const string KeyedSource = "Keyed Street/Postal Code";
    /// <summary>
    /// Only candidates with this source carry a reported precision tier and a provider-emitted
    /// county. Keyed candidates stay at Unknown precision, with any county filled in server-side.
    /// </summary>
    public const string ProviderSource = "Google";

    /// <summary>Primary street line (e.g., "123 Main St").</summary>
    public string Street { get; init; } = String.Empty;

    /// <summary>Secondary street line (suite, apt, floor). Null when not present.</summary>
    public string? SubStreet { get; init; }

    /// <summary>City, town, or locality name.</summary>
    public string City { get; init; } = String.Empty;

    /// <summary>State, province, or region code/name.</summary>
    public string State { get; init; } = String.Empty;

    /// <summary>Postal code primary segment (e.g., "90210"). Empty when neither source had a ZIP.</summary>
    public string PostalCode { get; init; } = String.Empty;

    /// <summary>Postal code extension (e.g., "1234" from "90210-1234"). Null when not present.</summary>
    public string? PostalCodeExtension { get; init; }

    /// <summary>County name, when available (e.g., "Charleston"). Provider-sourced (Google
    /// emits a <c>administrative_area_level_2</c> component) or seeded server-side from a
    /// keyed postal-code match. Empty otherwise.</summary>
    public string? County { get; init; } = String.Empty;

    /// <summary>Latitude in decimal degrees. Null when not extractable.</summary>
    public double? Latitude { get; init; }

    /// <summary>Longitude in decimal degrees. Null when not extractable.</summary>
    public double? Longitude { get; init; }

    /// <summary>Google-reported precision tier; <see cref="GeocodePrecisionEnum.Unknown"/>
    /// for keyed candidates (the Street/Postal Code row is a postal-code-level approximation).</summary>
    public GeocodePrecisionEnum Precision { get; init; } = GeocodePrecisionEnum.Unknown;

    /// <summary><see cref="KeyedSource"/> for Street/Postal Code candidates;
    /// <see cref="ProviderSource"/> for Google results. Stored in GeocodeSource when the
    /// user confirms one.</summary>
    public string Source { get; init; } = String.Empty;

    /// <summary>Full address string as the source reported it.</summary>
    public string FormattedAddress { get; init; } = String.Empty;
}
