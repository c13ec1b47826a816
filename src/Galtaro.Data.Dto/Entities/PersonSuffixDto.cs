/*
 * Sealed record of an int Id and a required Name that initializers must supply.
 */
using System.Diagnostics.CodeAnalysis;

namespace Galtaro.Data.Dto.Entities;

public sealed record PersonSuffixDto : IHasIntId {
	public int Id { get; init; }
	public required string Name { get; init; }
}
