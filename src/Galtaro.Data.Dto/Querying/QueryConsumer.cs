namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// One artifact found during an impact scan. Kind is deliberately a free-form
/// string ("Report" today, "Cross-tab" later) rather than a closed enum — an enum would
/// force a DTO change for every new artifact type to report its kind, and this DTO would
/// then have to know every artifact type in the system.
/// </summary>
public sealed record QueryConsumer
{
	/// <summary>
	/// These are the known Kind values, but Kind accepts any string, so readers must tolerate
	/// values not listed here.
	/// </summary>
	public const string ReportKind = "Report";
	public const string CrossTabKind = "Cross-tab";

	/// <summary>
	/// This defaults to Report, so a consumer built without setting Kind is reported as a report.
	/// </summary>
	public string Kind { get; init; } = ReportKind;

	public string Code { get; init; } = string.Empty;

	public string Name { get; init; } = string.Empty;

	public string Group { get; init; } = string.Empty;

	/// <summary>
	/// Inactive consumers are still listed, and this flag lets callers tell them apart.
	/// </summary>
	public bool IsActive { get; init; } = true;
}
