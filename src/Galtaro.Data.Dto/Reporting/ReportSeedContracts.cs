using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// Result of publishing a report seed document — the <see cref="ReportCode"/> / <see cref="Version"/> draft that
/// was created plus the non-fatal notes publishing produced.
/// </summary>
public sealed record ReportSeedPublishResult
{
    /// <summary>The published report's code.</summary>
    public string ReportCode { get; init; } = string.Empty;

    /// <summary>The new draft version created by the publish.</summary>
    public int Version { get; init; }

    /// <summary>The seed document's root query key, or null when the seed has no <c>query</c>.</summary>
    public string? PublishedQueryKey { get; init; }

    /// <summary>Tenant feature gates ensured to exist on this tenant.</summary>
    public IReadOnlyList<string> TenantGates { get; init; } = Array.Empty<string>();

    /// <summary>How many company-wise gates publishing created on this tenant.</summary>
    public int CompanyGates { get; init; }

    /// <summary>Non-fatal notes produced while publishing.</summary>
    public IReadOnlyList<string> Warnings { get; init; } = Array.Empty<string>();
}

/// <summary>
/// A report's seed document — the tenant-agnostic shape a release exports.
/// </summary>
public sealed record ReportSeedExport
{
    /// <summary>The report code this document defines.</summary>
    public string ReportCode { get; init; } = string.Empty;

    /// <summary>The report's metadata contract as JSON.</summary>
    public string MetadataJson { get; init; } = string.Empty;

    /// <summary>The active layout JSON, base64-encoded (the seed document's <c>layout</c> field).</summary>
    public string LayoutBase64 { get; init; } = string.Empty;

    /// <summary>The root query key the report binds to, or null when the seed has no <c>query</c>.</summary>
    public string? QueryKey { get; init; }

    /// <summary>The root query's contract as JSON, or null when the seed has no <c>query</c>.</summary>
    public string? QueryJson { get; init; }
}

/// <summary>
/// The per-company centralized overlay listing — the tenant-agnostic report definitions paired with the
/// tenant-agnostic query definitions a company overlays onto its tenant database.
/// </summary>
public sealed record ReportOverlayListing
{
    /// <summary>The tenant-agnostic report definitions.</summary>
    public IReadOnlyList<ReportMetadata> Reports { get; init; } = Array.Empty<ReportMetadata>();

    /// <summary>The tenant-agnostic query definitions.</summary>
    public IReadOnlyList<QuerySeedExport> Queries { get; init; } = Array.Empty<QuerySeedExport>();
}

/// <summary>
/// One exported query definition: its key and raw query JSON.
/// </summary>
public sealed record QuerySeedExport
{
    /// <summary>The query's key.</summary>
    public string Key { get; init; } = string.Empty;

    /// <summary>Raw query JSON.</summary>
    public string QueryJson { get; init; } = string.Empty;
}

/// <summary>
/// Report codes rejected across seed publish, deploy and overlay: route words a report code would clash with.
/// The comparison is case-insensitive.
/// </summary>
public static class ReservedReportCodes
{
    /// <summary>The route words reserved in every tenant.</summary>
    public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "gallery", "gates", "queries", "subscriptions", "catalog", "overlay",
    };

    /// <summary>Whether <paramref name="code"/> names a reserved code (case-insensitive).</summary>
    public static bool IsReserved(string? code) => code is not null && All.Contains(code.Trim());
}
