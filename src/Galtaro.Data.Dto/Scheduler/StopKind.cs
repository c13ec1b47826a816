namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// The kind of a route stop.
/// </summary>
public enum StopKind
{
    Day,
    DayStart,
    DayEnd,
}
