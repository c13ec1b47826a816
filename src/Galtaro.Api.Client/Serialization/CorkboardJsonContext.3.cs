/*
 * Provides compile-time System.Text.Json metadata for the corkboard DTOs, so the API client can
 * serialize and deserialize them without runtime reflection. The source generator fills in this
 * partial class from the attributes below, and callers pass the context or one of its generated
 * type-info properties to JsonSerializer.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Serialization;

// Output is compact, with camelCase property names, so a property such as CardId travels as
// cardId. Default mode generates both metadata and fast-path serializers. Each List<T> and enum is
// registered on its own because the generator produces metadata only for the listed types, and an
// unlisted type gets none from this context.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    GenerationMode = JsonSourceGenerationMode.Default)]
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
