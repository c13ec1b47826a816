/*
 * Generates compile-time System.Text.Json metadata for the Corkboard DTOs, their list forms and
 * two enums, so serialization needs no runtime reflection. The source generator fills in the rest
 * of this partial class, and callers pass the context, or a typed property such as
 * Default.CorkboardDto, to JsonSerializer.
 */
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Serialization;

// CamelCase turns a property such as FolderId into "folderId" in both directions. Types reached
// only through a listed type's properties get metadata anyway, but a root value needs its own
// entry, which is why the List forms appear separately.
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
public partial class CorkboardJsonContext : JsonSerializerContext;
