/*
 * Declares a System.Text.Json source-generated serializer context for the import DTOs: profiles,
 * settings, targets, batches, row pages, previews, row decisions, progress, profile saves and AI
 * suggestion and status payloads. The generator reads the attributes on the class and emits its
 * remaining members, so serialization through this context uses generated metadata instead of
 * runtime reflection.
 */
namespace Galtaro.Api.Client.Serialization;
using System.Text.Json.Serialization;

// Default mode generates both metadata and fast-path serialization code. Properties are named in
// camelCase, so ProfileId becomes profileId, and output has no indentation. List<ImportTargetDto>
// is registered apart from ImportTargetDto because each closed generic type gets its own generated
// metadata.
[global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportProfileDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Import.ImportProfileDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportSettingsDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportTargetDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Import.ImportTargetDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportBatchDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Import.ImportBatchDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportBatchRowPageDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportPreviewDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Import.ImportRowDecisionDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportProfileSaveDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportAiSuggestionDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Import.ImportAiStatusDto))]
public partial class ImportJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
}
