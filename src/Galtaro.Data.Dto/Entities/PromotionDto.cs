/*
 * Sealed record of an int Id, a required Name and an IsInactive flag that defaults to false.
 */
using System.Diagnostics.CodeAnalysis;

namespace Galtaro.Data.Dto.Entities;

public sealed record PromotionDto : IHasIntId {
	public int Id { get; init; }
	public required string Name { get; init; }
	public bool IsInactive { get; init; }
}
