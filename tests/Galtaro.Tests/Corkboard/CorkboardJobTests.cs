/*
 * Runs one corkboard job through CorkboardApiSource against a handler whose cards and links arrays
 * change as requests arrive. The job creates a card, places it in a folder, ties it to card 5, and
 * reads the board back. The calls must come in that order: the handler always gives the new card
 * id 6, the string route is fixed to card 6, and GET returns whatever the earlier calls left in
 * the arrays.
 */
using System.Text.Json.Nodes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services.Corkboard;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;

namespace Galtaro.Tests.Corkboard;

// The corkboard job: the board's own client calls (through CorkboardApiSource, as the board resolves them) pin a
// note, move it to a folder with the layout save, tie it to another card with a string, and read the board back,
// against a loopback server that keeps the cards as the server does.
public class CorkboardJobTests
{
    [Fact]
    public async Task A_pinned_note_moved_to_a_folder_and_tied_comes_back_on_the_board()
    {
        var cards = new JsonArray(new JsonObject { ["id"] = 5, ["title"] = "Call back", ["folderId"] = 0, ["isOwner"] = true });
        var links = new JsonArray();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            // Empty bodies, such as the GET's, are not parsed, so sent is null there.
            var sent = body.Length > 0 ? JsonNode.Parse(body) : null;
            switch (request.HttpMethod + " " + request.Url!.AbsolutePath)
            {
                case "GET /corkboard":
                    // DeepClone is needed because a JsonNode can have only one parent; attaching
                    // the live arrays to the response object would throw.
                    return (200, new JsonObject { ["cards"] = cards.DeepClone(), ["links"] = links.DeepClone() }.ToJsonString());
                case "POST /corkboard/cards":
                    // The new card gets id 6, folder 0 and owner true, and echoes the sent title
                    // and text.
                    var card = new JsonObject { ["id"] = 6, ["title"] = sent!["title"]!.GetValue<string>(), ["text"] = sent["text"]!.GetValue<string>(), ["folderId"] = 0, ["isOwner"] = true };
                    cards.Add(card);
                    return (200, card.ToJsonString());
                case "PUT /corkboard/cards/layout":
                    foreach (var place in sent!.AsArray())
                        cards.Single(c => (int)c!["id"]! == (int)place!["id"]!)!["folderId"] = (int)place!["folderId"]!;
                    return (204, string.Empty);
                case "POST /corkboard/cards/6/string":
                    // The link's target card comes from otherCardId in the request body.
                    var link = new JsonObject { ["id"] = 1, ["fromCardId"] = 6, ["toCardId"] = (int)sent!["otherCardId"]! };
                    links.Add(link);
                    return (200, link.ToJsonString());
                default:
                    return (404, string.Empty);
            }
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        // The API comes from the initialized client, the way the board resolves it.
        var api = CorkboardApiSource.Get(client);

        var note = await api.CreateCardAsync(new CorkboardCardSaveDto { Title = "Pick up gate latches", Text = "From the supplier" });
        await api.SaveLayoutAsync([new CorkboardCardLayoutDto { Id = note.Id, FolderId = 7, X = 40, Y = 60 }]);
        var tied = await api.JoinStringAsync(note.Id, new CorkboardStringRequestDto { OtherCardId = 5 });
        var board = await api.GetBoardAsync();

        var back = Assert.Single(board.Cards, c => c.Id == note.Id);
        // IsDone is false because the stored card JSON has no isDone field, so it keeps its
        // default.
        Assert.Equal(("Pick up gate latches", 7, false), (back.Title, back.FolderId, back.IsDone));
        Assert.Equal((6, 5), (tied.FromCardId, tied.ToCardId));
        Assert.Single(board.Links, l => l.FromCardId == 6 && l.ToCardId == 5);
    }
}
