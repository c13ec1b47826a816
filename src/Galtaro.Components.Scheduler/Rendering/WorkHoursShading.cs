using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

// Non-working-hours shading for the day grid columns. With no per-resource data the shading is one
// uniform band outside the global work day; a resource's day off shades its whole column, and on a
// working day the band lies outside that resource's own hours.
internal static class WorkHoursShading
{
    /// <summary>Shaded bands, boundary lines and override markers, in minutes from midnight.</summary>
    internal sealed record Plan(
        IReadOnlyList<(double Start, double End)> Shaded,
        IReadOnlyList<double> Lines,
        IReadOnlyList<double> Dots);

    internal const double DayMinutes = 1440.0;

    /// <summary>Shading for one resource column from its work day (null = no per-resource data).</summary>
    internal static Plan For(ResourceWorkDay? day, TimeSpan globalStart, TimeSpan globalEnd)
    {
        if (day is null)
        {
            // Without per-resource data the column shades outside the global hours, with no
            // boundary lines or markers.
            return new Plan(Outside(globalStart.TotalMinutes, globalEnd.TotalMinutes), Array.Empty<double>(), Array.Empty<double>());
        }

        if (day.IsOff)
        {
            // The entire column is non-working.
            return new Plan(new[] { (0.0, DayMinutes) }, Array.Empty<double>(),
                day.IsOverride ? new[] { 720.0 } : Array.Empty<double>());
        }

        // A working day's hours clamped into the row range; an inverted/empty range falls back to
        // the global band.
        var start = Math.Clamp(day.Start.TotalMinutes, 0, DayMinutes);
        var end = Math.Clamp(day.End.TotalMinutes, 0, DayMinutes);
        // Clamping can collapse the range, e.g. a start past 24 h meets an end of 1440; that case
        // also uses the global band.
        if (end <= start)
        {
            return For(null, globalStart, globalEnd);
        }

        var lines = new List<double>(2);
        // A boundary at midnight or at 1440 gets no line, because it lies on the edge of the
        // column.
        if (start > 0)
        {
            lines.Add(start);
        }
        if (end < DayMinutes)
        {
            lines.Add(end);
        }
        // Override markers reuse the boundary positions, so an override is flagged where its hours
        // begin and end.
        return new Plan(Outside(start, end), lines, day.IsOverride ? lines.ToArray() : Array.Empty<double>());
    }

    private static IReadOnlyList<(double Start, double End)> Outside(double start, double end)
    {
        // Returns no shading at all for an inverted or out-of-range span, so bad global hours
        // leave the column unshaded.
        if (end <= start || start < 0 || end > DayMinutes)
        {
            return Array.Empty<(double, double)>();
        }

        var bands = new List<(double Start, double End)>(2);
        if (start > 0)
        {
            bands.Add((0, start));
        }
        if (end < DayMinutes)
        {
            bands.Add((end, DayMinutes));
        }
        return bands;
    }

    internal static Dictionary<(object Resource, DateTime Date), ResourceWorkDay> Index(
        IEnumerable<ResourceWorkDay>? days)
    {
        var map = new Dictionary<(object Resource, DateTime Date), ResourceWorkDay>();
        if (days is null)
        {
            return map;
        }
        foreach (var d in days)
        {
            // Null entries and entries with no resource are skipped.
            if (d?.ResourceId is not null)
            {
                // The key uses only the date part, so any time of day on Date is ignored. A later
                // entry for the same resource and date replaces an earlier one.
                map[(d.ResourceId, d.Date.Date)] = d;
            }
        }
        return map;
    }
}
