/*
 * Location tracking payload with an entity id and an optional destination, given as coordinates
 * and an address.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class TrackLocationActionDto : IConsumerActionPayload
    {
        [JsonPropertyName("e")]
        public int EntityId { get; set; }

        [JsonPropertyName("dy")]
        public double? DestLatitude { get; set; }

        [JsonPropertyName("dx")]
        public double? DestLongitude { get; set; }

        /// <summary>
        /// ShareId is left out of the JSON when null; the other nullable fields are still written
        /// as null.
        /// </summary>
        [JsonPropertyName("s")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public int? ShareId { get; set; }

        [JsonPropertyName("da")]
        public string? DestAddress { get; set; }
    }
}
