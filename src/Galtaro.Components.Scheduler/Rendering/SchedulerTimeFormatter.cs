using System;
using System.Globalization;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// Short time texts for appointment blocks: the minutes are dropped on the hour ("2 PM", "2:30 PM").
/// </summary>
internal static class SchedulerTimeFormatter
{
    public static string Compact(DateTime time) =>
        time.ToString(time.Minute == 0 ? "h tt" : "h:mm tt", CultureInfo.CurrentCulture);

    public static string RangeFormatter(DateTime start, DateTime end) => $"{Compact(start)} – {Compact(end)}";
}
