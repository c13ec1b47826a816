// Stands in for the product's server: the scheduler's demo appointments. The seed's "schedulerEvents" give
// each event a day of the week (0 = the Sunday of the week holding today), a start time and a length, so
// the week shown at start always has appointments; they are stored as events (Events.cs) at load.
using System.Globalization;
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Scheduling
{
    public static void Seed(Server s, DateTime today)
    {
        var sunday = today.Date.AddDays(-(int)today.DayOfWeek);
        foreach (var seed in s.Seed.A("schedulerEvents").Objs())
        {
            var start = sunday.AddDays(seed.I("day")) + TimeSpan.Parse(seed.S("start") ?? "09:00", CultureInfo.InvariantCulture);
            var e = seed.Clone()!;
            foreach (var key in new[] { "day", "start", "minutes" }) e.Remove(key);
            e.Set("startTime", J.Iso(start));
            e.Set("endTime", J.Iso(start.AddMinutes(seed.I("minutes"))));
            e.Set("createTime", J.IsoUtc(DateTime.UtcNow));
            e.Set("modifyTime", J.IsoUtc(DateTime.UtcNow));
            s.Store.Upsert(Events.Coll, e);
        }
    }
}
