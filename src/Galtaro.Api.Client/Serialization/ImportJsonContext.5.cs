using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Import;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON context for the Import DTO subset used by the Blazor
/// UI client. The running app serializes these DTOs over the wire, so the
/// client needs its own source-generated context.
///
/// This is a deliberate, minimal subset: only the types the client actually
/// sends or receives. Widening the client's serialisation surface means
/// adding a `[JsonSerializable]` attribute here — never reflection at
/// runtime.
/// </summary>
/// <seealso cref="Galtaro.Api.Client.Services.Import.AgUiImportClient"/>
/// <seealso cref="Galtaro.Api.Client.Services.Import.ImportMappingProposalService"/>
/// <seealso cref="Galtaro.Api.Client.Services.Import.ImportClient"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportProfileDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportProfileSaveDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportSettingsDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportTargetDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportBatchDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportBatchRowDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportBatchRowPageDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportPreviewDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportRowDecisionDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportProgressDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportAiSuggestionDto"/>
/// <seealso cref="Galtaro.Data.Dto.Import.ImportAiStatusDto"/>
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(ImportProfileDto))]
[JsonSerializable(typeof(List<ImportProfileDto>))]
[JsonSerializable(typeof(ImportSettingsDto))]
[JsonSerializable(typeof(ImportTargetDto))]
[JsonSerializable(typeof(List<ImportTargetDto>))]
[JsonSerializable(typeof(ImportBatchDto))]
[JsonSerializable(typeof(List<ImportBatchDto>))]
[JsonSerializable(typeof(ImportBatchRowPageDto))]
[JsonSerializable(typeof(ImportPreviewDto))]
[JsonSerializable(typeof(List<ImportRowDecisionDto>))]
[JsonSerializable(typeof(ImportProgressDto))]
[JsonSerializable(typeof(ImportProfileSaveDto))]
[JsonSerializable(typeof(ImportAiSuggestionDto))]
[JsonSerializable(typeof(ImportAiStatusDto))]
public partial class ImportJsonContext : JsonSerializerContext;
