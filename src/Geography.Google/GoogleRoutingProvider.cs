using System.Collections.Concurrent;
using System.Globalization;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Galtaro.Common.Geography;

namespace Geography.Google;

/// <summary>
/// IRoutingProvider backed by Google's Routes API <c>computeRouteMatrix</c>.
///
/// Endpoint: POST https://routes.googleapis.com/distanceMatrix/v2:computeRouteMatrix
///
/// Each successful call is reported to the key monitor with origins × destinations element units.
///
/// FALLBACK: if the Routes API call fails, we fall back to the legacy
/// <c>maps/api/distancematrix</c> endpoint for that request and cache the per-API-key state
/// for <see cref="RoutesDisabledTtl"/> so subsequent requests in the same window skip the
/// doomed first call. After the TTL we re-probe.
/// </summary>
public sealed class GoogleRoutingProvider : IRoutingProvider
{
    private const string ComputeRouteMatrixUrl = "https://routes.googleapis.com/distanceMatrix/v2:computeRouteMatrix";
    private const string LegacyDistanceMatrixUrl = "https://maps.googleapis.com/maps/api/distancematrix/json";
    /// <summary>
    /// Example: 16093 m × 0.000621371 ≈ 10.0 miles.
    /// </summary>
    private const double MilesPerMeter = 0.000621371;
    private const string FieldMask = "originIndex,destinationIndex,distanceMeters,duration,condition";

    /// <summary>Per-process cache of API keys for which the Routes API call failed,
    /// mapping to the UTC time after which we should re-probe.</summary>
    private static readonly ConcurrentDictionary<string, DateTimeOffset> _routesDisabledUntil = new();
    private static readonly TimeSpan RoutesDisabledTtl = TimeSpan.FromHours(1);

    /// <summary>
    /// Legacy Distance Matrix requests are chunked at 25 waypoints per request.
    /// </summary>
    private const int LegacyMaxPerRequest = 25;

    private readonly HttpClient _http;
    private readonly ILogger<GoogleRoutingProvider> _logger;

    public GoogleRoutingProvider(HttpClient http, ILogger<GoogleRoutingProvider> logger)
    {
        _http   = http;
        _logger = logger;
    }

    public async Task<RouteMatrixResult> GetDistanceMatrixAsync(
        string           apiKey,
        GeoPoint         origin,
        IReadOnlyList<GeoPoint> destinations,
        RouteDirection   direction = RouteDirection.OriginToDestinations,
        CancellationToken ct       = default,
        IGeographyKeyMonitor? monitor = null)
    {
        // Nothing is called or billed for an empty list, and the result counts as a success.
        if (destinations.Count == 0)
            return new RouteMatrixResult { Legs = Array.Empty<RouteDistance>(), CallSucceeded = true };

        // No key = an infrastructure problem (the tenant hasn't configured routing yet),
        // not "this address is too far away." Surface that as a failure so the caller can
        // tell "0 hits because client far" apart from "0 hits because no GoogleApiKey."
        if (string.IsNullOrWhiteSpace(apiKey))
        {
            _logger.LogWarning("Routing skipped: no Google API key configured for this tenant. Drive-time filtering is disabled.");
            return RouteMatrixResult.Failed(destinations.Count, "No Google API key configured.");
        }

        // Backward asks for travel from each destination to the origin rather than from the origin
        // outward.
        bool toOrigin = direction == RouteDirection.DestinationsToOrigin;

        if (!IsRoutesKnownDisabled(apiKey))
        {
            var primary = await TryRoutesApiAsync(apiKey, origin, destinations, toOrigin, ct, monitor);
            if (primary != null)
                return primary;

            // Failure on Routes — cache that for this API key and
            // route through the legacy endpoint for the rest of the TTL window.
            MarkRoutesDisabled(apiKey);
        }

        var fallback = await TryLegacyDistanceMatrixAsync(apiKey, origin, destinations, toOrigin, ct, monitor);
        if (fallback != null)
            return fallback;

        _logger.LogError(
            "Both Google routing endpoints failed ({Count} legs). " +
            "Drive-time filtering will be skipped so the scheduler still offers appointments.",
            destinations.Count);
        return RouteMatrixResult.Failed(destinations.Count, "Routes API and Distance Matrix API both failed.");
    }

    /// <summary>Returns null on any failure so the caller falls through to the legacy path.</summary>
    private async Task<RouteMatrixResult?> TryRoutesApiAsync(
        string apiKey, GeoPoint origin, IReadOnlyList<GeoPoint> destinations, bool toOrigin,
        CancellationToken ct, IGeographyKeyMonitor? monitor)
    {
        // Direction swaps the matrix orientation: forward = origin → each destination,
        // backward = each destination → origin.
        var origins = toOrigin ? destinations : new[] { origin };
        var dests   = toOrigin ? new[] { origin } : destinations;

        try
        {
            using var req = new HttpRequestMessage(HttpMethod.Post, ComputeRouteMatrixUrl);
            req.Headers.Add("X-Goog-Api-Key",                apiKey);
            req.Headers.Add("X-Goog-FieldMask",              FieldMask);
            req.Content = new StringContent(BuildRequestBody(origins, dests), Encoding.UTF8, "application/json");

            using var resp = await _http.SendAsync(req, ct);
            var body = await resp.Content.ReadAsStringAsync(ct);

            if (!resp.IsSuccessStatusCode)
            {
                _logger.LogWarning(
                    "Routes API computeRouteMatrix returned HTTP {Status}; falling back to the legacy Distance Matrix API. Response: {Body}",
                    (int)resp.StatusCode, Truncate(body));
                return null;
            }

            // Bill before parsing the payload: the call returned 2xx.
            monitor?.Billed(GoogleSku.RoutingMatrix, origins.Count * dests.Count);

            using var doc = JsonDocument.Parse(body);

            // Routes API returns a JSON array of element objects directly.
            if (doc.RootElement.ValueKind != JsonValueKind.Array)
            {
                _logger.LogWarning("Routes API returned an unexpected payload shape; falling back.");
                return null;
            }

            var results = new RouteDistance[destinations.Count];
            // Legs the response never mentions keep the Unreachable default. The array always has
            // one slot per destination, whichever direction was asked for.
            Array.Fill(results, RouteDistance.Unreachable);

            foreach (var element in doc.RootElement.EnumerateArray())
            {
                // In backward mode the destinations are sent as origins, so originIndex identifies
                // the leg; in forward mode there is a single origin and destinationIndex does.
                // Either way the index lines up with the caller's destinations list.
                int originIdx = toOrigin ? GetInt(element, "originIndex")      : GetInt(element, "destinationIndex");
                int row       = originIdx;
                if (row < 0 || row >= results.Length) continue;

                var condition = element.TryGetProperty("condition", out var c) ? c.GetString() : null;
                // An element with no condition field is treated as a usable route; only an
                // explicit non-ROUTE_EXISTS value is skipped.
                if (condition is not null && condition != "ROUTE_EXISTS") continue;

                if (element.TryGetProperty("distanceMeters", out var distE) &&
                    element.TryGetProperty("duration",        out var durE))
                {
                    // A non-numeric distance becomes 0 miles, but the leg is still marked Ok.
                    long   metres   = distE.ValueKind == JsonValueKind.Number ? distE.GetInt64() : 0;
                    var    seconds  = ParseRoutesDuration(durE.GetString());
                    results[row]    = new RouteDistance
                    {
                        DistanceMiles = metres * MilesPerMeter,
                        TravelTime    = seconds,
                        Ok            = true
                    };
                }
            }
            return new RouteMatrixResult { Legs = results, CallSucceeded = true };
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _logger.LogWarning(ex, "Routes API computeRouteMatrix failed; falling back to the legacy Distance Matrix API.");
            return null;
        }
    }

    /// <summary>
    /// Wraps the legacy Distance Matrix endpoint. Chunks at 25 per request and stitches
    /// the parallel origins/destinations arrays back into the same RouteDistance shape
    /// the Routes path returns.
    /// </summary>
    private async Task<RouteMatrixResult?> TryLegacyDistanceMatrixAsync(
        string apiKey, GeoPoint origin, IReadOnlyList<GeoPoint> destinations, bool toOrigin,
        CancellationToken ct, IGeographyKeyMonitor? monitor)
    {
        var results = new RouteDistance[destinations.Count];
        Array.Fill(results, RouteDistance.Unreachable);

        try
        {
            // Destinations are split into groups of 25, e.g. 60 destinations become 25, 25 and 10.
            // offset + i maps each chunk's result back to its index in the full list.
            for (int offset = 0; offset < destinations.Count; offset += LegacyMaxPerRequest)
            {
                // Skip/Take walks the list from the start for every chunk.
                var chunk        = destinations.Skip(offset).Take(LegacyMaxPerRequest).ToList();
                var originStr    = Format(origin);
                var destinationsStr = string.Join("|", chunk.Select(Format));

                // The key is escaped because it travels in the query string. Coordinates use
                // invariant formatting so the decimal separator is always '.'.
                var url = $"{LegacyDistanceMatrixUrl}" +
                          $"?origins={(toOrigin ? destinationsStr : originStr)}" +
                          $"&destinations={(toOrigin ? originStr : destinationsStr)}" +
                          $"&mode=driving&units=imperial&key={Uri.EscapeDataString(apiKey)}";

                using var resp = await _http.GetAsync(url, ct);
                var body       = await resp.Content.ReadAsStringAsync(ct);
                if (!resp.IsSuccessStatusCode)
                {
                    _logger.LogWarning("Legacy Distance Matrix returned HTTP {Status}. Response: {Body}",
                        (int)resp.StatusCode, Truncate(body));
                    // A failed chunk abandons the whole legacy result, including chunks already
                    // parsed and billed.
                    return null;
                }

                using var doc = JsonDocument.Parse(body);
                var status = doc.RootElement.TryGetProperty("status", out var s) ? s.GetString() : null;
                if (status != "OK")
                {
                    _logger.LogWarning("Legacy Distance Matrix returned status {Status}. Response: {Body}",
                        status ?? "<none>",
                        Truncate(body));
                    return null;
                }

                // Bill only AFTER the status-OK parse.
                monitor?.Billed(GoogleSku.LegacyDistanceMatrix, chunk.Count);

                if (!doc.RootElement.TryGetProperty("rows", out var rows) || rows.ValueKind != JsonValueKind.Array)
                {
                    _logger.LogWarning("Legacy Distance Matrix returned no rows.");
                    return null;
                }

                for (int i = 0; i < chunk.Count; i++)
                {
                    // For Forward (origin→destinations) we walk the single row by element;
                    // for Backward (each destination→origin) we walk the column, one element per row.
                    var element = toOrigin
                        ? GetElement(rows, rowIndex: i,     elementIndex: 0)
                        : GetElement(rows, rowIndex: 0,     elementIndex: i);

                    if (element == null) continue;

                    // Elements whose status is not OK, such as unroutable pairs, keep the
                    // Unreachable default.
                    if ((element.Value.TryGetProperty("status", out var st) ? st.GetString() : null) != "OK") continue;
                    if (!element.Value.TryGetProperty("distance", out var d) ||
                        !element.Value.TryGetProperty("duration", out var t)) continue;
                    if (!d.TryGetProperty("value", out var metersE)      ||
                        !t.TryGetProperty("value", out var secondsE)) continue;

                    results[offset + i] = new RouteDistance
                    {
                        DistanceMiles = metersE.GetInt64()    * MilesPerMeter,
                        TravelTime    = TimeSpan.FromSeconds(secondsE.GetDouble()),
                        Ok            = true
                    };
                }
            }

            _logger.LogInformation(
                "Routing served by the legacy Distance Matrix API ({Count} legs) — this tenant's Google project does not have Routes API enabled.",
                destinations.Count);
            return new RouteMatrixResult { Legs = results, CallSucceeded = true };
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _logger.LogWarning(ex, "Legacy Distance Matrix request failed.");
            return null;
        }
    }

    /// <summary>
    /// Legacy parallel arrays: rows[i].elements[j]. For a (1, N) request that's rows[0].elements[j];
    /// for an (N, 1) request that's rows[i].elements[0].
    /// </summary>
    private static JsonElement? GetElement(JsonElement rows, int rowIndex, int elementIndex)
    {
        // Only the upper bound is checked; callers pass non-negative indices.
        if (rowIndex >= rows.GetArrayLength()) return null;
        var row = rows[rowIndex];
        if (!row.TryGetProperty("elements", out var elements) ||
            elements.ValueKind != JsonValueKind.Array            ||
            elementIndex >= elements.GetArrayLength())
            return null;
        return elements[elementIndex];
    }

    private static bool IsRoutesKnownDisabled(string apiKey)
        => _routesDisabledUntil.TryGetValue(apiKey, out var until) && DateTimeOffset.UtcNow < until;

    private void MarkRoutesDisabled(string apiKey)
    {
        bool wasKnown = _routesDisabledUntil.ContainsKey(apiKey);
        // A repeat failure after the TTL overwrites the expiry with a fresh hour. Entries are
        // never removed, so the warning below appears only on the first failure per key in this
        // process.
        _routesDisabledUntil[apiKey] = DateTimeOffset.UtcNow.Add(RoutesDisabledTtl);
        if (!wasKnown)
            _logger.LogWarning(
                "Routes API unavailable for this Google project — using the legacy Distance Matrix API for the next {Minutes} minutes before re-probing.",
                RoutesDisabledTtl.TotalMinutes);
    }

    private static string Format(GeoPoint p)
        => p.Latitude.ToString(CultureInfo.InvariantCulture) + "," +
           p.Longitude.ToString(CultureInfo.InvariantCulture);

    private static string Truncate(string body)
        => string.IsNullOrEmpty(body) ? "<empty>"
           : (body.Length > 500 ? body.Substring(0, 500) + "…" : body);

    /// <summary>
    /// The body is built by hand; the coordinates are invariant-formatted numbers, so no string
    /// escaping is needed.
    /// </summary>
    private static string BuildRequestBody(IReadOnlyList<GeoPoint> origins, IReadOnlyList<GeoPoint> destinations)
    {
        var sb = new StringBuilder();
        sb.Append("{\"origins\":[");
        AppendWaypoints(sb, origins);
        sb.Append("],\"destinations\":[");
        AppendWaypoints(sb, destinations);
        sb.Append("],\"travelMode\":\"DRIVE\"}");
        return sb.ToString();
    }

    private static void AppendWaypoints(StringBuilder sb, IReadOnlyList<GeoPoint> points)
    {
        for (int i = 0; i < points.Count; i++)
        {
            if (i > 0) sb.Append(',');
            var p = points[i];
            sb.Append("{\"waypoint\":{\"location\":{\"latLng\":{\"latitude\":")
              .Append(p.Latitude.ToString(CultureInfo.InvariantCulture))
              .Append(",\"longitude\":")
              .Append(p.Longitude.ToString(CultureInfo.InvariantCulture))
              .Append("}}}}");
        }
    }

    private static int GetInt(JsonElement el, string name)
    {
        if (!el.TryGetProperty(name, out var v)) return -1;
        // GetInt32 throws for numbers outside int range or with a fraction; the caller's catch
        // turns that into a fallback.
        return v.ValueKind == JsonValueKind.Number ? v.GetInt32() : -1;
    }

    /// <summary>Routes API returns durations as e.g. "1234s" — strip the trailing 's' and parse.</summary>
    private static TimeSpan ParseRoutesDuration(string? duration)
    {
        // A missing or unparseable duration becomes TimeSpan.MaxValue, which sorts after any real
        // drive time.
        if (string.IsNullOrEmpty(duration)) return TimeSpan.MaxValue;
        var trimmed = duration.AsSpan();
        // Indexing the last character is valid here because the empty case returned above.
        // Example: "1234s" becomes 1234 seconds, i.e. 20 min 34 s.
        if (trimmed[^1] == 's') trimmed = trimmed[..^1];
        return double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)
            ? TimeSpan.FromSeconds(seconds)
            : TimeSpan.MaxValue;
    }
}
