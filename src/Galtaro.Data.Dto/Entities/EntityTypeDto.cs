/*
 * Immutable record pairing an int Id with a Key and a Name, both starting as empty strings.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record EntityTypeDto : IHasIntId {
	public int Id { get; init; }
	public string Key { get; init; } = string.Empty;
	public string Name { get; init; } = string.Empty;
}
