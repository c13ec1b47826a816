/*
 * Runs the Messaging client against a loopback server that acts as the API in memory. A created
 * channel is stored, given id 7, and has its secrets replaced by a hasSecrets flag. Listing
 * returns that channel, and testing it marks it connected. Every call is recorded with its body,
 * so the message-type request can be checked afterwards.
 */
using System.Text.Json.Nodes;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Tests.Maintenance;

// The Channels screen's job through the API client calls it makes, against a loopback server that keeps what it is
// sent: save a new email channel (host settings, a password), list it back, test it, and save an SMS line's types.
[Collection("ServiceLocator")]
public class ChannelsJobTests
{
    [Fact]
    public async Task A_saved_email_channel_lists_back_and_tests_and_a_lines_types_are_sent()
    {
        // Holds the channel as the server last stored it; the GET and test routes read it, so they
        // must run after the POST.
        JsonObject? stored = null;
        var calls = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            var call = $"{request.HttpMethod} {request.Url!.AbsolutePath.Trim('/')}";
            calls.Add(call + " " + body);
            switch (call)
            {
                case "POST messaging/email-channels":
                    stored = JsonNode.Parse(body)!.AsObject();
                    stored["id"] = 7;
                    // One password entry among the sent secrets makes hasSecrets true, and the
                    // secrets themselves are never sent back.
                    stored["hasSecrets"] = stored["secrets"]!.AsObject().Count > 0;
                    stored.Remove("secrets");
                    return (200, stored.ToJsonString());
                case "GET messaging/email-channels":
                    return (200, new JsonArray(stored!.DeepClone()).ToJsonString());
                case "POST messaging/email-channels/7/test":
                    stored!["healthStatus"] = (int)EmailChannelHealthEnum.Connected;
                    return (200, stored.ToJsonString());
                default:
                    return call == "POST messaging/channels/3/messagetypes" ? (204, "") : (404, "\"no route\"");
            }
        });
        var messaging = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.Messaging;

        var upsert = new EmailChannelUpsertDto { Name = "Sales", Address = "sales@demo.test", ProviderType = EmailProviderEnum.ImapSmtp };
        upsert.Settings["smtpHost"] = "smtp.demo.test";
        upsert.Secrets["password"] = "pw";
        var created = await messaging.CreateEmailChannelAsync(upsert);
        var listed = Assert.Single(await messaging.GetEmailChannelsAsync());
        var tested = await messaging.TestEmailChannelAsync(created.Id);
        // The last assertion expects this flag to reach the server as "messageTypes":1.
        await messaging.SetChannelMessageTypesAsync(3, MessageTypeFlags.Transactional);

        Assert.Equal((7, EmailProviderEnum.ImapSmtp, "smtp.demo.test", true), (listed.Id, listed.ProviderType, listed.Settings["smtpHost"], listed.HasSecrets));
        Assert.Equal(EmailChannelHealthEnum.Connected, tested.HealthStatus);
        Assert.Contains(calls, c => c.StartsWith("POST messaging/channels/3/messagetypes") && c.Contains("\"messageTypes\":1"));
    }
}
