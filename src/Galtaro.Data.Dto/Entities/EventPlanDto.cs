/*
 * Record pairing an int Id with a Name, which is required, so object initializers must set it.
 */
using System.Diagnostics.CodeAnalysis;

namespace Galtaro.Data.Dto.Entities;

public record EventPlanDto : IHasIntId {
	public int Id { get; init; }
	public required string Name { get; init; }
}
