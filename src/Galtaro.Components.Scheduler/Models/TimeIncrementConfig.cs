using System;

namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// Time-scale configuration for the day/timeline grids.
/// </summary>
public sealed class TimeIncrementConfig
{
    /// <summary>The major tick span.</summary>
    public TimeSpan MajorTick { get; set; } = TimeSpan.FromHours(1);

    /// <summary>The minor tick span, a subdivision of <see cref="MajorTick"/>.</summary>
    public TimeSpan MinorTick { get; set; } = TimeSpan.FromMinutes(30);

    /// <summary>Vertical scale in pixels per minute.</summary>
    public double PixelsPerMinute { get; set; } = 0.8;

    /// <summary>
    /// With the defaults, a 30-minute minor slot at 0.8 px per minute is 24 px, and a one-hour
    /// major slot is 48 px.
    /// </summary>
    public double MinorSlotHeight => MinorTick.TotalMinutes * PixelsPerMinute;
    public double MajorSlotHeight => MajorTick.TotalMinutes * PixelsPerMinute;
    /// <summary>
    /// A full day is 1440 × 0.8 = 1152 px at the default scale.
    /// </summary>
    public double DayHeight => 1440 * PixelsPerMinute;

    /// <summary>Default configuration: one-hour major and 30-minute minor ticks.</summary>
    public static TimeIncrementConfig Default => new();
}
