using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerActions.Enums;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Serialization
{
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [JsonSerializable(typeof(LoginRequestDto))]
    [JsonSerializable(typeof(LoginResultDto))]
    [JsonSerializable(typeof(LoginStatusEnum))]
    [JsonSerializable(typeof(RefreshTokenRequestDto))]
    [JsonSerializable(typeof(AuthResultDto))]
    [JsonSerializable(typeof(LoginConsumerActionRequestDto))]
    [JsonSerializable(typeof(LoginConsumerActionResultDto))]
    [JsonSerializable(typeof(SandboxAvailabilityDto))]
    public partial class AuthJsonContext : JsonSerializerContext
    {
    }
}
