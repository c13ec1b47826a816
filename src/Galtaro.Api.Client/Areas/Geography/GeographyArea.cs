using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Api.Client.Areas.Geography;

/// <summary>
/// The <c>/api/v1/t/geography</c> area — hosted Google geocoder/Places
/// behind the governed gateway: key mode/quota, autocomplete, place
/// details and directions.
/// </summary>
public class GeographyArea : GaltaroTenantAreaBase
{
    public GeographyArea(IAuthenticatedWebClient client)
        : base(client, "geography")
    {
    }

    /// <summary>GET /api/v1/t/geography/key-status</summary>
    /// <returns>Whether the platform key or your own key is in use.</returns>
    public async Task<GeographyKeyStatusDto?> GetKeyStatusAsync()
        => await this.GetAsync<GeographyKeyStatusDto>("key-status");

    /// <summary>GET /api/v1/t/geography/usage</summary>
    /// <returns>
    /// Google request usage by endpoint/month; included only for the
    /// platform-key-owning customer.
    /// </returns>
    public async Task<GoogleUsageDto?> GetUsageAsync()
        => await this.GetAsync<GoogleUsageDto>("usage");

    /// <summary>GET /api/v1/t/geography/key-settings</summary>
    /// <returns>The effective Maps key settings (platform default merged with overrides), with credentials redacted.</returns>
    public Task<GoogleMapsKeySettingsDto?> GetKeySettingsAsync()
        => this.GetAsync<GoogleMapsKeySettingsDto>("key-settings");

    /// <summary>PUT /api/v1/t/geography/key-settings</summary>
    /// <param name="settings">Effective settings (a credential string the side kept is ignored server-side).</param>
    /// <returns>The saved settings, redacted.</returns>
    public Task<GoogleMapsKeySettingsDto?> SaveKeySettingsAsync(GoogleMapsKeySettingsDto settings)
        => this.PutAsync<GoogleMapsKeySettingsDto>("key-settings", settings);

    /// <summary>POST /api/v1/t/geography/key-test</summary>
    /// <param name="apiKey">A candidate key to probe without saving; null/blank tests the stored key.</param>
    /// <returns>Overall success plus a row per service family (geocoding/places/directions) with HTTP status.</returns>
    public Task<GoogleKeyTestResultDto?> TestKeyAsync(string? apiKey)
        => this.PostAsync<GoogleKeyTestResultDto>(
            "key-test",
            new GoogleKeyTestRequestDto { ApiKey = apiKey ?? string.Empty },
            timeout: System.TimeSpan.FromSeconds(45));

    /// <summary>GET /api/v1/t/geography/suggestions</summary>
    /// <param name="input">The user's typed text.</param>
    /// <param name="sessionToken">
    /// The Places autocomplete session token — reuse the one this request
    /// started for subsequent calls so keystrokes are not billed; null for
    /// a call outside any session (e.g. an on-the-fly seed).
    /// </param>
    /// <returns>Raw Places predictions; use the id with <see cref="GetPlaceAsync"/>.</returns>
    public async Task<IReadOnlyList<PlaceSuggestionDto>?> GetPlaceSuggestionsAsync(
        string input, string? sessionToken = null)
    {
        // Input is always sent, even when empty or blank; only the session token is optional.
        var query = new Dictionary<string, string> { ["Input"] = input };
        // A blank token is treated as no session and omitted, so whitespace never reaches the
        // server as a token. Reusing the same token across suggestions and the following place
        // lookup keeps those calls in one Places session.
        if (!string.IsNullOrWhiteSpace(sessionToken))
        {
            query["SessionToken"] = sessionToken!;
        }

        return await this.GetAsync<IReadOnlyList<PlaceSuggestionDto>>("suggestions", query);
    }

    /// <summary>
    /// GET /api/v1/t/geography/place — place details + a normalized
    /// address, given a place id from <see cref="GetPlaceSuggestionsAsync"/>.
    /// </summary>
    public async Task<PlaceDetailsDto?> GetPlaceAsync(string placeId, string? sessionToken = null)
    {
        // placeId is sent as given; the optional session token follows the same rule as for
        // suggestions.
        var query = new Dictionary<string, string> { ["PlaceId"] = placeId };
        if (!string.IsNullOrWhiteSpace(sessionToken))
        {
            query["SessionToken"] = sessionToken!;
        }

        return await this.GetAsync<PlaceDetailsDto>("place", query);
    }

    /// <summary>
    /// GET /api/v1/t/geography/directions — driving directions from a
    /// company location to an entity.
    /// </summary>
    /// <remarks>
    /// Server-side the company location defaults to the caller's own
    /// company employee (<see cref="Galtaro.Data.Helpers.DataContextSource.LoginCompanyEmployee"/>)
    /// when <paramref name="companyEntityId"/> is null; the entity is
    /// <paramref name="entityId"/>.
    /// </remarks>
    public async Task<DirectionsResultDto?> GetDirectionsAsync(int entityId, int? companyEntityId = null)
    {
        // Ids are formatted with the current culture's ToString, which for int writes plain
        // digits, with a leading minus sign for negatives.
        var query = new Dictionary<string, string>
        {
            ["entityId"] = entityId.ToString()
        };
        // companyEntityId is left out when null so the server picks the caller's own company
        // employee as the origin.
        if (companyEntityId.HasValue)
        {
            query["companyEntityId"] = companyEntityId.Value.ToString();
        }

        return await this.GetAsync<DirectionsResultDto>("directions", query);
    }
}
