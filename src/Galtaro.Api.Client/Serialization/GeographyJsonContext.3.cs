using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Geography;
namespace Galtaro.Api.Client.Serialization;
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(GeographyKeyStatusDto))]
[JsonSerializable(typeof(GoogleUsageDto))]
[JsonSerializable(typeof(GoogleUsageItemDto))]
[JsonSerializable(typeof(GoogleUsageFeatureDto))]
[JsonSerializable(typeof(GoogleMapsKeySettingsDto))]
[JsonSerializable(typeof(GoogleKeyTestRequestDto))]
[JsonSerializable(typeof(GoogleKeyTestResultDto))]
[JsonSerializable(typeof(GoogleApiTestDto))]
[JsonSerializable(typeof(PlacePerdictionsResult))]
[JsonSerializable(typeof(PlaceResult))]
[JsonSerializable(typeof(IReadOnlyList<PlaceSuggestionDto>))]
[JsonSerializable(typeof(PlaceSuggestionDto))]
[JsonSerializable(typeof(PlaceDetailsDto))]
[JsonSerializable(typeof(DirectionsResultDto))]
public partial class GeographyJsonContext : JsonSerializerContext
{
}
