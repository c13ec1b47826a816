/*
 * Carries an entity id plus a page number and page size for a paged request.
 */
namespace Galtaro.Data.Dto.Entities
{
    public class EntityEventInfoRequestDto
    {
        public int EntityId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
    }
}
