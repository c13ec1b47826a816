namespace Galtaro.Api.Client.Serialization
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.PermissionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Security.PermissionDto>))]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    public partial class PermissionJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
