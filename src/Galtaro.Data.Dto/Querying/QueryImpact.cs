namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Result of a "what uses this query?" scan — the consumers found and those that
/// would break.
/// </summary>
public sealed record QueryImpact
{
	/// <summary>
	/// Defaults to empty rather than null, so a scan that finds nothing still serializes an empty
	/// list.
	/// </summary>
	public IReadOnlyList<QueryConsumer> Consumers { get; init; } = [];

	/// <summary>
	/// Breaking is a subset of consumers, each paired with the reasons it would fail.
	/// </summary>
	public IReadOnlyList<QueryConsumerImpact> Breaking { get; init; } = [];
}
