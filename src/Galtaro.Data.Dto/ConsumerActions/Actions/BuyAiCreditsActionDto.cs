/*
 * Action payload naming a tenant and an entity, serialized under the short JSON keys t and i.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class BuyAiCreditsActionDto : IConsumerActionPayload
    {
        [JsonPropertyName("t")]
        public int TenantId { get; set; }

        [JsonPropertyName("i")]
        public int EntityId { get; set; }

    }
}
