namespace Galtaro.Api.Client.Serialization
{
    using System.Collections.Generic;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Security;

    /// <summary>
    /// Source-generated JSON serializer context for tenant access DTOs.
    /// </summary>
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(LinkedTenantDto))]
    [JsonSerializable(typeof(List<LinkedTenantDto>))]
    [JsonSerializable(typeof(TenantTokenRequestDto))]
    [JsonSerializable(typeof(TenantTokenResultDto))]
    [JsonSerializable(typeof(TenantCoverageMatchDto))]
    [JsonSerializable(typeof(List<TenantCoverageMatchDto>))]
    public partial class TenantAccessJsonContext : JsonSerializerContext
    {
    }
}
