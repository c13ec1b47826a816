namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// The changed appointments since a given watermark: changed rows form Upserts,
/// removed ids form DeletedIds. ServerTime is the watermark for the next poll.
/// </summary>
public class AppointmentChangesDto
{
    /// <summary>
    /// Pass this back as AppointmentChangesRequestDto.Since on the next poll.
    /// </summary>
    public DateTime ServerTime { get; set; }
    public List<SchedulerAppointmentDto> Upserts { get; set; } = new();
    public List<int> DeletedIds { get; set; } = new();
}
