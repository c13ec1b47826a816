/*
 * Immutable message filter options; both flags default off, search empty.
 */
namespace Galtaro.Data.Dto.Messaging;

public record MessageFilterDto(bool OnlyMine = false, bool Unread = false, string SearchText = "");
