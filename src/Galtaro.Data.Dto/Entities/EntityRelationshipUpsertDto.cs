/*
 * Immutable record holding a relationship's id, its type id, and the parent and child entity ids.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record EntityRelationshipUpsertDto
{
    public int Id { get; init; }
    public int RelationshipTypeId { get; init; }
    public int ParentEntityId { get; init; }
    public int ChildEntityId { get; init; }
}
