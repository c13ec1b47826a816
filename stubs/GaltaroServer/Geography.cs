// Stands in for the product's server: the site's Google Maps key settings (Maintenance > Google Maps).
// The key is kept here and answered only masked. The key test stands in for the server's calls to
// Google, which this machine does not make: a key of Google's form (39 characters from "AIza") is
// answered as working for the three APIs the product uses, any other as rejected.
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

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET geography/key-settings"] = c => Reply.Ok(Answer(Saved(c)));
        h["PUT geography/key-settings"] = Save;
        h["POST geography/key-test"] = Test;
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
}
