/*
 * Connection settings for a places API: a base URL, three route templates and an API key.
 */
namespace Galtaro.Data.Dto.Geography;

public record GeographyApiSettingsDto
{
	public string BaseUrl { get; init; } = "https://places.googleapis.com/v1";

	public string AutoCompleteRoute { get; init; } = "/v1/places:autocomplete";

	public string SearchRoute { get; init; } = "/places:searchText";

	public string GetPlaceRoute { get; init; } = "{name=places/*}";

	public string ApiKey { get; init; } = string.Empty;
}
