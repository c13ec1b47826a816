/*
 * Current clock-in state, with the open time entry when one exists.
 */
namespace Galtaro.Data.Dto.Clock;

public class ClockStatusDto
{
    public bool IsClockedIn { get; set; }
    public TimeClockEntryDto? OpenEntry { get; set; }
}
