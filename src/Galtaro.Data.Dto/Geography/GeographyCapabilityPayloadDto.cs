/*
 * Mutable pair naming a geography provider (Google Places unless set) and its API key.
 */
namespace Galtaro.Data.Dto.Geography
{
    public class GeographyCapabilityPayloadDto
    {
        public GeographyProviderEnum Provider { get; set; } = GeographyProviderEnum.GooglePlaces;
        public string ApiKey { get; set; } = string.Empty;
    }
}
