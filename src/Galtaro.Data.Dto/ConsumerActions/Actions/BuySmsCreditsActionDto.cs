/*
 * Same shape as the AI credits payload: tenant and entity ids under JSON keys t and i.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class BuySmsCreditsActionDto : IConsumerActionPayload
    {
        [JsonPropertyName("t")]
        public int TenantId { get; set; }

        [JsonPropertyName("i")]
        public int EntityId { get; set; }

    }
}
