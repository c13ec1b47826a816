/*
 * Immutable record naming a relationship type and giving one role name for its parent side and one
 * for its child side.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record EntityRelationshipTypeDto
{
    public int Id { get; init; }
    public string Name { get; init; } = string.Empty;
    public string ParentRoleName { get; init; } = string.Empty;
    public string ChildRoleName { get; init; } = string.Empty;
}
