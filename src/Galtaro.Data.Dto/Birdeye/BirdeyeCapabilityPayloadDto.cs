/*
 * Birdeye capability settings: a business id and API key, plus numeric ids for a custom field,
 * contact types and event types.
 */
namespace Galtaro.Data.Dto.Birdeye;

public class BirdeyeCapabilityPayloadDto
{
    public long BusinessId { get; set; }
    public string ApiKey { get; set; } = string.Empty;
    public int CustomFieldId { get; set; }
    public int MobileContactTypeId { get; set; }
    public int EmailContactTypeId { get; set; }
    public List<int> EventTypeIds { get; set; } = new();
}
