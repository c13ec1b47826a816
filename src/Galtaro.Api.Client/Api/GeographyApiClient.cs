using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.ViewModels.Common;
using Galtaro.Data.Dto.Geography;
using RestSharp;

namespace Galtaro.Api.Client.Api;

/// <summary>
/// Client for geography API endpoints.
/// </summary>
public class GeographyApiClient
{
    /// <summary>
    /// All requests go through this shared base client, which performs execution and
    /// deserialization.
    /// </summary>
    private readonly ApiClientBase _baseClient;

    public GeographyApiClient(ApiClientBase baseClient)
    {
        _baseClient = baseClient;
    }

    /// <summary>
    /// Gets the status of a Google Cloud API (such as Places or Maps) to verify connectivity and account status.
    /// </summary>
    /// <returns>GoogleApiTestDto containing status information for the service.</returns>
    public async Task<GoogleApiTestDto?> GetGoogleApiStatusAsync(string googleApi)
    {
        // The service to check is passed as a query value rather than as part of the path. The
        // fixed Maps, Places and Identity checks below each use their own path instead.
        var request = new RestRequest("/api/v1/geography/test/google-api/status", Method.Get);
        // The API name is always sent here, even if it is empty. The server decides what an
        // unknown or blank name means.
        request.AddQueryParameter("googleApi", googleApi);
        
        return await _baseClient.ExecuteAsync<GoogleApiTestDto>(request);
    }

    /// <summary>
    /// Gets the status of a Google Maps.
    /// </summary>
    /// <returns>GoogleApiTestDto containing status information for the service.</returns>
    public async Task<GoogleApiTestDto?> GetGoogleMapsApiStatusAsync()
    {
        var request = new RestRequest("/api/v1/geography/test/google-api/maps/status", Method.Get);
        
        return await _baseClient.ExecuteAsync<GoogleApiTestDto>(request);
    }

    /// <summary>
    /// Gets the status of a Google Places API.
    /// </summary>
    /// <returns>GoogleApiTestDto containing status information for the service.</returns>
    public async Task<GoogleApiTestDto?> GetGooglePlacesApiStatusAsync()
    {
        var request = new RestRequest("/api/v1/geography/test/google-api/places/status", Method.Get);
        
        return await _baseClient.ExecuteAsync<GoogleApiTestDto>(request);
    }

    /// <summary>
    /// Gets the status of a Google Identity Platform.
    /// </summary>
    /// <returns>GoogleApiTestDto containing status information for the service.</returns>
    public async Task<GoogleApiTestDto?> GetGoogleIdentityApiStatusAsync()
    {
        var request = new RestRequest("/api/v1/geography/test/google-api/identity/status", Method.Get);
        
        return await _baseClient.ExecuteAsync<GoogleApiTestDto>(request);
    }

    /// <summary>
    /// Gets usage of a Google Cloud API (such as Places or Maps) in KB.
    /// </summary>
    /// <returns>GoogleUsageDto containing usage for the service, if not specify for all services.</returns>
    public async Task<GoogleUsageDto?> GetGoogleApiUsageAsync(string? googleApi = null, string? accessTokenOverride = null)
    {
        var request = new RestRequest("/api/v1/geography/google/usage", Method.Get);
        
        // Both filters are optional. When neither is given, the query is sent without parameters
        // and the result covers all services.
        if (!string.IsNullOrWhiteSpace(googleApi))
        {
            request.AddQueryParameter("googleApi", googleApi);
        }

        // A blank override is treated the same as no override and is not sent.
        if (!string.IsNullOrWhiteSpace(accessTokenOverride))
        {
            request.AddQueryParameter("accessTokenOverride", accessTokenOverride);
        }
        
        return await _baseClient.ExecuteAsync<GoogleUsageDto>(request);
    }

    /// <summary>
    /// Gets the cloud project that owns the configured Google Maps key.
    /// </summary>
    public async Task<GoogleMapsKeySettingsDto?> GetGoogleMapsKeySettingsAsync()
    {
        var request = new RestRequest("/api/v1/geography/google/maps/key-settings", Method.Get);

        return await _baseClient.ExecuteAsync<GoogleMapsKeySettingsDto>(request);
    }

    /// <summary>
    /// Gets Google Maps Platform browser key settings visible to the caller's access token.
    /// </summary>
    public async Task<GoogleMapsKeySettingsDto?> GetGoogleMapsKeySettingsAsync(string accessTokenOverride)
    {
        var request = new RestRequest("/api/v1/geography/google/maps/key-settings", Method.Get);
        // Unlike the optional parameters in the other methods, the override is always added here,
        // even when it is empty. Callers without a token should use the parameterless overload,
        // which sends no override.
        request.AddQueryParameter("accessTokenOverride", accessTokenOverride);

        return await _baseClient.ExecuteAsync<GoogleMapsKeySettingsDto>(request);
    }

    /// <summary>
    /// Tests a server-selected Google API key against a read-only Google API call.
    /// </summary>
    public async Task<GoogleKeyTestResultDto?> TestGoogleApiKeyAsync(string googleApi)
    {
        // This is the only POST in this client. The API name goes in a JSON body, which needs
        // GoogleKeyTestRequestDto to be registered in GeographyJsonContext; that context writes
        // its properties in camelCase, such as "googleApi".
        var request = new RestRequest("/api/v1/geography/google/test-key", Method.Post)
            .AddJsonBody(new GoogleKeyTestRequestDto { GoogleApi = googleApi });

        return await _baseClient.ExecuteAsync<GoogleKeyTestResultDto>(request);
    }

    /// <summary>
    /// Autocomplete and search for places.
    /// </summary>
    public async Task<PlacePerdictionsResult?> SearchPlacesAsync(string searchText)
    {
        var request = new RestRequest("/api/v1/geography/places/search", Method.Get);
        request.AddQueryParameter("searchText", searchText);

        return await _baseClient.ExecuteAsync<PlacePerdictionsResult>(request);
    }

    /// <summary>
    /// Explicit user-triggered Places Autocomplete suggestions with location bias.
    /// </summary>
    public async Task<IReadOnlyList<PlaceSuggestionDto>> GetPlaceSuggestionsAsync(
        string searchText,
        double? latitude = null,
        double? longitude = null,
        int? radiusMeters = null,
        string? sessionToken = null,
        int? limit = null,
        CancellationToken cancellationToken = default)
    {
        var request = new RestRequest("/api/v1/geography/places/suggestions", Method.Get);
        request.AddQueryParameter("searchText", searchText);
        // Each location-bias value is sent only when given. Latitude and longitude are checked
        // separately, so a caller can send one without the other.
        if (latitude.HasValue)
        {
            // "R" keeps enough digits to round-trip the double, and the invariant culture always
            // uses '.' as the decimal point. Under a culture such as de-DE, 51.5 would otherwise
            // be sent as "51,5".
            request.AddQueryParameter("latitude", latitude.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        }

        if (longitude.HasValue)
        {
            request.AddQueryParameter("longitude", longitude.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        }

        if (radiusMeters.HasValue)
        {
            // Integers are formatted with the invariant culture so that no culture-specific digits
            // or signs reach the query string.
            request.AddQueryParameter("radiusMeters", radiusMeters.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // A null, empty or whitespace-only token is left out of the query entirely rather than
        // sent as a blank value.
        if (!string.IsNullOrWhiteSpace(sessionToken))
        {
            request.AddQueryParameter("sessionToken", sessionToken);
        }

        if (limit.HasValue)
        {
            request.AddQueryParameter("limit", limit.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // A null result from the base client becomes an empty list, so callers never get null from
        // this method, even though the other methods here can return null.
        return await _baseClient.ExecuteAsync<IReadOnlyList<PlaceSuggestionDto>>(request, cancellationToken) ?? [];
    }

    /// <summary>
    /// Autocomplete and search for places using a caller-supplied Places bearer challenge.
    /// </summary>
    public async Task<PlacePerdictionsResult?> SearchPlacesWithAccessTokenAsync(string searchText, string accessTokenOverride)
    {
        var request = new RestRequest("/api/v1/geography/places/search", Method.Get);
        request.AddQueryParameter("searchText", searchText);
        // Both parameters are always added here. A blank token is passed through as an empty value
        // rather than being dropped.
        request.AddQueryParameter("accessTokenOverride", accessTokenOverride);

        return await _baseClient.ExecuteAsync<PlacePerdictionsResult>(request);
    }

    /// <summary>
    /// Gets the details for a place by its ID.
    /// </summary>
    public async Task<PlaceDetailsDto?> GetPlaceDetailsAsync(string id, string? sessionToken = null, CancellationToken cancellationToken = default)
    {
        var request = new RestRequest("/api/v1/geography/places/details", Method.Get);
        request.AddQueryParameter("id", id);
        // The session token is added only when it has content, matching how the suggestions
        // request handles it.
        if (!string.IsNullOrWhiteSpace(sessionToken))
        {
            request.AddQueryParameter("sessionToken", sessionToken);
        }

        return await _baseClient.ExecuteAsync<PlaceDetailsDto>(request, cancellationToken);
    }

    /// <summary>
    /// Gets the details for a place by its ID using a caller-supplied Google access token override.
    /// </summary>
    public async Task<PlaceDetailsDto?> GetPlaceDetailsAsync(
        string id,
        string accessTokenOverride,
        string? sessionToken = null,
        CancellationToken cancellationToken = default)
    {
        var request = new RestRequest("/api/v1/geography/places/details", Method.Get);
        request.AddQueryParameter("id", id);
        if (!string.IsNullOrWhiteSpace(sessionToken))
        {
            request.AddQueryParameter("sessionToken", sessionToken);
        }

        // The override goes in after the optional session token and is sent unconditionally. This
        // is what tells the request apart from the overload without a token.
        request.AddQueryParameter("accessTokenOverride", accessTokenOverride);

        return await _baseClient.ExecuteAsync<PlaceDetailsDto>(request, cancellationToken);
    }

    /// <summary>
    /// Gets place details and returns them as an address component dictionary.
    /// </summary>
    public async Task<PlaceAddressComponentDto?> GetPlaceAddressAsync(
        string placeId,
        string? sessionToken = null,
        CancellationToken cancellationToken = default)
    {
        var request = new RestRequest("/api/v1/geography/places/address", Method.Get);
        request.AddQueryParameter("placeId", placeId);
        if (!string.IsNullOrWhiteSpace(sessionToken))
        {
            request.AddQueryParameter("sessionToken", sessionToken);
        }

        return await _baseClient.ExecuteAsync<PlaceAddressComponentDto>(request, cancellationToken);
    }

    /// <summary>
    /// Gets place details and returns them as an address component dictionary using a caller-supplied Google access token override.
    /// </summary>
    public async Task<PlaceAddressComponentDto?> GetPlaceAddressAsync(
        string placeId,
        string accessTokenOverride,
        string? sessionToken = null,
        CancellationToken cancellationToken = default)
    {
        var request = new RestRequest("/api/v1/geography/places/address", Method.Get);
        request.AddQueryParameter("placeId", placeId);
        if (!string.IsNullOrWhiteSpace(sessionToken))
        {
            request.AddQueryParameter("sessionToken", sessionToken);
        }

        // This is sent unconditionally, like the override in the place-details overload.
        request.AddQueryParameter("accessTokenOverride", accessTokenOverride);

        return await _baseClient.ExecuteAsync<PlaceAddressComponentDto>(request, cancellationToken);
    }

    /// <summary>
    /// Gets place details by coordinates.
    /// </summary>
    public async Task<PlaceResult?> GetPlaceByLatLongAsync(double latitude, double longitude)
    {
        var request = new RestRequest("/api/v1/geography/places/details/latlong", Method.Get);
        // These use the same "R" invariant formatting as the suggestions request. The server
        // therefore receives the full precision with a '.' decimal point, whatever the caller's
        // culture.
        request.AddQueryParameter("latitude", latitude.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        request.AddQueryParameter("longitude", longitude.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        
        return await _baseClient.ExecuteAsync<PlaceResult>(request);
    }

    /// <summary>
    /// Gets driving directions between two coordinates.
    /// </summary>
    public async Task<DirectionsResultDto?> GetDirectionsAsync(double originLat, double originLng, double destLat, double destLng)
    {
        var request = new RestRequest("/api/v1/geography/directions", Method.Get);
        // All four coordinates use round-trip invariant formatting, so the origin and destination
        // keep full precision, e.g. -33.8688 stays "-33.8688".
        request.AddQueryParameter("originLat", originLat.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        request.AddQueryParameter("originLng", originLng.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        request.AddQueryParameter("destLat", destLat.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        request.AddQueryParameter("destLng", destLng.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        
        return await _baseClient.ExecuteAsync<DirectionsResultDto>(request);
    }
}
