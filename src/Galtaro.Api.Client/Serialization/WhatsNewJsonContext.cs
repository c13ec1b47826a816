using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.WhatsNew;

namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(
    GenerationMode          = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy    = JsonKnownNamingPolicy.CamelCase,
    WriteIndented           = false)]
[JsonSerializable(typeof(WhatsNewDto))]
[JsonSerializable(typeof(WhatsNewReleaseDto))]
[JsonSerializable(typeof(List<WhatsNewReleaseDto>))]
[JsonSerializable(typeof(WhatsNewItemDto))]
[JsonSerializable(typeof(List<WhatsNewItemDto>))]
[JsonSerializable(typeof(WhatsNewUnseenDto))]
public partial class WhatsNewJsonContext : JsonSerializerContext;
