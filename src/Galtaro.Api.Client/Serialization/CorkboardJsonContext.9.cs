/*
 * Gives System.Text.Json compile-time metadata for the corkboard DTOs, so they can be serialized
 * without runtime reflection. The source generator fills in this partial class with a JsonTypeInfo
 * property for each listed type, and callers pass the context or one of those properties to
 * JsonSerializer.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Serialization;

// CamelCase maps a property such as CardId to "cardId" in both directions. Default mode generates
// both metadata and fast-path serialization code. Each List<T> gets its own registration so it can
// be serialized as a root type, and any new top-level DTO needs its own attribute here.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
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
[JsonSerializable(typeof(CorkboardMorningSummaryDto))]
[JsonSerializable(typeof(CorkboardMorningSenderDto))]
[JsonSerializable(typeof(CorkboardMorningCardDto))]
[JsonSerializable(typeof(CorkboardMorningSummaryPreferenceDto))]
[JsonSerializable(typeof(CorkboardCardKindEnum))]
[JsonSerializable(typeof(CorkboardAuthorKindEnum))]
public partial class CorkboardJsonContext : JsonSerializerContext
{
}
