/*
 * One time-clock record; ClockOutTime is nullable and stays empty until the entry has a clock-out.
 */
namespace Galtaro.Data.Dto.Clock;

public class TimeClockEntryDto
{
    public int Id { get; set; }
    public DateTime ClockInTime { get; set; }
    public DateTime? ClockOutTime { get; set; }
}
