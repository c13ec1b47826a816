using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Services;

/// <summary>Address suggestions and place details (through the server's geography area).</summary>
public interface IGooglePlacesService
{
    ValueTask<IReadOnlyList<PlaceSuggestionDto>> GetSuggestionsAsync(string input);

    ValueTask<PlaceDetailsDto?> GetPlaceAsync(string placeId);
}
