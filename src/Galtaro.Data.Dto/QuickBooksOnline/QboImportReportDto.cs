/*
 * Immutable record bundling one company's import report: file details, per-type transaction
 * summaries, and match summaries for customers, vendors and items.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboImportReportDto(
    int CompanyId,
    DateTime GeneratedUtc,
    QboImportFileInfoDto File,
    IReadOnlyList<QboImportTransactionSummaryDto> Transactions,
    QboImportMatchSummaryDto Customers,
    QboImportMatchSummaryDto Vendors,
    QboImportMatchSummaryDto Items);
