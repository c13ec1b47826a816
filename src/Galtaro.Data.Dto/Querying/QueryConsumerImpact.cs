/*
 * Pairs one consumer with its problem strings; both default to empty values, not null.
 */
namespace Galtaro.Data.Dto.Querying;

public sealed record QueryConsumerImpact
{
	public QueryConsumer Consumer { get; init; } = new();

	public IReadOnlyList<string> Problems { get; init; } = [];
}
