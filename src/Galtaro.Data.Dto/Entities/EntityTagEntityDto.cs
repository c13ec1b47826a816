/*
 * Immutable record linking an entity to a tag, carrying the tag's name and a tag group id.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record EntityTagEntityDto
{
    public int Id { get; init; }
    public int EntityId { get; init; }
    public int EntityTagId { get; init; }
    public string TagName { get; init; } = string.Empty;
    public int EntityTagGroupId { get; init; }
}
