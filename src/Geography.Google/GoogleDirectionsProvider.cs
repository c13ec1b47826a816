/*
 * Fetches driving directions between two coordinates and turns them into a numbered step list with
 * total miles and travel time. GetDirectionsAsync first posts to the Routes computeRoutes
 * endpoint, unless that key drew a 403 within the last hour; that refusal is recorded in a static
 * dictionary shared by every instance. When that call fails or throws, it falls back to the legacy
 * Directions GET. Both paths map their steps into the private DirectionsStep record and hand the
 * list to BuildResult, which writes the text and sums the totals. Errors, including cancellation
 * caught by the outer handler, come back as a DirectionsResult with Success false rather than as
 * exceptions.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Galtaro.Common.Geography;

namespace Geography.Google;

public sealed class GoogleDirectionsProvider : IDirectionsProvider
{
    // Routes API first; the legacy Directions API is the fallback.

    // Routes API computeRoutes. Narrative instructions arrive pre-assembled
    // and distance/duration arrive pre-formatted via localizedValues.
    private const string ComputeRoutesUrl = "https://routes.googleapis.com/directions/v2:computeRoutes";

    // Legacy fallback, reachable only when the Routes call fails.
    private const string LegacyDirectionsUrl = "https://maps.googleapis.com/maps/api/directions/json";

    /// <summary>
    /// Used for both the fallback distance text and the totals, e.g. 2500 m × 0.000621371 ≈ 1.55,
    /// shown as "1.6 mi".
    /// </summary>
    private const double MilesPerMeter = 0.000621371;

    // Remember a denied Routes call (HTTP 403) for a while, so a key that
    // will never get Routes stops paying for a doomed attempt on every route.
    // Other failures don't get cached and will retry. The TTL is memory only.
    private static readonly ConcurrentDictionary<string, DateTimeOffset> _routesRefusedUntil = new();
    /// <summary>
    /// Expiry is checked on read by IsRoutesKnownRefused; an expired entry stays in the dictionary
    /// until the same key is refused again and overwritten.
    /// </summary>
    private static readonly TimeSpan RoutesRefusedTtl = TimeSpan.FromHours(1);

    /// <summary>Only the step fields the narrative needs.</summary>
    private const string FieldMask =
        "routes.legs.steps.navigationInstruction.instructions,"
        + "routes.legs.steps.distanceMeters,"
        + "routes.legs.steps.staticDuration,"
        + "routes.legs.steps.localizedValues";

    private readonly HttpClient _http;
    private readonly ILogger _logger;

    public GoogleDirectionsProvider(HttpClient http, ILogger<GoogleDirectionsProvider>? logger = null)
    {
        _http = http;
        // A null logger lets every logging call below run without null checks.
        _logger = logger ?? NullLogger<GoogleDirectionsProvider>.Instance;
    }

    public async Task<DirectionsResult> GetDirectionsAsync(
        string apiKey, double originLat, double originLng, double destLat, double destLng,
        CancellationToken ct = default, IGeographyKeyMonitor? monitor = null)
    {
        try
        {
            // Routes first, unless it's been recently refused for this key.
            // A Routes failure still leaves the legacy API its say.
            string? routesError = null;
            if (!IsRoutesKnownRefused(apiKey))
            {
                var (routes, error) = await TryRoutesAsync(apiKey, originLat, originLng, destLat, destLng, ct, monitor);
                // Any non-null result returns here, including Success false ones for an empty
                // routes array or a route with no steps; only HTTP errors and exceptions reach the
                // legacy call.
                if (routes is not null) return routes;
                routesError = error;
            }

            var legacy = await GetLegacyAsync(apiKey, originLat, originLng, destLat, destLng, ct, monitor);
            // The combined message appears only when Routes was actually tried, e.g. "Routes API:
            // HTTP 403; Directions API: REQUEST_DENIED"; a cached refusal skips Routes and yields
            // the legacy message alone.
            if (!legacy.Success && routesError is not null)
            {
                return new DirectionsResult
                {
                    Success = false,
                    ErrorMessage = $"Routes API: {routesError}; Directions API: {legacy.ErrorMessage}",
                };
            }

            return legacy;
        }
        catch (Exception ex)
        {
            // Besides legacy network and JSON errors, this also catches the
            // OperationCanceledException that TryRoutesAsync lets through.
            return new DirectionsResult
            {
                Success = false,
                ErrorMessage = $"Error calling Google Directions API: {ex.Message}",
            };
        }
    }

    /// <summary>Success, or null plus why it fell through — the reason belongs
    /// in the fallback's diagnostic message, not in a lost return value.</summary>
    private async Task<(DirectionsResult? Result, string? Error)> TryRoutesAsync(
        string apiKey, double originLat, double originLng, double destLat, double destLng,
        CancellationToken ct, IGeographyKeyMonitor? monitor)
    {
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, ComputeRoutesUrl);
            request.Headers.Add("X-Goog-Api-Key", apiKey);
            // Only the masked step fields come back, so ReadRoutesStep treats every field as
            // possibly absent.
            request.Headers.Add("X-Goog-FieldMask", FieldMask);
            request.Content = new StringContent(
                BuildRoutesRequestBody(originLat, originLng, destLat, destLng), Encoding.UTF8, "application/json");

            using var response = await _http.SendAsync(request, ct);
            // The body is read before the status check so a refusal can be logged with its text.
            var body = await response.Content.ReadAsStringAsync(ct);
            if (!response.IsSuccessStatusCode)
            {
                // Only 403 is cached; other error statuses try Routes again on the next call.
                if (response.StatusCode == HttpStatusCode.Forbidden) MarkRoutesRefused(apiKey);
                _logger.LogWarning("Routes API computeRoutes returned HTTP {Status}; falling back to the legacy Directions API. Response: {Body}", (int)response.StatusCode, Truncate(body));
                return (null, $"HTTP {(int)response.StatusCode}");
            }

            // Billing is counted as soon as the status is 2xx, so a body that then fails to parse
            // is billed here and again by the legacy call it falls back to.
            monitor?.Billed(GoogleSku.DirectionsRoutes, 1);
            using var doc = JsonDocument.Parse(body);
            // A missing or empty routes array is a definite answer, so it returns a failure rather
            // than null and no fallback happens.
            if (!doc.RootElement.TryGetProperty("routes", out var routes) || routes.ValueKind != JsonValueKind.Array || routes.GetArrayLength() == 0)
                return (Failed("No routes found"), null);

            var steps = new List<DirectionsStep>();
            // Only the first route is read; the steps of all its legs are joined in leg order.
            var route = routes[0];
            if (route.TryGetProperty("legs", out var legs) && legs.ValueKind == JsonValueKind.Array)
            {
                foreach (var leg in legs.EnumerateArray())
                    if (leg.TryGetProperty("steps", out var rawSteps) && rawSteps.ValueKind == JsonValueKind.Array)
                        foreach (var step in rawSteps.EnumerateArray())
                            steps.Add(ReadRoutesStep(step));
            }

            return (BuildResult(steps), null);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // OperationCanceledException is excluded by the filter, so cancellation skips the
            // legacy call.
            _logger.LogWarning(ex, "Routes API computeRoutes failed; falling back to the legacy Directions API.");
            return (null, ex.Message);
        }
    }

    /// <summary>One Routes API step, with the ready-made texts where present.</summary>
    private static DirectionsStep ReadRoutesStep(JsonElement step)
    {
        // A missing or non-numeric distance counts as 0 metres.
        var meters = step.TryGetProperty("distanceMeters", out var distance) && distance.ValueKind == JsonValueKind.Number
            ? distance.GetInt64() : 0L;
        // staticDuration is read as a string such as "95s"; a non-string value makes GetString
        // throw, which TryRoutesAsync turns into a fallback.
        var seconds = step.TryGetProperty("staticDuration", out var duration)
            ? ParseRoutesSeconds(duration.GetString()) : 0.0;

        // A missing navigationInstruction or instructions field gives an empty narrative.
        var instructions = step.TryGetProperty("navigationInstruction", out var nav)
            && nav.TryGetProperty("instructions", out var text)
            ? text.GetString() ?? ""
            : "";

        // localizedValues carries ready-made strings; fall back
        // to the raw numbers only if a field is missing.
        string? distanceText = null, durationText = null;
        // GetText returns null when a field or its text is missing, so each of the two texts falls
        // back independently below.
        if (step.TryGetProperty("localizedValues", out var localized))
        {
            distanceText = GetText(localized, "distance");
            durationText = GetText(localized, "staticDuration");
        }

        return new DirectionsStep(
            FormatRoutesInstructions(instructions),
            meters,
            seconds,
            distanceText ?? $"{meters * MilesPerMeter:0.0} mi",
            durationText ?? DirectionsResult.FormatTravelTime(TimeSpan.FromSeconds(seconds)));
    }

    /// <summary>Routes gives a primary narrative plus, optionally, further
    /// lines. They are joined in the legacy API's "Primary (secondary)" shape.</summary>
    internal static string FormatRoutesInstructions(string instructions)
    {
        // Blank lines are dropped and entries trimmed, e.g. "Turn left\nToll road\nRestricted
        // road" becomes "Turn left (Toll road; Restricted road)"; an empty string gives "".
        var lines = instructions.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        return lines.Length switch
        {
            0 => "",
            1 => lines[0],
            _ => $"{lines[0]} ({string.Join("; ", lines.Skip(1))})",
        };
    }

    private static string BuildRoutesRequestBody(double originLat, double originLng, double destLat, double destLng)
    {
        // Invariant culture keeps '.' as the decimal separator; a culture that writes "47,6" would
        // produce invalid JSON.
        var inv = CultureInfo.InvariantCulture;
        // Only doubles and fixed text are concatenated, so nothing needs JSON escaping.
        return "{"
            + "\"origin\":{\"location\":{\"latLng\":{\"latitude\":" + originLat.ToString(inv) + ",\"longitude\":" + originLng.ToString(inv) + "}}},"
            + "\"destination\":{\"location\":{\"latLng\":{\"latitude\":" + destLat.ToString(inv) + ",\"longitude\":" + destLng.ToString(inv) + "}}},"
            + "\"travelMode\":\"DRIVE\","
            + "\"routingPreference\":\"TRAFFIC_UNAWARE\","
            + "\"languageCode\":\"en-US\""
            + "}";
    }

    private async Task<DirectionsResult> GetLegacyAsync(
        string apiKey, double originLat, double originLng, double destLat, double destLng,
        CancellationToken ct, IGeographyKeyMonitor? monitor)
    {
        var inv = CultureInfo.InvariantCulture;
        // Here the key travels in the query string, so it is escaped, unlike the Routes header.
        var url = $"{LegacyDirectionsUrl}" +
                  $"?origin={originLat.ToString(inv)},{originLng.ToString(inv)}" +
                  $"&destination={destLat.ToString(inv)},{destLng.ToString(inv)}" +
                  $"&key={Uri.EscapeDataString(apiKey)}";

        using var resp = await _http.GetAsync(url, ct);
        // An HTTP error returns before any billing is recorded.
        if (!resp.IsSuccessStatusCode)
            return Failed($"HTTP {(int)resp.StatusCode}");

        var data = await resp.Content.ReadFromJsonAsync<GoogleDirectionsResponse>(ct);
        // Only these three statuses are counted as billed; any other status, or a null body, is
        // not.
        if (data is { status: "OK" or "ZERO_RESULTS" or "NOT_FOUND" })
            monitor?.Billed(GoogleSku.DirectionsLegacy, 1);

        // ZERO_RESULTS and NOT_FOUND are billed above but still fail here, with the status string
        // as the error message; a null body fails without logging.
        if (data is null || data.status != "OK")
        {
            if (data?.status is not null)
                _logger.LogWarning("Legacy Directions API returned status {Status}: {Message}", data.status, data.error_message ?? "<none>");
            return Failed(data?.status ?? "No response from Google Directions API");
        }

        var route = data.routes?.FirstOrDefault();
        if (route is null)
            return Failed("No routes found");

        // Null legs or steps are tolerated; a route with none yields an empty list, which
        // BuildResult reports as "Route has no steps".
        var steps = route.legs?.SelectMany(leg => leg.steps ?? [])
            .Select(step => new DirectionsStep(
                StripHtml(step.html_instructions ?? ""),
                step.distance?.value ?? 0,
                step.duration?.value ?? 0,
                step.distance?.text ?? "",
                step.duration?.text ?? "")).ToList()
            ?? new List<DirectionsStep>();

        return BuildResult(steps);
    }

    /// <summary>
    /// Shapes legacy HTML like the Routes narrative:
    /// "A&lt;div&gt;B&lt;/div&gt;&lt;div&gt;C&lt;/div&gt;" becomes "A&lt;div&gt;B; C&lt;/div&gt;",
    /// then "A (B; C)". "&lt;/div&gt;&lt;div" must be replaced before lone "&lt;div", or the result
    /// would read ") (". Any remaining tags are removed last.
    /// </summary>
    private static string StripHtml(string html) =>
        Regex.Replace(
            Regex.Replace(
                Regex.Replace(
                    html.Replace("<b>", "").Replace("</b>", "").Replace("<br>", ""),
                    @"</div><div.*?>", "; "),
                @"<div.*?>", " (").Replace("</div>", ")"),
            @"<[^>]+>", "")
        .Trim();

    private static DirectionsResult BuildResult(IReadOnlyList<DirectionsStep> steps)
    {
        if (steps.Count == 0)
            return Failed("Route has no steps");

        // Pads numbers to the digit count of the step total: 12 steps gives floor(log10 12) + 1 =
        // 2, so the format is "{0:00} - {1}" and lines read "01 - ...".
        var countFormat = "{0:" + new string('0', (int)Math.Floor(Math.Log10(steps.Count)) + 1) + "} - {1}";
        var sb = new StringBuilder();
        double totalMiles = 0, totalSeconds = 0;
        int n = 0;
        foreach (var step in steps)
        {
            // Totals come from the raw metres and seconds, never from the display texts.
            totalMiles += step.DistanceMeters * MilesPerMeter;
            totalSeconds += step.DurationSeconds;
            sb.AppendLine(string.Format(countFormat, ++n, $"{step.Instructions} - {step.DistanceText} - {step.DurationText}"));
        }

        var travelTime = TimeSpan.FromSeconds(totalSeconds);
        // The summary line is appended without a trailing newline.
        sb.Append(string.Format("Distance: {0:0.0}mi (about {1})", totalMiles, DirectionsResult.FormatTravelTime(travelTime)));

        return new DirectionsResult
        {
            Success = true,
            Description = sb.ToString(),
            DistanceMiles = totalMiles,
            TravelTime = travelTime,
        };
    }

    private static DirectionsResult Failed(string message) =>
        new() { Success = false, ErrorMessage = message };

    /// <summary>One turn-by-turn step, whichever API produced it.</summary>
    private sealed record DirectionsStep(
        string Instructions, double DistanceMeters, double DurationSeconds, string DistanceText, string DurationText);

    /// <summary>
    /// An expired entry reads as not refused.
    /// </summary>
    private static bool IsRoutesKnownRefused(string apiKey)
        => _routesRefusedUntil.TryGetValue(apiKey, out var until) && DateTimeOffset.UtcNow < until;

    /// <summary>
    /// A later 403 overwrites the entry, so the window restarts from now.
    /// </summary>
    private static void MarkRoutesRefused(string apiKey)
        => _routesRefusedUntil[apiKey] = DateTimeOffset.UtcNow.Add(RoutesRefusedTtl);

    /// <summary>
    /// Needs both the named object and its "text" property; otherwise it returns null.
    /// </summary>
    private static string? GetText(JsonElement parent, string name)
        => parent.TryGetProperty(name, out var element) && element.TryGetProperty("text", out var text)
            ? text.GetString() : null;

    /// <summary>Routes durations are protobuf Duration JSON: a decimal string of
    /// seconds with an "s" suffix ("1234s"). Bare numbers tolerated too.</summary>
    private static double ParseRoutesSeconds(string? duration)
    {
        // "1234s" has its suffix cut and parses to 1234.0; "1.5s" gives 1.5; unparseable text
        // gives 0.
        if (string.IsNullOrEmpty(duration)) return 0;
        var trimmed = duration.AsSpan();
        if (trimmed[^1] == 's') trimmed = trimmed[..^1];
        return double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) ? seconds : 0;
    }

    /// <summary>Enough of a refusal body to recognise it in the log without
    /// dumping a multi-kilobyte response.</summary>
    private static string Truncate(string body)
        => string.IsNullOrEmpty(body) ? "<empty>" : body.Length <= 500 ? body : body[..500] + "…";

    #region Response models

    /// <summary>
    /// Property names match the JSON field names exactly, which is how ReadFromJsonAsync binds
    /// them.
    /// </summary>
    internal class GoogleDirectionsResponse
    {
        public string? status { get; set; }
        public string? error_message { get; set; }
        public List<GoogleDirectionsRoute>? routes { get; set; }
    }

    internal class GoogleDirectionsRoute
    {
        public List<GoogleDirectionsLeg>? legs { get; set; }
    }

    internal class GoogleDirectionsLeg
    {
        public GoogleDirectionsTextValue? distance { get; set; }
        public GoogleDirectionsTextValue? duration { get; set; }
        public List<GoogleDirectionsStep>? steps { get; set; }
    }

    internal class GoogleDirectionsStep
    {
        public string? html_instructions { get; set; }
        public GoogleDirectionsTextValue? distance { get; set; }
        public GoogleDirectionsTextValue? duration { get; set; }
    }

    internal class GoogleDirectionsTextValue
    {
        public string? text { get; set; }
        /// <summary>
        /// Holds metres for a distance and seconds for a duration.
        /// </summary>
        public int value { get; set; }
    }

    #endregion
}
