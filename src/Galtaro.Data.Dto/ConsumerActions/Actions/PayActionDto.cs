/*
 * Payment payload naming a company and an entity; OrderId is nullable, so a payment need not
 * reference an order.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class PayActionDto : IConsumerActionPayload
    {
        [JsonPropertyName("c")]
        public int CompanyId { get; set; }

        [JsonPropertyName("i")]
        public int EntityId { get; set; }

        [JsonPropertyName("o")]
        public int? OrderId { get; set; }

    }
}
