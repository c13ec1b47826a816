/*
 * Records for a QuickBooks Online import run: a company-keyed request whose defaults make it a dry
 * run from live data, and a result that bundles timing, per-kind counts, mappings, warnings and an
 * optional error.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Request is driven by the Company id.
/// </summary>
public record QboImportRunRequestDto(int CompanyId, bool DryRun = true, bool FromSnapshot = false)
{
    /// <summary>
    /// Initialized from the positional parameter, so construction and `with` copies both set it.
    /// </summary>
    public int CompanyId { get; init; } = CompanyId;
    public bool DryRun { get; init; } = DryRun;
    public bool FromSnapshot { get; init; } = FromSnapshot;
}

/// <summary>
/// Result of a run.
/// </summary>
public record QboImportRunResultDto(
    bool DryRun,
    bool Committed,
    int CompanyId,
    DateTime StartedUtc,
    DateTime FinishedUtc,
    IReadOnlyList<QboImportCountDto> Counts,
    IReadOnlyList<QboImportUnappliedDto> Unapplied,
    IReadOnlyList<QboImportMappingDto> TaxCodes,
    IReadOnlyList<QboImportMappingDto> PaymentMethods,
    IReadOnlyList<string> Warnings,
    string? Error);

/// <summary>
/// One row per imported kind.
/// </summary>
public record QboImportCountDto(string Kind, int Created, int Merged, int Updated, int Skipped);

/// <summary>
/// Totals plus match-bucket counts, with the individual matches.
/// </summary>
public record QboImportMatchSummaryDto(
    int QboTotal,
    int QboActive,
    int ClearlySame,
    int Possible,
    int NoMatch,
    IReadOnlyList<QboImportMatchDto> Matches);
