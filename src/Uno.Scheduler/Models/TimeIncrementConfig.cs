/*
 * Holds the tick spacing and vertical scale that the slot and day heights are derived from.
 */
namespace Uno.Scheduler.Models;

public sealed class TimeIncrementConfig
{
    public TimeSpan MajorTick { get; set; } = TimeSpan.FromHours(1);
    public TimeSpan MinorTick { get; set; } = TimeSpan.FromMinutes(30);
    public double PixelsPerMinute { get; set; } = 0.8;

    /// <summary>
    /// With the defaults this is 30 × 0.8 = 24 px.
    /// </summary>
    public double MinorSlotHeight => MinorTick.TotalMinutes * PixelsPerMinute;
    public double MajorSlotHeight => MajorTick.TotalMinutes * PixelsPerMinute;
    public double DayHeight => 1440 * PixelsPerMinute;

    public static TimeIncrementConfig Default => new();
}
