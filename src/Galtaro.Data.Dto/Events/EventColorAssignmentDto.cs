/*
 * Color settings per event type; a null color stays distinct from a zero value.
 */
namespace Galtaro.Data.Dto.Events;

public class EventColorAssignmentDto
{
    public int EventTypeId { get; set; }
    public int? BackColor { get; set; }
    public int? BarColor { get; set; }
}
