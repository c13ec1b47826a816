/*
 * Clips each appointment to a time range, converts it to minutes from the range start and
 * stretches very short ones to a minimum height. It then packs the overlapping spans into
 * side-by-side columns. Layout covers one calendar day and hands off to LayoutRange, which does
 * the clipping. Pack sorts the spans and splits them into clusters of chained overlaps.
 * FlushCluster fills each cluster's columns first-fit and gives every span in it that cluster's
 * column count.
 */
using System;
using System.Collections.Generic;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

/// Computes columnar positions for overlapping events that share a day band.
public static class EventBlockLayout
{
    /// <summary>
    /// Minimum span length in minutes; shorter spans are stretched to this length before packing.
    /// </summary>
    public const double DefaultMinVisibleMinutes = 15d;

    public static IReadOnlyList<EventLayout> Layout(
        System.DateTime day,
        IEnumerable<AppointmentModel> appointments,
        double minVisibleMinutes = DefaultMinVisibleMinutes)
    {
        // Date drops the time of day, so any moment within a day yields that day's
        // midnight-to-midnight range.
        var dayStart = day.Date;
        var dayEnd = dayStart.AddDays(1);
        return LayoutRange(dayStart, dayEnd, appointments, minVisibleMinutes);
    }

    public static IReadOnlyList<EventLayout> LayoutRange(
        System.DateTime rangeStart,
        System.DateTime rangeEnd,
        IEnumerable<AppointmentModel> appointments,
        double minVisibleMinutes = DefaultMinVisibleMinutes)
    {
        // Used below to cap stretched spans so they never run past the end of the range.
        var totalMinutes = (rangeEnd - rangeStart).TotalMinutes;
        var spans = new List<(AppointmentModel Appointment, double StartMin, double EndMin)>();
        foreach (var a in appointments)
        {
            // The test is strict, so an appointment that ends exactly at rangeStart or starts
            // exactly at rangeEnd only touches the range and is skipped.
            if (a.End <= rangeStart || a.Start >= rangeEnd)
            {
                continue;
            }

            var start = a.Start < rangeStart ? rangeStart : a.Start;
            var end = a.End > rangeEnd ? rangeEnd : a.End;
            var startMin = (start - rangeStart).TotalMinutes;
            var endMin = (end - rangeStart).TotalMinutes;

            // Give very short events a minimum visible height.
            if (endMin - startMin < minVisibleMinutes)
            {
                // A 5-minute event at minute 600 becomes 600–615 with the default of 15. One
                // starting at minute 1435 of a 1440-minute day is capped at 1440, so it stays
                // shorter than the minimum.
                endMin = System.Math.Min(startMin + minVisibleMinutes, totalMinutes);
            }

            spans.Add((a, startMin, endMin));
        }

        return Pack(spans);
    }

    private static IReadOnlyList<EventLayout> Pack(List<(AppointmentModel Appointment, double StartMin, double EndMin)> spans)
    {
        // Returns early with a shared empty array, so the final flush below only runs when there
        // is at least one span.
        if (spans.Count == 0)
        {
            return Array.Empty<EventLayout>();
        }

        // Sort by start ascending, end descending so a wide event placed first wins its column.
        spans.Sort((x, y) =>
        {
            var byStart = x.StartMin.CompareTo(y.StartMin);
            return byStart != 0 ? byStart : y.EndMin.CompareTo(x.EndMin);
        });

        var results = new List<EventLayout>(spans.Count);
        var clusterStart = 0;
        var clusterEnd = double.NegativeInfinity;

        for (var i = 0; i < spans.Count; i++)
        {
            // Starts a new cluster once a span begins at or after the latest end seen in the
            // current one. The i > clusterStart guard stops an empty flush at i = 0, where any
            // start passes the -infinity test. With spans 0–60, 30–90 and 90–120, the third starts
            // at 90 ≥ 90, so the first two are flushed together.
            if (spans[i].StartMin >= clusterEnd && i > clusterStart)
            {
                FlushCluster(spans, clusterStart, i, results);
                clusterStart = i;
                clusterEnd = double.NegativeInfinity;
            }

            clusterEnd = System.Math.Max(clusterEnd, spans[i].EndMin);
        }

        // The last cluster is never flushed inside the loop, so it is flushed here.
        FlushCluster(spans, clusterStart, spans.Count, results);
        return results;
    }

    private static void FlushCluster(
        List<(AppointmentModel Appointment, double StartMin, double EndMin)> spans,
        int from,
        int toExclusive,
        List<EventLayout> results)
    {
        // Each column keeps only its last EndMin. A later span fits iff its StartMin >= that
        // column's last EndMin.
        var columns = new List<double>();
        // Indexed relative to from, one column index for each span in the cluster.
        var cellAssignment = new int[toExclusive - from];

        for (var i = from; i < toExclusive; i++)
        {
            var span = spans[i];
            var chosen = -1;
            for (var col = 0; col < columns.Count; col++)
            {
                // First fit: takes the lowest column whose last span has ended by this start, so
                // back-to-back events share a column.
                if (columns[col] <= span.StartMin)
                {
                    chosen = col;
                    break;
                }
            }

            if (chosen < 0)
            {
                chosen = columns.Count;
                columns.Add(span.EndMin);
            }
            else
            {
                columns[chosen] = span.EndMin;
            }

            cellAssignment[i - from] = chosen;
        }

        // Every span in a cluster gets the same count and so the same width. Spans in separate
        // clusters can have different counts.
        var columnCount = columns.Count;
        for (var i = from; i < toExclusive; i++)
        {
            var (a, startMin, endMin) = spans[i];
            results.Add(new EventLayout(a, startMin, endMin, cellAssignment[i - from], columnCount));
        }
    }
}
