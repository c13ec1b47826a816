/*
 * A deleted event for listing: its id, name, times, type name, when and by whom it was deleted,
 * and participants as text.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class DeletedAppointmentDto
{
    public int EventId { get; set; }
    public string Name { get; set; } = string.Empty;
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public string? EventTypeName { get; set; }
    public DateTime DeleteTime { get; set; }
    public string? DeletedByName { get; set; }
    public string? Participants { get; set; }
}
