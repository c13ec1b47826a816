using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Layouts;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON metadata for the layout DTOs, enabling the client to serialize
/// bodies without falling back to reflection-based metadata (trim / native-AOT safe).
/// </summary>
[JsonSourceGenerationOptions(
	GenerationMode = JsonSourceGenerationMode.Default,
	PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
	WriteIndented = false)]
[JsonSerializable(typeof(LayoutDocumentDto))]
[JsonSerializable(typeof(LayoutSaveDto))]
public partial class LayoutsJsonContext : JsonSerializerContext { }
