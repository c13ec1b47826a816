// Stands in for the product's server: the site's Google Maps key settings (Maintenance > Google Maps).
// The key is kept here and answered only masked. The key test stands in for the server's calls to
// Google, which this machine does not make: a key of Google's form (39 characters from "AIza") is
// answered as working for the three APIs the product uses, any other as rejected.
// The usage report stands in for the server's count of its Google requests this month: each request
// it would have sent Google (a passing key test's three probes, address suggestions and place
// details, directions) is counted against that API's free monthly allowance.
// Directions stand in for the server's route from the company location (the companyEntityId's record,
// else the caller's own) to the entity: with no routing service here, the answer names the two addresses
// in the provider's numbered-step form; distance and travel time stay unknown.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Geography
{
    const string Settings = "geography/key-settings";

    static readonly (string Name, string UsedFor)[] Apis =
    [
        ("Places API (New)", "Address suggestions"),
        ("Geocoding API", "Placing addresses on the map"),
        ("Routes API", "Directions and drive times"),
    ];

    const string Counts = "geography/usage-counts";
    const int FreeAllowance = 10000;
    static readonly string[] Features = ["places", "geocoding", "routes"];

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET geography/key-settings"] = c => Reply.Ok(Answer(Saved(c)));
        h["PUT geography/key-settings"] = Save;
        h["POST geography/key-test"] = Test;
        h["GET geography/usage"] = Usage;
        h["GET geography/suggestions"] = c => { Count(c, "places"); return Generic.Handle(c); };
        h["GET geography/place"] = c => { Count(c, "places"); return Generic.Handle(c); };
        h["GET geography/directions"] = Directions;
    }

    /// <summary>This month's counts; a new month starts from nothing.</summary>
    static JsonObject MonthCounts(Call c)
    {
        var month = DateTime.UtcNow.ToString("yyyy-MM");
        var counts = c.Store.Doc(Counts) as JsonObject;
        if (counts is null || counts.S("month") != month)
        {
            counts = new JsonObject { ["month"] = month };
            c.Store.SetDoc(Counts, counts);
        }
        return counts;
    }

    static void Count(Call c, string feature)
    {
        var counts = MonthCounts(c);
        counts.Set(feature, counts.I(feature) + 1);
    }

    static Reply Usage(Call c)
    {
        var counts = MonthCounts(c);
        var now = DateTime.UtcNow;
        var start = new DateTime(now.Year, now.Month, 1, 0, 0, 0, DateTimeKind.Utc);
        double elapsed = (now - start).TotalSeconds / (start.AddMonths(1) - start).TotalSeconds * 100;
        var items = new JsonArray();
        var features = new JsonArray();
        for (int i = 0; i < Features.Length; i++)
        {
            int count = counts.I(Features[i]);
            double percent = count * 100.0 / FreeAllowance;
            // On pace to pass the allowance: the share used runs ahead of the share of the month gone by.
            bool overage = elapsed > 0 && percent > elapsed;
            items.Add(new JsonObject
            {
                ["sku"] = Features[i], ["name"] = Apis[i].Name, ["feature"] = Features[i],
                ["unoCount"] = count, ["legacyCount"] = 0, ["freeAllowance"] = FreeAllowance,
                ["percent"] = percent, ["isOnTrackForOverage"] = overage,
            });
            features.Add(new JsonObject
            {
                ["key"] = Features[i], ["label"] = Apis[i].UsedFor, ["percent"] = percent, ["isOnTrackForOverage"] = overage,
            });
        }
        return Reply.Ok(new JsonObject
        {
            ["monthName"] = now.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture),
            ["monthElapsedPercent"] = elapsed, ["items"] = items, ["features"] = features,
        });
    }

    static JsonObject Saved(Call c) => c.Store.Doc(Settings) as JsonObject ?? new JsonObject();

    static JsonObject Answer(JsonObject saved)
    {
        var key = saved.S("apiKey") ?? "";
        return new JsonObject
        {
            ["apiKey"] = "", ["hasApiKey"] = key.Length > 0,
            ["apiKeyMasked"] = key.Length > 0 ? "••••" + key[^Math.Min(4, key.Length)..] : "",
            ["accountEmail"] = saved.S("accountEmail") ?? "", ["projectNumber"] = saved.S("projectNumber") ?? "",
        };
    }

    static Reply Save(Call c)
    {
        var saved = Saved(c).Clone()!;
        var key = (c.BodyObj.S("apiKey") ?? "").Trim();
        // A blank key keeps the one saved.
        if (key.Length > 0) saved.Set("apiKey", key);
        saved.Set("accountEmail", (c.BodyObj.S("accountEmail") ?? "").Trim());
        saved.Set("projectNumber", (c.BodyObj.S("projectNumber") ?? "").Trim());
        c.Store.SetDoc(Settings, saved);
        return Reply.Ok(Answer(saved));
    }

    static Reply Test(Call c)
    {
        var key = (c.BodyObj.S("apiKey") ?? "").Trim();
        // A blank key tests the saved one.
        if (key.Length == 0) key = Saved(c).S("apiKey") ?? "";
        bool wellFormed = key.Length == 39 && key.StartsWith("AIza", StringComparison.Ordinal);
        // A working key's probes are requests Google counts, one to each API.
        if (wellFormed)
            foreach (var feature in Features) Count(c, feature);
        return Reply.Ok(new JsonObject
        {
            ["apis"] = J.Arr(Apis.Select(a => (JsonNode?)new JsonObject
            {
                ["name"] = a.Name, ["usedFor"] = a.UsedFor, ["state"] = wellFormed ? "Ok" : "KeyInvalid",
                ["message"] = wellFormed ? "Answered." : "Google rejected the key.",
                ["googleDetail"] = wellFormed ? "" : "API key not valid. Please pass a valid API key.",
            })),
            ["projectNumber"] = "", ["allWorking"] = wellFormed, ["message"] = "",
        });
    }

    static Reply Directions(Call c)
    {
        var entity = Entities.Find(c.Store, c.QI("entityId") ?? 0);
        if (entity is null) return Reply.Error(404, $"No entity {c.QI("entityId")}.");
        var to = entity.A("addressDtos").Objs().FirstOrDefault();
        if (to is null) return Reply.Error(400, $"{Entities.Header(entity).S("name")} has no address to route to.");
        Count(c, "routes");
        var from = Entities.Find(c.Store, c.QI("companyEntityId") ?? c.User!.EntityId)?.A("addressDtos").Objs().FirstOrDefault();
        var steps = new List<string>();
        if (from is not null) steps.Add("Start at " + Entities.AddressLine(from));
        steps.Add("Drive to " + Entities.AddressLine(to));
        return Reply.Ok(new JsonObject
        {
            ["directions"] = string.Join("\n", steps.Select((s, i) => $"{i + 1} - {s}")),
            ["distanceMiles"] = 0, ["travelTime"] = "",
        });
    }
}
