// Stands in for the product's server: the meeting scheduler's admin settings (Maintenance > Meeting Scheduler).
// The settings are stored as sent; provider secrets and the Google key are write-only (kept aside, answered only as
// has-secret flags; the key file's client_email and client_id are read into the Google Meet settings). The booking
// link is issued on the first save and replaced on regenerate; a host without a link id gets one from its name.
// A provider test for a host succeeds when that provider's connection is complete (ids and secret or key stored).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class MeetingScheduler
{
    const string Coll = "meeting-scheduler";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET meeting-scheduler/settings"] = c => Reply.Ok(Answer(c, Stored(c)));
        h["PUT meeting-scheduler/settings"] = Save;
        h["POST meeting-scheduler/booking-link/regenerate"] = c =>
        {
            var doc = Stored(c);
            if (doc["settings"] is not JsonObject) doc["settings"] = new JsonObject();
            ((JsonObject)doc["settings"]!)["publicBookingId"] = NewCode();
            c.Store.Coll(Coll).Put("settings", doc);
            return Reply.Ok(Answer(c, doc));
        };
        h["GET meeting-scheduler/options"] = c =>
        {
            JsonArray Named(IEnumerable<JsonObject> items) =>
                J.Arr(items.Select(i => (JsonNode?)new JsonObject { ["id"] = i.I("id"), ["name"] = i.S("name") }));
            return Reply.Ok(new JsonObject
            {
                ["eventTypes"] = Named(c.Store.Coll(Meta.Coll("event-types")).Items),
                ["eventStatuses"] = Named(c.Store.Coll(Meta.Coll("event-statuses")).Items),
                ["eventRoles"] = Named(c.Store.Coll("event/roles").Items),
                ["eventCustomFields"] = Named(c.Store.Coll(Meta.Alias("entity/custom-field-admin")).Items.Where(f => f.B("isEvent"))),
            });
        };
        h["POST meeting-scheduler/hosts/{publicHostId}/test/{provider}"] = Test;
    }

    /// <summary>The stored document: the settings payload plus the write-only secrets kept beside it.</summary>
    static JsonObject Stored(Call c) => c.Store.Coll(Coll).Get("settings") ?? new JsonObject { ["settings"] = new JsonObject() };

    static string NewCode() => Guid.NewGuid().ToString("N")[..10];

    static JsonObject Answer(Call c, JsonObject doc)
    {
        var settings = doc.O("settings").Clone()!;
        var code = settings.S("publicBookingId");
        var request = c.Http.Request;
        return new JsonObject
        {
            ["teamsHasSecret"] = doc.S("teamsClientSecret") is not null,
            ["zoomHasSecret"] = doc.S("zoomClientSecret") is not null,
            ["googleMeetHasKey"] = doc.S("googleMeetServiceAccountJson") is not null,
            ["bookingPageUrl"] = code is null ? null : $"{request.Scheme}://{request.Host}/book/{code}",
            ["settings"] = settings,
        };
    }

    static Reply Save(Call c)
    {
        var body = c.BodyObj;
        var old = Stored(c);
        var settings = body.O("settings").Clone()!;
        settings["publicBookingId"] = old.O("settings").S("publicBookingId") ?? NewCode();

        foreach (var host in settings.A("hosts").Objs().Where(h => string.IsNullOrWhiteSpace(h.S("publicHostId"))))
        {
            var slug = new string((host.S("displayName") ?? "host").ToLowerInvariant().Select(ch => char.IsLetterOrDigit(ch) ? ch : '-').ToArray()).Trim('-');
            var id = slug.Length == 0 ? "host" : slug;
            var taken = settings.A("hosts").Objs().Select(h => h.S("publicHostId")).ToHashSet();
            for (int n = 2; taken.Contains(id); n++) id = $"{slug}-{n}";
            host["publicHostId"] = id;
        }

        // A secret is replaced only when one is sent; a removed connection drops its secret.
        string? Keep(string name, string section) =>
            settings.P(section) is not JsonObject ? null : body.S(name) ?? old.S(name);
        var doc = new JsonObject
        {
            ["settings"] = settings,
            ["teamsClientSecret"] = Keep("teamsClientSecret", "teams"),
            ["zoomClientSecret"] = Keep("zoomClientSecret", "zoom"),
            ["googleMeetServiceAccountJson"] = Keep("googleMeetServiceAccountJson", "googleMeet"),
        };
        if (body.S("googleMeetServiceAccountJson") is { } keyFile && settings.P("googleMeet") is JsonObject google)
        {
            if (J.Parse(keyFile) is not JsonObject key || key.S("client_email") is null)
                return Reply.Error(400, "The Google key file is not a service account JSON key.");
            google["serviceAccountEmail"] = key.S("client_email");
            google["clientId"] = key.S("client_id");
        }

        c.Store.Coll(Coll).Put("settings", doc);
        return Reply.Ok(Answer(c, doc));
    }

    static Reply Test(Call c)
    {
        var doc = Stored(c);
        var settings = doc.O("settings");
        var hostId = c.Arg("publicHostId");
        if (!settings.A("hosts").Objs().Any(h => h.S("publicHostId") == hostId))
            return Reply.Error(404, $"No host '{hostId}'.");
        string? error = c.Arg("provider").ToLowerInvariant() switch
        {
            "teams" => settings.P("teams") is not JsonObject t ? "Microsoft Teams is not set up."
                : t.S("directoryId") is null || t.S("clientId") is null || doc.S("teamsClientSecret") is null ? "The directory id, client id and client secret are all needed." : null,
            "zoom" => settings.P("zoom") is not JsonObject z ? "Zoom is not set up."
                : z.S("accountId") is null || z.S("clientId") is null || doc.S("zoomClientSecret") is null ? "The account id, client id and client secret are all needed." : null,
            "googlemeet" => settings.P("googleMeet") is not JsonObject ? "Google Meet is not set up."
                : doc.S("googleMeetServiceAccountJson") is null ? "No service account key is stored." : null,
            var other => $"Unknown provider '{other}'.",
        };
        return Reply.Ok(new JsonObject { ["success"] = error is null, ["error"] = error });
    }
}
