using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Messaging;

/// <summary>The opt-in tags page's model against a loopback server that refuses its calls.</summary>
public class ContactTagsModelTests
{
    private static async Task<GaltaroClient> ClientAsync(GaltaroClientTests.LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        return client;
    }

    [Fact]
    public async Task A_tag_save_or_list_load_the_server_refuses_clears_the_busy_flag()
    {
        var listRefused = false;
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/contact-tag") when listRefused => (500, """{"message":"The tags could not be read."}"""),
            ("GET", "/entity/contact-tag") => (200, "[]"),
            ("POST", "/entity/contact-tag") => (400, """{"message":"A tag of that name already exists."}"""),
            _ => (404, string.Empty),
        });
        var model = new ContactTagsModel(await ClientAsync(server));
        await model.LoadAsync();

        await Assert.ThrowsAsync<GaltaroClientException>(async () =>
            await model.UpsertAsync(new ContactTagDto { Name = "Monthly Newsletter" }));
        // The busy flag hides the tag list, so a refused save must clear it as a saved one does.
        Assert.False(await model.IsBusy);

        listRefused = true;
        await Assert.ThrowsAsync<GaltaroClientException>(async () => await model.LoadAsync());
        Assert.False(await model.IsBusy);
    }
}
