/*
 * Immutable record summarizing one transaction type in an import, with its count, totals, date
 * range, classed and matched-party counts, and tallies of line and linked-transaction types.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// The dates are kept as strings, the nullable amounts may be null, and both dictionaries map
/// string keys to int counts.
/// </summary>
public record QboImportTransactionSummaryDto(
    string Type,
    int Count,
    decimal TotalAmount,
    decimal? OpenBalance,
    string? FirstDate,
    string? LastDate,
    int Classed,
    int OnMatchedParty,
    IReadOnlyDictionary<string, int> LineTypes,
    int LinesWithoutItem,
    IReadOnlyDictionary<string, int> LinkedTxnTypes,
    decimal? Unapplied,
    decimal? TotalTax);
