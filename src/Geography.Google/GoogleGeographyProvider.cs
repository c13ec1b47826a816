/*
 * Turns free-text addresses into suggestions, structured address parts and coordinates by calling
 * two Google web APIs over the shared HttpClient, and reports key health and billable calls to an
 * optional monitor. Autocomplete and Place Details send the key in a header, while forward
 * geocoding sends it in the query string. GeocodeAddressAsync chains the others: it tries the
 * Geocoding candidates first, then resolves the first autocomplete prediction through Place
 * Details. Both response shapes pass through ParseComponents, and most non-2xx responses end in
 * ReportHttpFailure, so key states are reported the same way for both APIs.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Galtaro.Common.Geography;
using Galtaro.Data.Dto.Geography;

namespace Geography.Google;

/// <summary>
/// Google-backed geography provider, split by API: Places API (New) for autocomplete and
/// place details, and the Geocoding API for forward geocoding.
///
/// All calls go through the one pooled <see cref="HttpClient"/>, keyed by
/// <see cref="GeographyApiSettingsDto.ApiKey"/>; without a key nothing is sent and the
/// monitor is told that a key is required. Failures degrade rather than break the form:
/// they throw nothing and return an empty / unresolved result, reporting rejected keys
/// and exhausted quotas to the monitor.
/// </summary>
public sealed class GoogleGeographyProvider(HttpClient http, GeographyApiSettingsDto settings, JsonSerializerOptions json, IGeographyKeyMonitor? monitor = null) : IGeographyProvider
{
    private const string PlacesBase = "https://places.googleapis.com/v1";
    private const string GeocodeUrl = "https://maps.googleapis.com/maps/api/geocode/json";
    /// <summary>
    /// Place Details returns only the fields listed here, so any field that GetPlaceDetailsAsync
    /// reads must also appear in this mask or it comes back absent.
    /// </summary>
    private const string DetailsFieldMask = "id,formattedAddress,addressComponents,location,types";
    /// <summary>
    /// Caps how many usable geocoding results are kept; results skipped for missing or 0,0
    /// coordinates do not count toward it.
    /// </summary>
    private const int MaxGeocodeCandidates = 3;

    /// <summary>False when no real key is configured; posts the "key required" state to the monitor.</summary>
    private bool HasKey(GeographyApi api)
    {
        if (!string.IsNullOrWhiteSpace(settings.ApiKey))
        {
            return true;
        }

        // Reported each time a call is attempted without a key, and whitespace-only keys count as
        // missing.
        monitor?.Report(api, GeographyKeyState.KeyRequired);
        return false;
    }

    /// <summary>Autocomplete for the <c>AddressSearch</c> widget; empty when nothing matched
    /// or the request failed.</summary>
    public async Task<IEnumerable<PlaceSuggestionDto>> GetPlaceSuggestionsAsync(string input, CancellationToken ct = default, string? sessionToken = null)
    {
        // With no key, no request is made and the result is an empty list; HasKey has already
        // reported KeyRequired.
        if (!HasKey(GeographyApi.Places))
        {
            return [];
        }

        try
        {
            using HttpRequestMessage req = new(HttpMethod.Post, $"{PlacesBase}/places:autocomplete");
            req.Headers.Add("X-Goog-Api-Key", settings.ApiKey);
            // The body is built by hand, but input and sessionToken are serialized as JSON
            // strings, so quotes or control characters in an address still yield valid JSON.
            var body = new StringBuilder("{\"input\":").Append(JsonSerializer.Serialize(input));
            // A blank session token is left out of the body entirely rather than sent as an empty
            // string.
            if (!string.IsNullOrWhiteSpace(sessionToken))
            {
                body.Append(",\"sessionToken\":").Append(JsonSerializer.Serialize(sessionToken));
            }

            body.Append('}');
            req.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");

            using HttpResponseMessage resp = await http.SendAsync(req, ct);
            // The body is read before the status check because ReportPlacesFailure parses the
            // error JSON from it.
            string content = await resp.Content.ReadAsStringAsync(ct);
            if (!resp.IsSuccessStatusCode)
            {
                ReportPlacesFailure(resp.StatusCode, content);
                return [];
            }

            // Success marks the key Ok and records one autocomplete call, tagged with the session
            // token, which is null when none was given.
            monitor?.Report(GeographyApi.Places, GeographyKeyState.Ok);
            monitor?.Billed(GoogleSku.Autocomplete, 1, sessionToken);
            using JsonDocument doc = JsonDocument.Parse(content);
            // A response without a suggestions array, such as one with no matches, yields an empty
            // list and is not reported as a failure.
            if (!doc.RootElement.TryGetProperty("suggestions", out JsonElement suggestions)
                || suggestions.ValueKind != JsonValueKind.Array)
            {
                return [];
            }

            List<PlaceSuggestionDto> results = [];
            foreach (JsonElement s in suggestions.EnumerateArray())
            {
                // Suggestions that carry no placePrediction are skipped.
                if (!s.TryGetProperty("placePrediction", out JsonElement pred))
                {
                    continue;
                }

                string displayName = Text(pred, "text", "text");
                // MainText falls back to the full prediction text when structuredFormat is missing
                // or its mainText is empty; SecondaryText has no fallback and stays empty.
                string main = pred.TryGetProperty("structuredFormat", out JsonElement fmt)
                    ? Text(fmt, "mainText", "text") is { Length: > 0 } mainText ? mainText : displayName
                    : displayName;
                string secondary = pred.TryGetProperty("structuredFormat", out JsonElement fmt2)
                    ? Text(fmt2, "secondaryText", "text")
                    : string.Empty;

                // PlaceId is empty when absent, and GeocodeAddressAsync treats such a suggestion
                // as unresolvable.
                results.Add(new PlaceSuggestionDto
                {
                    PlaceId = pred.TryGetProperty("placeId", out JsonElement pid) ? pid.GetString() ?? string.Empty : string.Empty,
                    DisplayName = displayName,
                    MainText = main,
                    SecondaryText = secondary
                });
            }

            return results;
        }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            // Network and parse failures yield an empty list; a cancellation requested through ct
            // is not caught and propagates to the caller.
            return [];
        }
    }

    /// <summary>Forward geocode: the first Geocoding API candidate wins; failing that, the first
    /// Places autocomplete prediction is resolved through Place Details and used when it carries
    /// non-zero coordinates.</summary>
    public async Task<GeocodeResult?> GeocodeAddressAsync(string address, CancellationToken ct = default)
    {
        // Blank input returns null before either API is touched, so no key state is reported.
        if (string.IsNullOrWhiteSpace(address))
        {
            return null;
        }

        // Autocomplete predictions carry no geometry, so a Places hit needs a Details call
        // for the coordinates.
        PlaceDetailsDto? geocoded = (await GeocodeCandidatesAsync(address, ct)).FirstOrDefault();
        if (geocoded is not null)
        {
            // Candidates already exclude 0,0 coordinates, so the first is used as is; a blank
            // county becomes null rather than empty.
            return new GeocodeResult(geocoded.Location.Latitude, geocoded.Location.Longitude, geocoded.Precision, NullIfBlank(geocoded.AddressComponents.County));
        }

        // The fallback calls autocomplete without a session token, so this call and the details
        // lookup are recorded to the monitor as separate calls.
        PlaceSuggestionDto? prediction = (await GetPlaceSuggestionsAsync(address, ct)).FirstOrDefault();
        // Without a place ID there is nothing to look up; the address stays unresolved.
        if (prediction is not null && !string.IsNullOrEmpty(prediction.PlaceId))
        {
            PlaceDetailsDto details = await GetPlaceDetailsAsync(prediction.PlaceId, ct);
            // Both coordinates must be non-zero, which rejects a details result whose location was
            // absent, since missing coordinates parse as 0.
            if (details.Location != null && details.Location.Latitude != 0 && details.Location.Longitude != 0)
            {
                return new GeocodeResult(details.Location.Latitude, details.Location.Longitude, details.Precision, NullIfBlank(details.AddressComponents.County));
            }
        }

        // Null means neither API produced usable coordinates; a failed or keyless request in
        // either branch also ends here without an error.
        return null;
    }

    /// <summary>
    /// Returns up to MaxGeocodeCandidates results in API order; an empty list covers blank input,
    /// no key, HTTP failure, any status other than OK, and parse errors.
    /// </summary>
    public async Task<IReadOnlyList<PlaceDetailsDto>> GeocodeCandidatesAsync(string address, CancellationToken ct = default)
    {
        // The blank check comes first, so blank input never triggers a KeyRequired report.
        if (string.IsNullOrWhiteSpace(address) || !HasKey(GeographyApi.Geocoding))
        {
            return [];
        }

        try
        {
            // Unlike the Places calls, this API takes the key in the query string; both address
            // and key are escaped so an & or # in an address cannot split the query.
            string url = $"{GeocodeUrl}?address={Uri.EscapeDataString(address)}&key={Uri.EscapeDataString(settings.ApiKey ?? string.Empty)}";
            using HttpResponseMessage resp = await http.GetAsync(url, ct);
            string content = await resp.Content.ReadAsStringAsync(ct);
            if (!resp.IsSuccessStatusCode)
            {
                // The detail is just the numeric status, because this path does not parse the
                // error body.
                ReportHttpFailure(GeographyApi.Geocoding, resp.StatusCode, $"HTTP {(int)resp.StatusCode}");
                return [];
            }

            using JsonDocument doc = JsonDocument.Parse(content);
            JsonElement root = doc.RootElement;
            // The Geocoding API reports errors through a status field in a 200 response, so the
            // switch decides the outcome; a missing status goes to the default branch.
            string? status = root.TryGetProperty("status", out JsonElement statusEl) ? statusEl.GetString() : null;
            string? message = root.TryGetProperty("error_message", out JsonElement msgEl) ? msgEl.GetString() : null;
            switch (status)
            {
                // OK is the only status that leaves the switch and goes on to parse results.
                case "OK":
                    monitor?.Report(GeographyApi.Geocoding, GeographyKeyState.Ok);
                    monitor?.Billed(GoogleSku.Geocoding, 1);

                    break;

                // ZERO_RESULTS shows the key works, so the key is marked Ok even though nothing is
                // returned.
                case "ZERO_RESULTS":
                    monitor?.Report(GeographyApi.Geocoding, GeographyKeyState.Ok);
                    monitor?.Billed(GoogleSku.Geocoding, 1); // still a billable call

                    return [];

                case "REQUEST_DENIED":
                    // The detail combines the status and error_message, truncated by Detail.
                    monitor?.Report(GeographyApi.Geocoding, GeographyKeyState.Rejected, Detail(status, message));

                    return [];

                case "OVER_QUERY_LIMIT":
                case "OVER_DAILY_LIMIT":
                    monitor?.Report(GeographyApi.Geocoding, GeographyKeyState.QuotaExceeded, Detail(status, message));

                    return [];

                // Any other status returns empty without changing the key state or recording a
                // billed call.
                default:
                    return [];
            }

            if (!root.TryGetProperty("results", out JsonElement results) || results.ValueKind != JsonValueKind.Array)
            {
                return [];
            }

            List<PlaceDetailsDto> candidates = [];
            foreach (JsonElement r in results.EnumerateArray())
            {
                // Checked at the top of the loop, so the loop stops as soon as three candidates
                // are held, without reading further results.
                if (candidates.Count >= MaxGeocodeCandidates)
                {
                    break;
                }

                // Results missing any level of geometry.location.lat or lng are skipped.
                if (!r.TryGetProperty("geometry", out JsonElement geometry)
                    || !geometry.TryGetProperty("location", out JsonElement location)
                    || !location.TryGetProperty("lat", out JsonElement latEl)
                    || !location.TryGetProperty("lng", out JsonElement lngEl))
                {
                    continue;
                }

                double lat = latEl.GetDouble();
                double lng = lngEl.GetDouble();
                // Only an exact 0,0 is treated as no location; a point with just one zero
                // coordinate is kept.
                if (lat == 0 && lng == 0)
                {
                    continue;
                }

                string formatted = r.TryGetProperty("formatted_address", out JsonElement fa) ? fa.GetString() ?? string.Empty : string.Empty;
                // Coordinates are rounded to 7 decimals, so 40.712775812 becomes 40.7127758.
                // Precision comes from location_type and from whether partial_match is literally
                // true, so a missing partial_match counts as a full match.
                candidates.Add(new PlaceDetailsDto
                {
                    PlaceId = r.TryGetProperty("place_id", out JsonElement pid) ? pid.GetString() ?? string.Empty : string.Empty,
                    FormattedAddress = formatted,
                    AddressComponents = ParseComponents(r, "address_components", "long_name", "short_name", formatted),
                    Location = new Geocode { Latitude = Math.Round(lat, 7), Longitude = Math.Round(lng, 7) },
                    Precision = GeocodePrecision.FromLocationType(
                        geometry.TryGetProperty("location_type", out JsonElement lt) ? lt.GetString() : null,
                        r.TryGetProperty("partial_match", out JsonElement pm) && pm.ValueKind == JsonValueKind.True)
                });
            }

            return candidates;
        }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            // This also catches malformed JSON and non-numeric lat/lng values, which make
            // GetDouble throw; cancellation through ct still propagates.
            return [];
        }
    }

    /// <summary>Places (New) Place Details by place ID — the read leg billed as
    /// <see cref="GoogleSku.Places"/> with the autocomplete session token closed.</summary>
    public async Task<PlaceDetailsDto> GetPlaceDetailsAsync(string placeId, CancellationToken ct = default, string? sessionToken = null)
    {
        if (!HasKey(GeographyApi.Places))
        {
            // Without a key this returns an empty PlaceDetailsDto rather than null, so callers
            // must inspect the location to detect failure.
            return new PlaceDetailsDto();
        }

        try
        {
            // The session token goes in the query string, not in a header like X-Goog-Api-Key.
            string url = $"{PlacesBase}/places/{Uri.EscapeDataString(placeId)}";
            // A blank token is omitted from the URL entirely.
            if (!string.IsNullOrWhiteSpace(sessionToken))
            {
                url += $"?sessionToken={Uri.EscapeDataString(sessionToken)}";
            }

            using HttpRequestMessage req = new(HttpMethod.Get, url);
            req.Headers.Add("X-Goog-Api-Key", settings.ApiKey);
            req.Headers.Add("X-Goog-FieldMask", DetailsFieldMask);

            using HttpResponseMessage resp = await http.SendAsync(req, ct);
            string content = await resp.Content.ReadAsStringAsync(ct);
            if (!resp.IsSuccessStatusCode)
            {
                ReportPlacesFailure(resp.StatusCode, content);
                return new PlaceDetailsDto();
            }

            monitor?.Report(GeographyApi.Places, GeographyKeyState.Ok);
            // Recorded as a Places call under the same session token as the autocomplete calls
            // that used it.
            monitor?.Billed(GoogleSku.Places, 1, sessionToken);
            using JsonDocument doc = JsonDocument.Parse(content);
            JsonElement root = doc.RootElement;
            string formatted = root.TryGetProperty("formattedAddress", out JsonElement fa) ? fa.GetString() ?? string.Empty : string.Empty;

            // A missing location or coordinate stays 0, which GeocodeAddressAsync reads as
            // unresolved.
            double lat = 0, lng = 0;
            if (root.TryGetProperty("location", out JsonElement loc))
            {
                if (loc.TryGetProperty("latitude", out JsonElement latEl))
                {
                    lat = latEl.GetDouble();
                }

                if (loc.TryGetProperty("longitude", out JsonElement lngEl))
                {
                    lng = lngEl.GetDouble();
                }
            }

            return new PlaceDetailsDto
            {
                PlaceId = root.TryGetProperty("id", out JsonElement idEl) ? idEl.GetString() ?? placeId : placeId,
                FormattedAddress = formatted,
                AddressComponents = ParseComponents(root, "addressComponents", "longText", "shortText", formatted),
                Location = new Geocode { Latitude = Math.Round(lat, 7), Longitude = Math.Round(lng, 7) },
                Precision = GeocodePrecision.FromPlaceTypes(root.TryGetProperty("types", out JsonElement typesEl) && typesEl.ValueKind == JsonValueKind.Array
                    ? typesEl.EnumerateArray().Select(t => t.GetString() ?? string.Empty)
                    : null)
            };
        }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            // A failed lookup or parse yields the same empty object as a missing key; a
            // cancellation through ct propagates.
            return new PlaceDetailsDto();
        }
    }

    /// <summary>Maps a components array — flat <c>types</c> arrays with
    /// <paramref name="longProp"/>/<paramref name="shortProp"/> field names — onto the
    /// provider-neutral shape, looking each value up by its type tag. The Places API (New)
    /// and the Geocoding API share this shape, so the same parser handles both.</summary>
    private static PlaceAddressComponentDto ParseComponents(JsonElement parent, string componentsProp, string longProp, string shortProp, string formatted)
    {
        // When the components array is absent, Find returns empty for every type, so the
        // formatted-address fallbacks below do all the work.
        bool hasComps = parent.TryGetProperty(componentsProp, out JsonElement comps) && comps.ValueKind == JsonValueKind.Array;

        string Find(string type, bool useShort)
        {
            if (!hasComps)
            {
                return string.Empty;
            }

            // The first component whose types include the tag wins, so the array's order decides
            // between several components carrying the same tag.
            foreach (JsonElement c in comps.EnumerateArray())
            {
                if (!c.TryGetProperty("types", out JsonElement types) || types.ValueKind != JsonValueKind.Array)
                {
                    continue;
                }

                bool match = false;
                foreach (JsonElement t in types.EnumerateArray())
                {
                    if (t.GetString() == type)
                    {
                        match = true;
                        break;
                    }
                }

                if (match)
                {
                    // A tag matched on a component that lacks the requested field returns empty;
                    // the search does not go on to later components.
                    return c.TryGetProperty(useShort ? shortProp : longProp, out JsonElement v) ? v.GetString() ?? string.Empty : string.Empty;
                }
            }

            return string.Empty;
        }

        string postal = Find("postal_code", false);

        string streetNumber = Find("street_number", false);
        string route = Find("route", false);
        // Trim drops the joining space when either part is missing, so a route of "Main St" with
        // no number gives "Main St", and neither part gives empty.
        string street = $"{streetNumber} {route}".Trim();

        // A locality wins even when postal_town or the other fallbacks are also present.
        string city = FirstNonEmpty(Find("locality", false), Find("postal_town", false), Find("sublocality_level_1", false), Find("administrative_area_level_3", false), Find("neighborhood", false));

        // Fall back to the formatted address: a first segment starting with a digit is taken as
        // the street, and the segment before the one holding the postcode as the city.
        List<string> addressSegments = [.. formatted.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0)];
        // The formatted segment replaces the street only when the parsed street lacks a leading
        // digit. With only "Main St" parsed and formatted "12 Main St, Springfield, IL 62701,
        // USA", street becomes "12 Main St".
        if (addressSegments.Count > 0 && !StartsWithDigit(street) && StartsWithDigit(addressSegments[0]))
        {
            street = addressSegments[0];
        }

        if (string.IsNullOrWhiteSpace(city) && !string.IsNullOrEmpty(postal))
        {
            // An ordinal substring match finds the segment holding the postcode, such as "IL
            // 62701" at index 2.
            int postalIndex = addressSegments.FindIndex(p => p.Contains(postal, StringComparison.Ordinal));
            // Requiring an index above 1 keeps the street segment out of the city. In the example,
            // index 2 gives city "Springfield", while a postcode in the first or second segment
            // leaves city empty.
            if (postalIndex > 1)
            {
                city = addressSegments[postalIndex - 1];
            }
        }

        // County removes the case-sensitive word "County" anywhere in the short name, so "Cook
        // County" becomes "Cook".
        return new PlaceAddressComponentDto
        {
            Street = street,
            City = city,
            State = Find("administrative_area_level_1", true),
            PostalCode = postal,
            PostalCodeExtension = Find("postal_code_suffix", false),
            Country = Find("country", true),
            County = Find("administrative_area_level_2", true).Replace("County", "").Trim()
        };
    }

    /// <summary>Surfaces a non-2xx Places API (New) response, combining the HTTP status with the
    /// structured error body. A 400 whose error.details[].reason is <c>API_KEY_INVALID</c> maps to
    /// <see cref="GeographyKeyState.Rejected"/>; 401/403 map to <see cref="GeographyKeyState.Rejected"/>;
    /// 429 maps to <see cref="GeographyKeyState.QuotaExceeded"/>; everything else leaves the last-known state alone.</summary>
    private void ReportPlacesFailure(HttpStatusCode statusCode, string body)
    {
        // These stay null when the body is not JSON or has no error object, leaving only the HTTP
        // status in the detail.
        string? status = null;
        string? message = null;
        string? detailReason = null;
        try
        {
            using JsonDocument doc = JsonDocument.Parse(body);
            JsonElement root = doc.RootElement;
            if (root.TryGetProperty("error", out JsonElement err))
            {
                status = err.TryGetProperty("status", out JsonElement se) ? se.GetString() : null;
                message = err.TryGetProperty("message", out JsonElement me) ? me.GetString() : null;
                if (err.TryGetProperty("details", out JsonElement details) && details.ValueKind == JsonValueKind.Array)
                {
                    // Takes the first non-empty reason across the details array.
                    detailReason = details.EnumerateArray()
                        .Select(d => d.TryGetProperty("reason", out JsonElement r) ? r.GetString() : null)
                        .FirstOrDefault(r => !string.IsNullOrEmpty(r));
                }
            }
        }
        catch (JsonException)
        {
            // Non-JSON error body — fall back to the bare HTTP status below.
        }

        // The reason takes precedence over the status name, giving for example "HTTP 400
        // API_KEY_INVALID: message". With neither, Trim removes the trailing space and leaves
        // "HTTP 400".
        string detail = Detail($"HTTP {(int)statusCode} {detailReason ?? status}".Trim(), message);
        // ReportHttpFailure ignores 400, so an invalid key that arrives as a 400 must be caught
        // here first.
        if (statusCode == HttpStatusCode.BadRequest && string.Equals(detailReason, "API_KEY_INVALID", StringComparison.OrdinalIgnoreCase))
        {
            monitor?.Report(GeographyApi.Places, GeographyKeyState.Rejected, detail);
            return;
        }

        ReportHttpFailure(GeographyApi.Places, statusCode, detail);
    }

    private void ReportHttpFailure(GeographyApi api, HttpStatusCode statusCode, string detail)
    {
        // Only 401, 403 and 429 change the key state; any other status, including server errors,
        // leaves the monitor untouched.
        switch (statusCode)
        {
            case HttpStatusCode.Unauthorized:
            case HttpStatusCode.Forbidden:

                monitor?.Report(api, GeographyKeyState.Rejected, detail);
                break;

            case HttpStatusCode.TooManyRequests:

                monitor?.Report(api, GeographyKeyState.QuotaExceeded, detail);
                break;
        }
    }

    private static string Detail(string status, string? message)
    {
        // With a message the text is "status: message"; otherwise it is the status alone.
        string text = string.IsNullOrWhiteSpace(message) ? status ?? string.Empty : $"{status}: {message}";
        // The result is capped at 300 characters, and longer text is cut without a marker.
        return text.Length > 300 ? text[..300] : text;
    }

    /// <summary>
    /// Non-blank values are trimmed, so " Cook " becomes "Cook".
    /// </summary>
    private static string? NullIfBlank(string? value) => string.IsNullOrWhiteSpace(value) ? null : value.Trim();

    /// <summary>Reads an outer object's inner string field (e.g. autocomplete's
    /// <c>placePrediction.text.text</c>), empty when either level is missing.</summary>
    private static string Text(JsonElement parent, string outer, string inner)
    {
        if (!parent.TryGetProperty(outer, out JsonElement obj) || !obj.TryGetProperty(inner, out JsonElement val))
        {
            return string.Empty;
        }

        // A JSON null yields empty, while a non-string value makes GetString throw, which the
        // callers' catch blocks turn into an empty result.
        return val.GetString() ?? string.Empty;
    }

    private static string FirstNonEmpty(params string[] values)
    {
        foreach (string v in values)
        {
            if (!string.IsNullOrWhiteSpace(v))
            {
                // The first non-blank value is returned untrimmed.
                return v;
            }
        }

        return string.Empty;
    }

    /// <summary>True when the string's first non-blank character is a digit; false for null or empty input.</summary>
    private static bool StartsWithDigit(string s) => !string.IsNullOrEmpty(s) && char.IsDigit(s.TrimStart()[0]);
}
