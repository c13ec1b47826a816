/*
 * Looks up place suggestions and place details through a geography provider that the factory picks
 * from the tenant's geography settings. Either method fetches the settings from the server on its
 * first call, and the instance reuses them after that.
 */
using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Common.Geography;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Services;

public sealed class GooglePlacesService : IGooglePlacesService
{
    private readonly IGaltaroClient _client;
    private readonly JsonSerializerOptions _json;
    private readonly IGeographyProviderFactory _factory;

    private GeographyApiSettingsDto? _settings;

    public GooglePlacesService(
        IGaltaroClient client,
        JsonSerializerOptions json,
        IGeographyProviderFactory factory)
    {
        _client = client;
        _json = json;
        _factory = factory;
    }

    public async ValueTask<IReadOnlyList<PlaceSuggestionDto>> GetSuggestionsAsync(string input)
    {
        _settings ??= await _client.GaltaroTenant.Geography.GetGeographySettingsAsync();
        var suggestions = await _factory.GetProvider(_settings).GetPlaceSuggestionsAsync(input);
        // Materialized with ToList so callers get a fixed list rather than the provider's
        // sequence.
        return suggestions.ToList();
    }

    public async ValueTask<PlaceDetailsDto?> GetPlaceAsync(string placeId)
    {
        _settings ??= await _client.GaltaroTenant.Geography.GetGeographySettingsAsync();
        return await _factory.GetProvider(_settings).GetPlaceDetailsAsync(placeId);
    }
}
