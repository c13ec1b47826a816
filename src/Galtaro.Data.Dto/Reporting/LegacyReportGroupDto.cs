/*
 * Init-only record naming a group and listing its report summaries.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

public sealed record LegacyReportGroupDto
{
	public string Name { get; init; } = string.Empty;

	/// <summary>
	/// Defaults to an empty array rather than null when not initialized.
	/// </summary>
	public IReadOnlyList<LegacyReportSummary> Reports { get; init; } = System.Array.Empty<LegacyReportSummary>();
}
