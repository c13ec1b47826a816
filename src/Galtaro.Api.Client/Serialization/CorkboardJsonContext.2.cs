using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON serializer context for the corkboard DTOs.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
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
[JsonSerializable(typeof(CorkboardLinkDto))]
[JsonSerializable(typeof(List<CorkboardLinkDto>))]
[JsonSerializable(typeof(CorkboardLinkSaveDto))]
[JsonSerializable(typeof(CorkboardStringRequestDto))]
[JsonSerializable(typeof(CorkboardMorningSummaryDto))]
[JsonSerializable(typeof(CorkboardMorningSenderDto))]
[JsonSerializable(typeof(CorkboardMorningCardDto))]
[JsonSerializable(typeof(CorkboardMorningSummaryPreferenceDto))]
[JsonSerializable(typeof(CorkboardCardKindEnum))]
[JsonSerializable(typeof(CorkboardAuthorKindEnum))]
public partial class CorkboardJsonContext : JsonSerializerContext
{
}
