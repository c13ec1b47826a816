/*
 * Init-only record summarizing one report: id, name, optional key and description, group, version
 * number, definition bytes, optional publish time, and tenant and company counts.
 */
using System;

namespace Galtaro.Data.Dto.Reporting;

public sealed record LegacyReportSummary
{
	public int LegacyReportId { get; init; }

	public string Name { get; init; } = string.Empty;

	public string? LegacyReportKey { get; init; }

	public string? Description { get; init; }

	public string Group { get; init; } = string.Empty;

	public int VersionNumber { get; init; }

	public int DefinitionBytes { get; init; }

	public DateTimeOffset? PublishTime { get; init; }

	public int TenantCount { get; init; }

	public int CompanyCount { get; init; }
}
