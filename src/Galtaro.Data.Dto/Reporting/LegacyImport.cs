using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>Outcome of generating one report into an editable draft query.</summary>
/// <remarks>
/// The generator translates the resolved VB6 column list into an ordered list of <see cref="QueryField"/>
/// definitions and <see cref="QueryDefinition.JoinPlan"/> relationships.
/// </remarks>
public sealed record LegacyGeneratedQuery
{
    /// <summary>Draft query key ("IMP-{code}").</summary>
    public string ProposedKey { get; init; } = string.Empty;

    /// <summary>Display name = the report's code <c>.name</c>.</summary>
    public string ProposedDisplayName { get; init; } = string.Empty;

    /// <summary>False when at least one column output or criterion could not be translated.</summary>
    public bool IsComplete { get; init; }

    /// <summary>Columns emitted as <see cref="QueryField"/>s.</summary>
    public int TranslatedColumns { get; init; }

    /// <summary>All resolved columns.</summary>
    public int TotalColumns { get; init; }

    /// <summary>Simple tables included in the joins.</summary>
    public IReadOnlyList<string> Tables { get; init; } = Array.Empty<string>();

    /// <summary>Generated criterion parameters.</summary>
    public IReadOnlyList<string> Parameters { get; init; } = Array.Empty<string>();

    /// <summary>Per-construct translation notes, newest last.</summary>
    public IReadOnlyList<string> Notes { get; init; } = Array.Empty<string>();
}

/// <summary>Outcome of onboarding one legacy report.</summary>
public sealed record LegacyOnboardResult
{
    /// <summary>The generated stable <c>REP-</c> code.</summary>
    public string ReportCode { get; init; } = string.Empty;

    /// <summary>Legacy SQL index retained for source/audit reference only.</summary>
    public int LegacyReportId { get; init; }

    /// <summary>True for legacy groups whose VB6 code built a processed temp table
    /// rather than selecting ordinary columns.</summary>
    public bool NeedsDataBinding { get; init; }

    /// <summary>The source query owned by the report.</summary>
    public string? CreatedQueryKey { get; init; }

    /// <summary>Human-facing handoff warnings.</summary>
    public IReadOnlyList<string> Warnings { get; init; } = Array.Empty<string>();
}
