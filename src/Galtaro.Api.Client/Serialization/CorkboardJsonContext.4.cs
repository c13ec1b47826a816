using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Serialization;

/// <summary>Source-generated JSON context for lean client corkboard DTOs.</summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(CorkboardDto))]
[JsonSerializable(typeof(CorkboardFolderDto))]
[JsonSerializable(typeof(List<CorkboardFolderDto>))]
[JsonSerializable(typeof(CorkboardCardDto))]
[JsonSerializable(typeof(List<CorkboardCardDto>))]
[JsonSerializable(typeof(CorkboardCardDetailDto))]
[JsonSerializable(typeof(CorkboardCardSaveDto))]
[JsonSerializable(typeof(CorkboardCardLayoutDto))]
[JsonSerializable(typeof(List<CorkboardCardLayoutDto>))]
[JsonSerializable(typeof(CorkboardDoneDto))]
[JsonSerializable(typeof(CorkboardSnoozeDto))]
[JsonSerializable(typeof(CorkboardSendDto))]
[JsonSerializable(typeof(CorkboardShareDto))]
[JsonSerializable(typeof(CorkboardNoteSaveDto))]
[JsonSerializable(typeof(CorkboardNoteDto))]
[JsonSerializable(typeof(List<CorkboardNoteDto>))]
[JsonSerializable(typeof(CorkboardUserDto))]
[JsonSerializable(typeof(List<CorkboardUserDto>))]
[JsonSerializable(typeof(CorkboardPinnedDto))]
[JsonSerializable(typeof(CorkboardBadgeDto))]
[JsonSerializable(typeof(CorkboardChangedDto))]
[JsonSerializable(typeof(CorkboardPreferencesDto))]
// Links
[JsonSerializable(typeof(CorkboardLinkDto))]
[JsonSerializable(typeof(List<CorkboardLinkDto>))]
[JsonSerializable(typeof(CorkboardLinkSaveDto))]
// Morning summaries
[JsonSerializable(typeof(CorkboardMorningSummaryDto))]
[JsonSerializable(typeof(CorkboardMorningSenderDto))]
[JsonSerializable(typeof(CorkboardMorningCardDto))]
[JsonSerializable(typeof(CorkboardMorningSummaryPreferenceDto))]
// Enums
[JsonSerializable(typeof(CorkboardCardKindEnum))]
[JsonSerializable(typeof(CorkboardAuthorKindEnum))]
public partial class CorkboardJsonContext : JsonSerializerContext;
