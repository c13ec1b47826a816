// Stands in for the product's server: email channels (the seed's "messaging/email-channels"), as the
// Channels screen manages them. A channel keeps its host settings and monitors; its secrets (password,
// API key) are kept but never sent back (hasSecrets says one is stored). The system channel and each
// user's default channel are flags of their own routes. The stand-in dials no mail host: a connection
// test checks what the channel holds (host, secret, sign-in) and records the outcome as its health.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class EmailChannels
{
    const string Coll = "messaging/email-channels";
    const string SystemDoc = "messaging/email-channels/system-channel";

    // The order of EmailProviderEnum / EmailStreamEnum / EmailChannelHealthEnum.
    static readonly string[] Providers = ["None", "Smtp", "ImapSmtp", "Exchange", "ExchangeOnline", "Microsoft365", "Gmail",
        "GoogleOAuth", "OutlookOAuth", "GraphMailbox", "SendGrid", "MailgunApi", "MailChimp", "Constant", "Relay", "Forwarding",
        "Provider", "Simulated"];
    static readonly string[] Streams = ["Transactional", "Marketing", "MessageStream", "Galtaro"];
    static readonly string[] Health = ["Unknown", "NotTested", "Pass", "Connected", "Fail", "SignInFailed", "Error", "Throttled", "NotConfigured"];

    /// <summary>The providers this server sends with (the others can be saved, not used).</summary>
    static readonly string[] Installed = ["ImapSmtp", "Forwarding", "Simulated"];

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET messaging/email-channels"] = c => Reply.Ok(J.Arr(c.Store.Coll(Coll).Items.Select(ch => (JsonNode?)Dto(c, ch))));
        h["GET messaging/email-channels/providers"] = _ => Reply.Ok(J.Arr(Installed.Select(p => (JsonNode?)Array.IndexOf(Providers, p))));
        h["GET messaging/email-channels/{channelId}"] = c => Find(c) is { } ch ? Reply.Ok(Dto(c, ch)) : Missing(c);
        h["POST messaging/email-channels"] = c =>
        {
            var ch = new JsonObject { ["healthStatus"] = Array.IndexOf(Health, "NotTested") };
            if (Apply(c, ch, c.BodyObj) is { } error) return Reply.Error(400, error);
            c.Store.Upsert(Coll, ch);
            return Reply.Ok(Dto(c, ch));
        };
        h["PUT messaging/email-channels/{channelId}"] = c =>
        {
            if (Find(c) is not { } ch) return Missing(c);
            if (Apply(c, ch, c.BodyObj) is { } error) return Reply.Error(400, error);
            c.Store.Upsert(Coll, ch);
            return Reply.Ok(Dto(c, ch));
        };
        h["DELETE messaging/email-channels/{channelId}"] = c =>
        {
            if (Find(c) is not { } ch) return Missing(c);
            if (J.Int(c.Store.Doc(SystemDoc)) == ch.I("id")) c.Store.SetDoc(SystemDoc, null);
            c.Store.Remove(Coll, ch.I("id").ToString());
            return Reply.NoContent;
        };
        h["POST messaging/email-channels/{channelId}/test"] = c =>
        {
            if (Find(c) is not { } ch) return Missing(c);
            var (health, message) = Test(ch);
            ch.Set("healthStatus", Array.IndexOf(Health, health));
            ch.Set("healthMessage", message);
            return Reply.Ok(Dto(c, ch));
        };
        h["GET messaging/email-channels/{channelId}/oauth/start"] = c => Find(c) is null ? Missing(c)
            : Reply.Ok(new JsonObject { ["authorizeUrl"] = "", ["isConfigured"] = false,
                ["message"] = "Sign-in with Gmail or Microsoft 365 is not set up on this server." });
        h["POST messaging/email-channels/system-channel"] = c =>
        {
            var id = J.Int(c.BodyObj.P("channelId"));
            if (id is { } wanted && c.Store.Coll(Coll).Get(wanted) is null) return Reply.Error(404, $"No email channel {wanted}.");
            c.Store.SetDoc(SystemDoc, id);
            return Reply.NoContent;
        };
        h["POST messaging/email-channels/{channelId}/user-default"] = c =>
        {
            if (Find(c) is not { } ch) return Missing(c);
            int user = c.User!.UserId;
            bool on = c.BodyObj.B("isDefault");
            // One default per user: setting it here clears it on the user's other channels.
            foreach (var other in c.Store.Coll(Coll).Items)
            {
                var ids = J.Ints(other.P("userDefaultFor")).Where(u => u != user).ToList();
                if (on && other.I("id") == ch.I("id")) ids.Add(user);
                other.Set("userDefaultFor", J.Arr(ids));
            }
            return Reply.NoContent;
        };
    }

    static JsonObject? Find(Call c) => c.Store.Coll(Coll).Get(c.ArgI("channelId"));

    static Reply Missing(Call c) => Reply.Error(404, $"No email channel {c.ArgI("channelId")}.");

    /// <summary>An enum value sent as its name or its number, as the number (-1 when unknown).</summary>
    static int EnumOf(JsonNode? n, string[] names) =>
        J.Int(n) ?? Array.FindIndex(names, x => string.Equals(x, J.Str(n), StringComparison.OrdinalIgnoreCase));

    /// <summary>Copies an upsert onto the stored channel; returns the reason it is refused, else null.</summary>
    static string? Apply(Call c, JsonObject ch, JsonObject b)
    {
        var address = b.S("address")?.Trim();
        if (string.IsNullOrEmpty(address)) return "An email channel needs an address.";
        int provider = EnumOf(b.P("providerType"), Providers);
        if (provider <= 0) return "Choose the channel's provider.";
        if (c.Store.Coll(Coll).Items.Any(o => o.I("id") != ch.I("id") && string.Equals(o.S("address"), address, StringComparison.OrdinalIgnoreCase)))
            return $"{address} already has a channel.";
        var owner = J.Int(b.P("ownerUserId"));
        if (owner is { } u && c.Store.Coll("users").Get(u) is null) return $"No user {u}.";

        ch.Set("name", string.IsNullOrWhiteSpace(b.S("name")) ? address : b.S("name")!.Trim());
        ch.Set("displayName", b.S("displayName"));
        ch.Set("address", address);
        ch.Set("providerType", provider);
        ch.Set("stream", Math.Max(0, EnumOf(b.P("stream"), Streams)));
        ch.Set("ownerUserId", owner);
        ch.Set("allowAutomatedMail", b.B("allowAutomatedMail"));
        ch.Set("dailyCap", J.Int(b.P("dailyCap")));
        ch.Set("pacingPerHour", J.Int(b.P("pacingPerHour")));
        ch.Set("defaultBcc", b.A("defaultBcc").DeepClone());
        ch.Set("settings", b.O("settings").DeepClone());
        // A personal channel has no monitors; a shared one keeps the list it was sent (or its own).
        if (owner is not null) ch.Set("monitorUserIds", new JsonArray());
        else if (b.Has("monitorUserIds") && b.P("monitorUserIds") is JsonArray ids) ch.Set("monitorUserIds", ids.DeepClone());
        // Secrets sent replace the stored ones; a blank one keeps what is stored.
        if (!ch.Has("secrets")) ch.Set("secrets", new JsonObject());
        var secrets = ch.O("secrets");
        foreach (var (key, value) in b.O("secrets"))
            if (!string.IsNullOrEmpty(J.Str(value))) secrets[key] = J.Str(value);
        return null;
    }

    static (string Health, string Message) Test(JsonObject ch)
    {
        var settings = ch.O("settings");
        bool secret(string key) => !string.IsNullOrEmpty(ch.O("secrets").S(key));
        switch (Providers[Math.Clamp(ch.I("providerType"), 0, Providers.Length - 1)])
        {
            case "ImapSmtp":
                if (string.IsNullOrWhiteSpace(settings.S("smtpHost"))) return ("Error", "No outgoing (SMTP) host is set.");
                if (settings.S("sendOnly") != "true" && string.IsNullOrWhiteSpace(settings.S("imapHost")))
                    return ("Error", "No incoming (IMAP) host is set; tick Send only for a channel that only sends.");
                if (!secret("password")) return ("SignInFailed", "No password is stored.");
                return ("Connected", $"Settings complete for {settings.S("smtpHost")}.");
            case "SendGrid":
                return secret("apiKey") ? ("Connected", "API key stored.") : ("Error", "No API key is stored.");
            case "Microsoft365" or "Gmail":
                return ("SignInFailed", "Not signed in yet.");
            case "Forwarding":
                return ("Connected", "Mail forwarded to the address lands on the customer's record.");
            case "Simulated":
                return ("Connected", "Simulated: every email is recorded as sent, none is delivered.");
            default:
                return ("NotConfigured", "This server has no test for the provider.");
        }
    }

    static JsonObject Dto(Call c, JsonObject ch)
    {
        var d = ch.DeepClone().AsObject();
        d.Remove("secrets");
        d.Remove("userDefaultFor");
        d.Set("hasSecrets", ch.O("secrets").Count > 0);
        var owner = J.Int(ch.P("ownerUserId"));
        d.Set("ownerUserName", owner is { } u ? c.Store.Coll("users").Get(u).S("email") : null);
        d.Set("sendOnly", ch.O("settings").S("sendOnly") == "true");
        d.Set("isSystemDefault", J.Int(c.Store.Doc(SystemDoc)) == ch.I("id"));
        d.Set("isUserDefault", J.Ints(ch.P("userDefaultFor")).Contains(c.User?.UserId ?? 0));
        if (!d.Has("monitorUserIds")) d.Set("monitorUserIds", new JsonArray());
        return d;
    }
}
