using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON context for AOT-compatible serialization of Galtaro types.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(CapabilityEnum))]
[JsonSerializable(typeof(CapabilityEnum[]))]
public partial class CapabilitiesJsonContext : JsonSerializerContext
{
}
