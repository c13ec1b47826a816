namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// One closed-open time span [From, To) - a loaded schedule window for range-scoped sync.
/// </summary>
public class DateRangeDto
{
    public DateTime From { get; set; }
    /// <summary>
    /// Exclusive: a range ending at midnight leaves out events starting at midnight.
    /// </summary>
    public DateTime To { get; set; }
}
