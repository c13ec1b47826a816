/*
 * Opt-in payload in which both the entity id and the contact id are optional.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class OptInActionDto : IConsumerActionPayload
    {
        [JsonPropertyName("i")]
        public int? EntityId { get; set; }

        [JsonPropertyName("c")]
        public int? EntityContactId { get; set; }
    }
}
