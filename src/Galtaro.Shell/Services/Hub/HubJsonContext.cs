using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Services.Hub;

[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
[JsonSerializable(typeof(DocumentsChangedPayload))]
[JsonSerializable(typeof(EventChangedPayload))]
[JsonSerializable(typeof(SignatureRequestsChangedPayload))]
[JsonSerializable(typeof(AdvancedSearchReadyDto))]
public partial class HubJsonContext : JsonSerializerContext
{
}
