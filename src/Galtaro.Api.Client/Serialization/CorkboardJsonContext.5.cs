#pragma warning disable CS8500
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// JSON serializer context for Corkboard DTOs.
/// </summary>
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardFolderDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardCardDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Corkboard.CorkboardCardDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardCardDetailDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardCardSaveDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardDoneDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardSnoozeDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardSendDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardShareDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardNoteSaveDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardNoteDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Corkboard.CorkboardNoteDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardUserDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Corkboard.CorkboardUserDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardPinnedDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardBadgeDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardChangedDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardPreferencesDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardLinkDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardLinkSaveDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardMorningSummaryDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardMorningSenderDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardMorningCardDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardMorningSummaryPreferenceDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardCardKindEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Corkboard.CorkboardAuthorKindEnum))]
public partial class CorkboardJsonContext : JsonSerializerContext
{
}
