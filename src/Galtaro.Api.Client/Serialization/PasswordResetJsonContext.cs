namespace Galtaro.Api.Client.Serialization;

[global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Security.PasswordResetRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Security.PasswordResetCompleteDto))]
public partial class PasswordResetJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
}
