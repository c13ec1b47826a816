/*
 * Record holding an updated count, where Requeued is 0 and StillInQuickBooksIds is null when
 * omitted, so readers must handle null and not just an empty list.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSetSendFlagResponseDto(
    int Updated,
    int Requeued = 0,
    IReadOnlyList<int>? StillInQuickBooksIds = null);
