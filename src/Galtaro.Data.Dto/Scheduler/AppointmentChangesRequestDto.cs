namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// A range-scoped appointment sync request: the changes since <see cref="Since"/>
/// within the loaded <see cref="Ranges"/>.
/// </summary>
public class AppointmentChangesRequestDto
{
    public DateTime Since { get; set; }
    /// <summary>
    /// Each range is closed-open [From, To); see DateRangeDto.
    /// </summary>
    public List<DateRangeDto> Ranges { get; set; } = new();
}
