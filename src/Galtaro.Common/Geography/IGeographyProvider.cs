using Galtaro.Data.Dto.Geography;

namespace Galtaro.Common.Geography;

/// <summary>
/// A per-environment, per-vendor geography provider (places autocomplete + geocoding).
/// One instance is constructed per resolved <see cref="GeographyApiSettingsDto"/> (an
/// environment's settings with the key snapshot baked in) by
/// <see cref="IGeographyProviderFactory"/>; an implementation is intentionally NOT thread-safe.
/// <para>
/// <b>Never throws.</b> A failure (missing key, quota, invalid key, upstream outage, timeout)
/// is reported to the key monitor as a side effect (debounced) and the method returns the
/// "no result" shape (empty list / null) — so a feature simply runs unassisted.
/// </para>
/// </summary>
public interface IGeographyProvider
{
    /// <summary>
    /// Place autocomplete predictions for <paramref name="input"/>. A SingleSource provider
    /// (set by the factory) pins the upstream call to that source; a Federated one retains
    /// caller intent (no pin). Returns empty on missing key / blank input / any failure.
    /// Pass a <paramref name="sessionToken"/> to group the keystrokes with the subsequent
    /// <see cref="GetPlaceDetailsAsync"/> into one Places session (one billed request).
    /// </summary>
    Task<IEnumerable<PlaceSuggestionDto>> GetPlaceSuggestionsAsync(string input, CancellationToken ct, string? sessionToken = null);

    /// <summary>
    /// The full, normalized details for one place (from an autocomplete suggestion). Forwards
    /// the session token unchanged to close out the Places session started by the suggestion.
    /// Returns null on missing key / empty id / failure. Use the same
    /// <paramref name="sessionToken"/> the preceding <see cref="GetPlaceSuggestionsAsync"/> call
    /// used, to close out one Places session (one billed request).
    /// </summary>
    Task<PlaceDetailsDto?> GetPlaceDetailsAsync(string placeId, CancellationToken ct, string? sessionToken = null);

    /// <summary>
    /// The coordinates of an address / place name — the first / most plausible candidate only,
    /// with no upstream disambiguation list. Callers that present candidates to an operator
    /// should use <see cref="GeocodeCandidatesAsync"/> instead. Returns null on missing key /
    /// blank address / no result / failure.
    /// </summary>
    Task<GeocodeResult?> GeocodeAddressAsync(string address, CancellationToken ct = default);

    /// <summary>
    /// Resolves an address / place name to its plausible candidate matches — every match the
    /// geocoder returned, each with its full address details — in the provider's own ranking
    /// order (most plausible first), so a caller can let an operator pick the exact place
    /// instead of silently accepting the first one. Unlike
    /// <see cref="GeocodeAddressAsync"/>, which keeps only the first / most plausible
    /// candidate, this returns the whole list. Two or more distinct results mean the typed
    /// address was genuinely ambiguous; one, the unambiguous case; none, an unresolved address.
    /// <para>
    /// No per-place details fetch is made (slim candidate DTO with <c>Source = Geocoding</c>),
    /// so when a provider's geocoder result doesn't carry a place id
    /// (<see cref="Galtaro.Data.Dto.Geography.PlaceDetailsDto.Id"/> = null) — Azure always,
    /// Google on a non-place-matched point — the candidate is reverse-geocoded instead
    /// (<see cref="Galtaro.Data.Dto.Geography.PlaceDetailsSource.Reverse"/>): full components
    /// and a real place id taken straight from the reverse-geocode response, in the same
    /// batch. No candidate is ever a geocoding-only stub — it always carries the full address.
    /// </para>
    /// <para>
    /// Empty on missing key / blank address / no result / any failure. This is the
    /// geocoder-sourced counterpart to <see cref="GeocodeAddressAsync"/>: callers that need an
    /// explicit operator pick among every match use this; callers that only ever want the
    /// first / most plausible match use the semantically-named
    /// <see cref="GeocodeAddressAsync"/> instead.
    /// </para>
    /// </summary>
    Task<IReadOnlyList<PlaceDetailsDto>> GeocodeCandidatesAsync(string address, CancellationToken ct = default);
}
