/*
 * Immutable record linking an entity id to a group id, with its own id.
 */
namespace Galtaro.Data.Dto.Entities
{
    public sealed record EntityGroupEntityDto
    {
        public int Id { get; init; }
        public int EntityId { get; init; }
        public int GroupId { get; init; }
    }
}
