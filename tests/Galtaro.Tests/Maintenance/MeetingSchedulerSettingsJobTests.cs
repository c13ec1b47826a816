/*
 * The handler keeps only the last settings body it was PUT, and rebuilds the stored reply from it
 * on each save. It serves fixed options and answers any host test POST with success, recording
 * every call so the test route can be checked. The test runs options, then settings, then save,
 * then settings again.
 */
using System.Text.Json.Nodes;
using Galtaro.Data.Dto.MeetingScheduler;

namespace Galtaro.Tests.Maintenance;

// The Meeting Scheduler settings screen's job through the API client calls it makes, against a loopback server that
// keeps the settings it is sent: load the options and settings, save a host, an announcement and a Zoom connection,
// read them back, and test the host's Zoom connection.
[Collection("ServiceLocator")]
public class MeetingSchedulerSettingsJobTests
{
    [Fact]
    public async Task Saved_settings_load_back_and_the_host_tests_its_provider()
    {
        // Starts with an empty settings object, so the first GET has something to fill in.
        JsonObject stored = new() { ["settings"] = new JsonObject() };
        var calls = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            var call = $"{request.HttpMethod} {request.Url!.AbsolutePath.Trim('/')}";
            calls.Add(call);
            switch (call)
            {
                case "GET meeting-scheduler/options":
                    return (200, """{"eventTypes":[{"id":3,"name":"Online meeting"}],"eventStatuses":[],"eventRoles":[{"id":1,"name":"Technician"}],"eventCustomFields":[]}""");
                case "GET meeting-scheduler/settings":
                    return (200, stored.ToJsonString());
                case "PUT meeting-scheduler/settings":
                    var sent = JsonNode.Parse(body)!.AsObject();
                    stored = new JsonObject
                    {
                        ["zoomHasSecret"] = sent["zoomClientSecret"] is not null,
                        ["bookingPageUrl"] = "http://127.0.0.1/book/abc",
                        ["settings"] = sent["settings"]!.DeepClone(),
                    };
                    return (200, stored.ToJsonString());
                default:
                    // Any host id is accepted under this prefix; every other call gets a 404 with
                    // a JSON string body.
                    return call.StartsWith("POST meeting-scheduler/hosts/", StringComparison.Ordinal)
                        ? (200, """{"success":true}""") : (404, "\"no route\"");
            }
        });
        var scheduler = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.MeetingScheduler;

        var options = await scheduler.GetOptionsAsync();
        var settings = await scheduler.GetSettingsAsync();
        settings.Settings.Announcement = "Closed on Dec 24";
        settings.Settings.AnnouncementShowUntil = new DateOnly(2026, 12, 24);
        // Taken from the options reply, so it is 1, which the check after reloading expects.
        settings.Settings.EmployeeEventRoleId = options.EventRoles[0].Id;
        settings.Settings.Hosts.Add(new MeetingHostDto { PublicHostId = "riley-park", DisplayName = "Riley Park", IsActive = true, ProviderOverride = MeetingProviderKind.Zoom });
        settings.Settings.Zoom = new ZoomProviderSettingsDto { AccountId = "acct", ClientId = "client" };
        settings.ZoomClientSecret = "secret";
        await scheduler.SaveSettingsAsync(settings);

        var loaded = await scheduler.GetSettingsAsync();
        var host = loaded.Settings.Hosts.Single();
        Assert.Equal(("Closed on Dec 24", new DateOnly(2026, 12, 24), 1), (loaded.Settings.Announcement, loaded.Settings.AnnouncementShowUntil, loaded.Settings.EmployeeEventRoleId));
        Assert.Equal(("Riley Park", MeetingProviderKind.Zoom, "acct"), (host.DisplayName, host.ProviderOverride, loaded.Settings.Zoom?.AccountId));
        Assert.True(loaded.ZoomHasSecret);
        Assert.Null(loaded.ZoomClientSecret);

        var result = await scheduler.TestProviderAsync(host.PublicHostId, MeetingProviderKind.Zoom);
        Assert.True(result.Success);
        // The path carries the host's public id and the provider enum's name.
        Assert.Contains("POST meeting-scheduler/hosts/riley-park/test/Zoom", calls);
    }
}
