/*
 * Battery plan renewal payload holding only the entity id, under JSON key i.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class RenewBatteryPlanActionDto : IConsumerActionPayload
    {
        [JsonPropertyName("i")]
        public int EntityId { get; set; }
    }
}
