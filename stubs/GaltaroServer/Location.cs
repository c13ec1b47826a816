// Stands in for the product's server: the team map's locations. Pings posted to location/ping and
// location/ping/batch are kept per user (the seed's "locationPings" are dated "minutesAgo" before the
// server's start, so the map has someone to show); the hub push of each is in XtremeHub.cs. The map reads
// each team member's latest ping, their trails over a window (consecutive pings at one spot make one
// point, with its sample count and departure time) and today's appointments from the stored events
// (the member a resource on them): the last one ended, the one under way and the next, each placed at
// its customer's address, so one without coordinates has no pin.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Location
{
    const string Pings = "location:pings";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["POST location/ping"] = c => Keep(c, [c.BodyObj]);
        h["POST location/ping/batch"] = c => Keep(c, (c.Body as JsonArray ?? new JsonArray()).Objs());
        h["GET location/latest"] = Latest;
        h["GET location/history"] = c => Trails(c, DateTime.UtcNow.AddMinutes(-(c.QI("minutes") ?? 60)), DateTime.MaxValue);
        h["GET location/history/range"] = c =>
            Trails(c, J.Utc(c.Q("fromUtc")) ?? DateTime.UtcNow.Date, J.Utc(c.Q("toUtc")) ?? DateTime.MaxValue);
        h["GET location/appointments"] = Appointments;
    }

    public static void Seed(Server s, DateTime nowUtc)
    {
        foreach (var p in s.Seed.A("locationPings").Objs())
        {
            var doc = p.Clone()!;
            doc.Set("pingTime", J.IsoUtc(nowUtc.AddMinutes(-doc.I("minutesAgo"))));
            doc.Remove("minutesAgo");
            s.Store.Upsert(Pings, doc);
        }
    }

    static Reply Keep(Call c, IEnumerable<JsonObject> pings)
    {
        foreach (var p in pings)
        {
            var doc = new JsonObject { ["userId"] = c.User!.UserId };
            foreach (var field in new[] { "latitude", "longitude", "accuracy", "speed", "heading" })
                doc.Set(field, p.P(field)?.DeepClone());
            doc.Set("pingTime", J.IsoUtc(J.Utc(p.S("pingTime")) ?? DateTime.UtcNow));
            c.Store.Upsert(Pings, doc);
        }
        return Reply.NoContent;
    }

    /// <summary>The tenant's active users, with their entity and its name.</summary>
    static IEnumerable<(JsonObject User, int EntityId, JsonObject? Entity, string Name)> Team(Call c) => c.Store.Coll("users").Items
        .Where(u => u.B("isActive"))
        .Select(u =>
        {
            var e = Entities.Find(c.Store, u.I("entityId"));
            return (u, u.I("entityId"), e, e is not null ? Entities.Header(e).S("fileAs") ?? "" : u.S("email") ?? "");
        });

    static List<JsonObject> PingsOf(Call c, JsonObject user) => c.Store.Coll(Pings).Items
        .Where(p => p.I("userId") == user.I("id")).OrderBy(p => J.Utc(p.S("pingTime"))).ToList();

    static Reply Latest(Call c) => Reply.Ok(J.Arr(Team(c)
        .Select(m => (m, Ping: PingsOf(c, m.User).LastOrDefault()))
        .Where(x => x.Ping is not null)
        .Select(x => (JsonNode?)new JsonObject
        {
            ["entityId"] = x.m.EntityId, ["name"] = x.m.Name,
            ["latitude"] = x.Ping!.P("latitude")?.DeepClone(), ["longitude"] = x.Ping.P("longitude")?.DeepClone(),
            ["accuracy"] = x.Ping.P("accuracy")?.DeepClone(), ["speed"] = x.Ping.P("speed")?.DeepClone(),
            ["heading"] = x.Ping.P("heading")?.DeepClone(), ["pingTime"] = x.Ping.S("pingTime"), ["isSharing"] = false,
            ["mapColor"] = x.m.Entity.O("employeeCardDto").S("mapColor"),
        })));

    static Reply Trails(Call c, DateTime fromUtc, DateTime toUtc)
    {
        var trails = new JsonArray();
        foreach (var m in Team(c))
        {
            var points = new List<JsonObject>();
            foreach (var p in PingsOf(c, m.User).Where(p => J.Utc(p.S("pingTime")) is { } t && t >= fromUtc && t <= toUtc))
            {
                var last = points.LastOrDefault();
                if (last is not null && last.D("latitude") == p.D("latitude") && last.D("longitude") == p.D("longitude"))
                {
                    last.Set("departureTime", p.S("pingTime"));
                    last.Set("sampleCount", last.I("sampleCount") + 1);
                    continue;
                }
                points.Add(new JsonObject
                {
                    ["latitude"] = p.P("latitude")?.DeepClone(), ["longitude"] = p.P("longitude")?.DeepClone(),
                    ["speed"] = p.P("speed")?.DeepClone(), ["heading"] = p.P("heading")?.DeepClone(),
                    ["pingTime"] = p.S("pingTime"), ["departureTime"] = p.S("pingTime"), ["sampleCount"] = 1,
                });
            }
            if (points.Count > 0)
                trails.Add(new JsonObject { ["entityId"] = m.EntityId, ["name"] = m.Name, ["points"] = J.Arr(points) });
        }
        return Reply.Ok(trails);
    }

    static Reply Appointments(Call c)
    {
        var now = DateTime.Now;
        var result = new JsonArray();
        foreach (var m in Team(c))
        {
            var today = c.Store.Coll(Events.Coll).Items
                .Where(e => !e.B("isCancelled") && J.Ints(e.P("resourceIds")).Contains(m.EntityId) && e.T("startTime")?.Date == now.Date)
                .Select(e => Events.Appointment(c, e))
                .Where(a => a.P("latitude") is not null && a.P("longitude") is not null)
                .OrderBy(a => J.Time(a.S("startTime"))).ToList();
            var previous = today.LastOrDefault(a => J.Time(a.S("endTime")) <= now);
            var current = today.FirstOrDefault(a => J.Time(a.S("startTime")) <= now && J.Time(a.S("endTime")) > now);
            var next = today.FirstOrDefault(a => J.Time(a.S("startTime")) > now);
            if (previous is null && current is null && next is null) continue;
            result.Add(new JsonObject
            {
                ["entityId"] = m.EntityId, ["name"] = m.Name,
                ["previous"] = Pin(previous), ["current"] = Pin(current), ["next"] = Pin(next),
            });
        }
        return Reply.Ok(result);
    }

    static JsonObject? Pin(JsonObject? a) => a is null ? null : new JsonObject
    {
        ["eventId"] = a.I("id"), ["title"] = a.S("subject") ?? "", ["startTime"] = a.S("startTime"), ["endTime"] = a.S("endTime"),
        ["latitude"] = a.P("latitude")?.DeepClone(), ["longitude"] = a.P("longitude")?.DeepClone(), ["address"] = a.S("locationAddress"),
    };
}
