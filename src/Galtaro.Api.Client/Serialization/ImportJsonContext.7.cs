using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Import;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// AOT-friendly source-generated JSON context for the import DTOs.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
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
public partial class ImportJsonContext : JsonSerializerContext { }
