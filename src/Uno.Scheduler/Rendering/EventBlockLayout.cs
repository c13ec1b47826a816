using Uno.Scheduler.Models;

namespace Uno.Scheduler.Rendering;

/// <summary>
/// One event's placement: where it sits on the day (in minutes from midnight) and which horizontal
/// lane it is packed into — so overlapping events render side by side
/// instead of stacked on top of each other.
/// </summary>
public static class EventBlockLayout
{
    /// <summary>Minimum rendered block length, so a zero/short event still has a hit-target and a visible block.</summary>
    private const double MinVisibleMinutes = 15;

    /// <summary>
    /// Lays out one calendar day, midnight to midnight; any time of day on the given date yields
    /// the same range.
    /// </summary>
    public static IReadOnlyList<EventLayout> Layout(DateTime day, IEnumerable<AppointmentModel> appointments)
    {
        DateTime rangeStart = day.Date;
        DateTime rangeEnd = rangeStart.AddDays(1);
        return LayoutRange(rangeStart, rangeEnd, appointments);
    }

    /// <summary>
    /// Offsets are minutes from rangeStart. Events partly outside the range are clipped to it, so a
    /// 23:00 to 01:00 event on a one-day range spans 1380 to 1440.
    /// </summary>
    public static IReadOnlyList<EventLayout> LayoutRange(DateTime rangeStart, DateTime rangeEnd, IEnumerable<AppointmentModel> appointments)
    {
        double rangeMinutes = (rangeEnd - rangeStart).TotalMinutes;
        List<(AppointmentModel appt, double startMin, double endMin)> spans = new();
        foreach (AppointmentModel appt in appointments)
        {
            // Events that only touch a range edge are excluded, as the start bound is inclusive
            // and the end bound exclusive.
            if (appt.End <= rangeStart || appt.Start >= rangeEnd) continue;
            DateTime clippedStart = appt.Start < rangeStart ? rangeStart : appt.Start;
            DateTime clippedEnd = appt.End > rangeEnd ? rangeEnd : appt.End;
            double s = (clippedStart - rangeStart).TotalMinutes;
            double e = (clippedEnd - rangeStart).TotalMinutes;
            // Short events are widened to 15 minutes but never past the range end. A 2-minute
            // event at 1435 gets an end of 1440, not 1450, so it may still be shorter than the
            // minimum.
            if (e - s < MinVisibleMinutes) e = Math.Min(s + MinVisibleMinutes, rangeMinutes);
            spans.Add((appt, s, e));
        }

        return Pack(spans);
    }

    /// <summary>
    /// Interval-graph colouring: sort by start, then assign each event the lowest lane whose previous
    /// occupant has already ended. Items in the same overlap cluster share the cluster's lane count.
    /// </summary>
    private static IReadOnlyList<EventLayout> Pack(List<(AppointmentModel appt, double startMin, double endMin)> spans)
    {
        if (spans.Count == 0) return Array.Empty<EventLayout>();
        // Ties on start put the longer event first, so it takes the lower lane and shorter ones
        // stack to its right.
        spans.Sort((x, y) => { int c = x.startMin.CompareTo(y.startMin); return c != 0 ? c : y.endMin.CompareTo(x.endMin); });

        List<EventLayout> results = new(spans.Count);
        int clusterStart = 0;
        // Negative infinity means no event is in the cluster yet, so the first event always joins
        // it.
        double clusterEnd = double.NegativeInfinity;
        for (int i = 0; i < spans.Count; i++)
        {
            // A new cluster begins where the previous one ended — its lane columns are independent.
            if (spans[i].startMin >= clusterEnd && i > clusterStart)
            {
                FlushCluster(spans, clusterStart, i, results);
                clusterStart = i;
                clusterEnd = double.NegativeInfinity;
            }
            // The cluster end is the maximum end seen so far, not the last event's end, because a
            // long early event can outlast later short ones.
            clusterEnd = Math.Max(clusterEnd, spans[i].endMin);
        }
        // Flushes the final cluster, which the loop never closes; spans is non-empty here, so this
        // range is never empty.
        FlushCluster(spans, clusterStart, spans.Count, results);
        return results;
    }

    /// <summary>
    /// Writes results in sorted order, not input order. Every member gets the cluster's total lane
    /// count, so widths within a cluster match even where fewer events overlap locally.
    /// </summary>
    private static void FlushCluster(List<(AppointmentModel appt, double startMin, double endMin)> spans, int from, int toExclusive, List<EventLayout> results)
    {
        // Lane-assign the cluster.
        List<double> laneEnds = new();
        int[] laneOf = new int[toExclusive - from];
        for (int i = from; i < toExclusive; i++)
        {
            double start = spans[i].startMin;
            int lane = -1;
            for (int l = 0; l < laneEnds.Count; l++)
            {
                // First fit: the lowest lane whose last end is at or before this start is reused,
                // so back-to-back events share a lane.
                if (laneEnds[l] <= start) { lane = l; break; }
            }
            if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(spans[i].endMin); }
            else laneEnds[lane] = spans[i].endMin;
            laneOf[i - from] = lane;
        }

        int laneCount = laneEnds.Count;
        for (int i = from; i < toExclusive; i++)
        {
            (AppointmentModel appt, double startMin, double endMin) = spans[i];
            results.Add(new EventLayout(appt, startMin, endMin, laneOf[i - from], laneCount));
        }
    }
}
