using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Services.Hub;

/// <summary>
/// Property names go over the wire in camel case through HubJsonContext, so renaming a positional
/// parameter changes the JSON key and stops matching the server.
/// </summary>
public record DocumentsChangedPayload(int EntityId);
/// <summary>
/// Status ids and texts are nullable; absent JSON fields read as null.
/// </summary>
public record EventChangedPayload(int EventId, int? OldStatusId, int? NewStatusId, string? Name, string? Detail);
public record SignatureRequestsChangedPayload(int EntityId);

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
