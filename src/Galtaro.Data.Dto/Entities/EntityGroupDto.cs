/*
 * Named group with an integer id, exposed through IHasIntId; Name starts empty.
 */
namespace Galtaro.Data.Dto.Entities
{
    public class EntityGroupDto : IHasIntId
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
    }
}
