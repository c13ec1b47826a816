/*
 * Immutable person record tied to an entity by EntityId. Among its strings, only LastName defaults
 * to an empty string.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record EntityPersonDto
{
	public int Id { get; init; }
	public int EntityId { get; init; }
	public int PrefixId { get; init; }
	public string FirstName { get; init; }
	public string MiddleName { get; init; }
	public string LastName { get; init; } = string.Empty;
	public int SuffixId { get; init; }
	public string Title { get; init; }
	public string Note { get; init; }
}
