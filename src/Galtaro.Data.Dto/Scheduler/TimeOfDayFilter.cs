namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// Part of the day an optimizer slot must fall in.
/// </summary>
public enum TimeOfDayFilter
{
    Any,
    Morning,
    Afternoon,
}
