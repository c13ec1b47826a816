using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// Read-only onboarding projection for one legacy rows+details report.
/// It exposes the proposed catalogue and generated-query contracts without
/// writing either new or existing tenant rows.
/// </summary>
public sealed record LegacyOnboardPreview
{
	/// <summary>
	/// The legacy report id that was previewed.
	/// </summary>
	public int LegacyReportId { get; init; }

	/// <summary>
	/// The legacy display name supplied to the preview.
	/// </summary>
	public string Name { get; init; } = string.Empty;

	/// <summary>
	/// The proposed portable catalogue code.
	/// </summary>
	public string ProposedReportCode { get; init; } = string.Empty;

	/// <summary>
	/// The proposed portable catalogue key.
	/// </summary>
	public string ProposedReportKey { get; init; } = string.Empty;

	/// <summary>
	/// The proposed optional group label.
	/// </summary>
	public string? Group { get; init; }

	/// <summary>
	/// The effective legacy tenant keys that may reuse this recipe.
	/// </summary>
	public IReadOnlyList<string> ProposedTenantKeys { get; init; } = [];

	/// <summary>
	/// The proposed company gate rows, including unexpired company exclusions and child links.
	/// </summary>
	public IReadOnlyList<LegacyCompanyGateProposal> ProposedCompanies { get; init; } = [];

	/// <summary>
	/// The number of live provider links outside the supported legacy report contract.
	/// </summary>
	public int InertLinksIgnored { get; init; }

	/// <summary>
	/// The proposed query template key.
	/// </summary>
	public string ProposedQueryKey { get; init; } = string.Empty;

	/// <summary>
	/// The proposed query data shape.
	/// </summary>
	public string ProposedDataShape { get; init; } = string.Empty;

	/// <summary>
	/// A generic summary of how the preview matched the legacy body's Group By and totals to the supported pivot-capable shapes.
	/// It never contains SQL, tenant keys, company values, field names or join keys.
	/// </summary>
	public string QueryMatchSummary { get; init; } = string.Empty;

	/// <summary>
	/// The canonical-shaped generated query, when preview can compile it.
	/// </summary>
	public LegacyGeneratedQuery? GeneratedQuery { get; init; }

	/// <summary>
	/// Explains why no generated query is available, without including SQL.
	/// </summary>
	public string? DataSourceUnavailableReason { get; init; }

	/// <summary>
	/// True when the legacy report already has an evicted onboard-map entry.
	/// </summary>
	public bool AlreadyOnboarded { get; init; }

	/// <summary>
	/// True when the preview interpreted a cross-tabulation legacy body.
	/// Ordinary rows+details and flat grouped shapes leave this false.
	/// </summary>
	public bool IsCrossTab { get; init; }

	/// <summary>
	/// The proposed slice/aggregate pivot shape when the query body provides one.
	/// </summary>
	public PivotLayout? ProposedPivotLayout { get; init; }

	/// <summary>
	/// Non-blocking preview warnings, including SQL-parser caveats and inert links.
	/// </summary>
	public IReadOnlyList<string> Warnings { get; init; } = [];
}

/// <summary>
/// Write request that creates or updates the proposed catalogue recipe and,
/// when supplied, admits one generated query template.
/// </summary>
public sealed record LegacyOnboardRequest
{
	/// <summary>
	/// The proposed portable catalogue code.
	/// </summary>
	[Required(AllowEmptyStrings = false), StringLength(128)]
	public string ReportCode { get; init; } = string.Empty;

	/// <summary>
	/// The catalogue display name.
	/// </summary>
	[Required(AllowEmptyStrings = false), StringLength(256)]
	public string Name { get; init; } = string.Empty;

	/// <summary>
	/// Optional catalogue description.
	/// </summary>
	[StringLength(4000)]
	public string? Description { get; init; }

	/// <summary>
	/// Optional explicit (host/tenant-agnostic) catalogue key; falls back to a deterministic ReportCode slug when omitted.
	/// </summary>
	[StringLength(128)]
	public string? ReportKey { get; init; }

	/// <summary>
	/// Optional catalogue display group.
	/// </summary>
	[StringLength(128)]
	public string? Group { get; init; }

	/// <summary>
	/// Optional query template key.
	/// </summary>
	[StringLength(128)]
	public string? QueryKey { get; init; }

	/// <summary>
	/// Optional generated query data shape.
	/// </summary>
	[StringLength(128)]
	public string? DataShape { get; init; }

	/// <summary>
	/// Optional report availability scope.
	/// </summary>
	[MaxLength(256)]
	public IReadOnlyList<string>? TenantKeys { get; init; }

	/// <summary>
	/// Expanded company gate for the proposed recipe. When supplied, this request shape
	/// is used instead of the legacy parent/child GroupingValue list.
	/// </summary>
	[MaxLength(1024)]
	public IReadOnlyList<LegacyCompanyGateProposal>? Companies { get; init; }

	/// <summary>
	/// True when the legacy IsAutoSubscribe flag should be preserved.
	/// </summary>
	public bool IsAutoSubscribe { get; init; }

	/// <summary>
	/// Optional generated query template to admit alongside the catalogue write.
	/// </summary>
	public LegacyCreateQueryRequest? CreateQuery { get; init; }
}

/// <summary>
/// Generated query template to admit with a legacy onboarding write.
/// </summary>
public sealed record LegacyCreateQueryRequest
{
	/// <summary>
	/// Portable query template key.
	/// </summary>
	[Required(AllowEmptyStrings = false), StringLength(128)]
	public string Key { get; init; } = string.Empty;

	/// <summary>
	/// Optional admin display name.
	/// </summary>
	[StringLength(256)]
	public string? DisplayName { get; init; }
}
