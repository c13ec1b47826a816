using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.TeachingTips;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated JSON serialization context for tutorial DTOs and their lists.
    /// </summary>
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        GenerationMode = JsonSourceGenerationMode.Default,
        WriteIndented = false)]
    [JsonSerializable(typeof(TeachingTipsStateDto))]
    [JsonSerializable(typeof(TeachingTourDto))]
    [JsonSerializable(typeof(List<TeachingTourDto>))]
    [JsonSerializable(typeof(TeachingTourStepDto))]
    [JsonSerializable(typeof(TeachingTourProgressDto))]
    [JsonSerializable(typeof(TeachingTipSettingsDto))]
    public partial class TeachingTipsJsonContext : JsonSerializerContext
    {
    }
}
