/*
 * Immutable record describing one relationship: its type id, a role name, the linked entity's id
 * and name, and a parent flag.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record EntityRelationshipDto
{
    public int Id { get; init; }
    public int RelationshipTypeId { get; init; }
    public string RoleName { get; init; } = string.Empty;
    public int LinkedEntityId { get; init; }
    public string LinkedEntityName { get; init; } = string.Empty;
    public bool ViewerIsParent { get; init; }
}
