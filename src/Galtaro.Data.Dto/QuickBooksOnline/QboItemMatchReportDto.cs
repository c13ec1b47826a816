/*
 * Read-only record grouping items into three lists: matched pairs, QboOnly entries, and
 * GaltaroOnly entries.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline
{
    public record QboItemMatchReportDto(
        IReadOnlyList<QboItemMatchedDto>   Matched,
        IReadOnlyList<QboItemUnmatchedDto> QboOnly,
        IReadOnlyList<QboItemGaltaroOnlyDto> GaltaroOnly);
}
