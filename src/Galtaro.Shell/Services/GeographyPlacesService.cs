using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Services;

/// <summary>
/// Address suggestions and place details through the server's geography area (geography/suggestions,
/// geography/place), for the address editor. GooglePlacesService (left out of the build) asks Google
/// directly with a key from GetGeographySettingsAsync, which GeographyArea does not have.
/// </summary>
public sealed class GeographyPlacesService(IGaltaroClient client) : IGooglePlacesService
{
    public async ValueTask<IReadOnlyList<PlaceSuggestionDto>> GetSuggestionsAsync(string input)
        => await client.GaltaroTenant.Geography.GetPlaceSuggestionsAsync(input) ?? [];

    public async ValueTask<PlaceDetailsDto?> GetPlaceAsync(string placeId)
        => await client.GaltaroTenant.Geography.GetPlaceAsync(placeId);
}
