/*
 * Links an event to an entity under an optional role; Locked is nullable, so it has three states.
 */
namespace Galtaro.Data.Dto.Events;

public class EventEntityDto
{
    public int Id { get; set; }
    public int EventId { get; set; }
    public EventRoleDto? EventRole { get; set; }
    public Entities.EntityLiteDto? Entity { get; set; }
    public bool? Locked { get; set; }
}
