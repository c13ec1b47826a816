/*
 * Immutable record of an import file's company details, class-tracking flags, book close date and
 * class names.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboImportFileInfoDto(
    string? CompanyName,
    string? OfferingSku,
    bool ClassTrackingPerTxn,
    bool ClassTrackingPerTxnLine,
    string? BookCloseDate,
    IReadOnlyList<string> Classes);
