/*
 * Groups tax-code comparison results into three read-only lists: Matched, QboOnly and GaltaroOnly,
 * each holding its own record type.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboTaxCodeMatchReportDto(IReadOnlyList<QboTaxCodeMatchedDto> Matched, IReadOnlyList<QboTaxCodeUnmatchedDto> QboOnly, IReadOnlyList<QboTaxCodeGaltaroOnlyDto> GaltaroOnly);
