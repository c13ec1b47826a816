using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Settings;

namespace Galtaro.Api.Client.Serialization
{
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]

    // Entity picker search results
    [JsonSerializable(typeof(List<EntitySearchResultDto>))]

    // Settings metadata
    [JsonSerializable(typeof(List<SettingTypeDto>))]
    [JsonSerializable(typeof(SettingTypeDto))]
    [JsonSerializable(typeof(List<SettingDefinitionDto>))]
    [JsonSerializable(typeof(SettingDefinitionDto))]
    [JsonSerializable(typeof(SettingEditorConfigDto))]
    [JsonSerializable(typeof(List<SettingOptionDto>))]
    [JsonSerializable(typeof(SettingOptionDto))]

    // Setting review DTOs
    [JsonSerializable(typeof(SettingScopeValuesDto))]
    [JsonSerializable(typeof(SettingValueEntryDto))]
    [JsonSerializable(typeof(List<SettingValueEntryDto>))]

    // Setting request DTOs
    [JsonSerializable(typeof(Galtaro.Data.Dto.Settings.Requests.SaveSettingValueRequestDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Settings.Requests.SaveSettingValueRequestDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Settings.Requests.SaveSettingValuesRequestDto))]
    public partial class SettingJsonContext : JsonSerializerContext
    {
    }
}
