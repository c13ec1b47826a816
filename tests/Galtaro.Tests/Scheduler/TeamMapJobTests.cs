/*
 * Reads the team map's latest pins, trails and current appointments through the Location area,
 * checking each parsed field against the canned answers.
 */
using Galtaro.Api.Client.Infrastructure;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Scheduler;

/// <summary>The team map's three reads, made as TeamMapControl makes them, against a loopback server.</summary>
public class TeamMapJobTests
{
    [Fact]
    public async Task The_team_maps_pins_trails_and_appointments_are_read_from_the_location_routes()
    {
        // The switch matches PathAndQuery exactly, so the trail read must send minutes=16 as its
        // only parameter and the other two reads none; anything else answers 404.
        using var server = new LoopbackServer((r, _) => r.Url!.PathAndQuery switch
        {
            "/location/latest" => (200, """[{"entityId":7,"name":"Sam Reed","latitude":51.5,"longitude":-0.12}]"""),
            "/location/history?minutes=16" => (200, """[{"entityId":7,"name":"Sam Reed","points":[{"latitude":51.4,"longitude":-0.1}]}]"""),
            "/location/appointments" => (200, """[{"entityId":7,"current":{"eventId":12,"title":"Boiler service","latitude":51.6,"longitude":-0.2}}]"""),
            _ => (404, ""),
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
        var location = client.GaltaroTenant.Location;

        // Each Assert.Single demands exactly one entry and returns it, and the tuple compares all
        // its fields at once.
        var pin = Assert.Single((await location.GetLatestAsync())!);
        Assert.Equal((7, "Sam Reed", 51.5, -0.12), (pin.EntityId, pin.Name, pin.Latitude, pin.Longitude));
        var trail = Assert.Single((await location.GetHistoryAsync(16))!); // "Trail: 15 min" rounds its window up to 16
        Assert.Equal((7, "Sam Reed", 51.4, -0.1), (trail.EntityId, trail.Name, trail.Points.Single().Latitude, trail.Points.Single().Longitude));
        var member = Assert.Single((await location.GetTeamAppointmentsAsync())!);
        // Current must be present, since its event id, title and position are read from it.
        Assert.Equal((7, 12, "Boiler service", 51.6, -0.2), (member.EntityId, member.Current!.EventId, member.Current.Title, member.Current.Latitude, member.Current.Longitude));
    }
}
