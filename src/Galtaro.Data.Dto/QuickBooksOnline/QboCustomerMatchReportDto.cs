/*
 * Immutable record holding two read-only lists: matched customers and unmatched entries under
 * QboOnly.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerMatchReportDto(
    IReadOnlyList<QboCustomerMatchedDto> Matched,
    IReadOnlyList<QboCustomerUnmatchedDto> QboOnly);
