/*
 * Mutable tag record with an id, an entity type id, optional colour values and a name; it
 * implements IHasIntId.
 */
namespace Galtaro.Data.Dto.Entities;

public class EntityTagDto : IHasIntId
{
    public int Id { get; set; }
    public int EntityTypeId { get; set; }
    public int? BackColor { get; set; }
    public int? ForeColor { get; set; }
    public string Name { get; set; } = string.Empty;
}
