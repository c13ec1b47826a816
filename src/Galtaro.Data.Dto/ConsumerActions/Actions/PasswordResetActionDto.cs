/*
 * Password reset payload carrying a user name, stored under JSON key i.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class PasswordResetActionDto : IConsumerActionPayload
    {
        [JsonPropertyName("i")]
        public string UserName { get; set; } = string.Empty;
    }
}
