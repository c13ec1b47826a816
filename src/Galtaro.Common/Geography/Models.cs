using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Common.Geography;

/// <summary>Outcome of testing one Google API.</summary>
public sealed record GoogleApiProbe(
    GoogleTestedApi Api,
    GoogleApiTestState State,
    string Detail,
    string? ProjectNumber = null);

/// <summary>Latitude/longitude, a plain (latitude, longitude) pair.</summary>
public readonly record struct GeoPoint(double Latitude, double Longitude);

public sealed class RouteMatrixResult
{
    public required IReadOnlyList<RouteDistance> Legs { get; init; }
    public bool CallSucceeded { get; init; }
    public string? FailureReason { get; init; }

    /// <summary>
    /// A route-matrix result with no usable driving distance: the routing call itself failed rather
    /// than merely failing to find a driveable road. Every leg is <see cref="RouteDistance.Unreachable"/>,
    /// with <see cref="CallSucceeded"/> false and <paramref name="reason"/> describing the failure.
    /// </summary>
    public static RouteMatrixResult Failed(int destinationCount, string reason)
    {
        var legs = new RouteDistance[destinationCount];
        // Every slot holds the same Unreachable instance. A count of zero gives empty Legs, and a
        // negative count throws.
        Array.Fill(legs, RouteDistance.Unreachable);
        return new RouteMatrixResult { Legs = legs, CallSucceeded = false, FailureReason = reason };
    }
}

public sealed class RouteDistance
{
    public double DistanceMiles { get; init; }
    public TimeSpan TravelTime { get; init; }
    public bool Ok { get; init; }

    /// <summary>No driveable road between the pair. Sorts after every real distance.</summary>
    public static RouteDistance Unreachable { get; } =
        new() { DistanceMiles = double.MaxValue, TravelTime = TimeSpan.MaxValue, Ok = false };
}

/// <summary>
/// One place-typeahead session. Queries share <see cref="SessionToken"/> until <see cref="EndSession"/>
/// issues a new one. The suggestions of the most recent queries are kept, keyed by the query with
/// spacing and casing normalized. When the latest recorded query returned exactly one suggestion,
/// any longer query that extends it is answered with that same suggestion.
/// </summary>
public sealed class PlacesAutocompleteSession
{
    public string SessionToken { get; private set; } = NewToken();

    private readonly List<(string Query, IReadOnlyList<PlaceSuggestionDto> Results)> _cache = new();
    private (string Query, IReadOnlyList<PlaceSuggestionDto> Results)? _singleMatch;

    private const int CacheSize = 8;

    /// <summary>
    /// The suggestions already recorded for <paramref name="query"/>, or for an earlier query with a
    /// single suggestion that <paramref name="query"/> extends. Returns false when no earlier
    /// <see cref="Record"/> of this session has the answer.
    /// </summary>
    public bool TryGetKnown(string query, out IReadOnlyList<PlaceSuggestionDto> results)
    {
        // A re-typed or re-cased query is looked up under its normalized form.
        var key = Normalize(query);
        var exact = _cache.FindLastIndex(c => c.Query == key);
        if (exact >= 0) { results = _cache[exact].Results; return true; }

        // The strict length check leaves an equal key to the exact lookup. For example, a single
        // match for "MAIN ST" also answers "MAIN ST 5".
        if (_singleMatch is (var single, var singleResults) && key.Length > single.Length &&
            key.StartsWith(single, StringComparison.Ordinal))
        {
            results = singleResults; return true;
        }

        results = Array.Empty<PlaceSuggestionDto>();
        return false;
    }

    public void Record(string query, IReadOnlyList<PlaceSuggestionDto> results)
    {
        // Empty results are never stored and leave the single-match shortcut unchanged, so a query
        // with no suggestions is looked up again.
        if (results.Count == 0) return;
        var key = Normalize(query);

        // Removing an existing entry first keeps one entry per key and moves a re-recorded query
        // to the newest position.
        _cache.RemoveAll(c => c.Query == key);
        _cache.Add((key, results));
        // Adding a ninth entry drops the oldest at index 0, so at most eight queries are kept.
        if (_cache.Count > CacheSize) _cache.RemoveAt(0);

        // Only the latest recorded query can serve the prefix shortcut; a multi-suggestion result
        // clears it.
        _singleMatch = results.Count == 1 ? (key, results) : null;
    }

    public void EndSession()
    {
        SessionToken = NewToken();
        // The prefix shortcut does not carry over into the new token's session.
        _singleMatch = null;
    }

    private static string NewToken() => Guid.NewGuid().ToString();

    /// <summary>Abstract over spacing and casing.</summary>
    private static string Normalize(string query) =>
        string.Join(' ', (query ?? string.Empty)
            .Split((char[])null!, StringSplitOptions.RemoveEmptyEntries)).ToUpperInvariant();
}
