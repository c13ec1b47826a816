// Stands in for the product's server: the Corkboard, each user's board of cards. A card hangs on its owner's board
// (and on the boards of those it is shared with); it carries its folder, place, size, pile, due date, done time and
// snooze, the record it is about, its notes and who wrote it. A sent card moves to the other user's board and is new
// there until opened. Folders, strings between cards and the show-jokes/pet preferences are per user. A few cards,
// a folder and a string are seeded on admin's board. Sends and shares go out on the hub as CorkboardChanged. Routes
// not handled here (photos, the morning summary, arrivals) take the generic answer (Generic.cs).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Corkboard
{
    const string Cards = "corkboard/cards";
    const string Deleted = "corkboard/deleted";
    const string Folders = "corkboard/folders";
    const string Links = "corkboard/links";
    const string Notes = "corkboard/notes";

    // CorkboardCardKindEnum Note/Entity/Opportunity; CorkboardAuthorKindEnum Me/OtherUser (enums travel as numbers).
    const int KindNote = 0, KindEntity = 1, KindOpportunity = 16;
    const int AuthorMe = 0, AuthorOtherUser = 1;

    public static void Seed(Server s)
    {
        var store = s.Store;
        var today = DateTime.Today;
        var folder = int.Parse(store.Upsert(Folders, new JsonObject { ["entityId"] = 1, ["name"] = "Follow-ups" }));
        JsonObject Card(string title, string? text, int x, int y, int kind = KindNote, string? color = null, DateTime? due = null,
            int folderId = 0, int author = 1) => new()
        {
            ["ownerEntityId"] = 1, ["authorEntityId"] = author, ["title"] = title, ["text"] = text, ["kind"] = kind,
            ["color"] = color, ["folderId"] = folderId, ["x"] = x, ["y"] = y, ["width"] = 0, ["height"] = 0, ["zOrder"] = 1,
            ["stackId"] = 0, ["dueDate"] = due is { } d ? J.Iso(d) : null, ["createTime"] = J.IsoUtc(DateTime.UtcNow.AddDays(-2)),
            ["irl"] = "", ["sharedWith"] = new JsonArray(),
        };
        var call = int.Parse(store.Upsert(Cards, Card("Call back Mrs. Rivera", "[ ] Ask about the back gate\n[x] Send the quote", 40, 40, due: today.AddDays(1))));
        var filters = int.Parse(store.Upsert(Cards, Card("Order collar batteries", "Twelve of the small ones for the van.", 420, 60, color: "#F9C5D5", due: today.AddDays(-1))));
        var rivera = Card("Rivera household", "Second dog arriving in May.", 780, 40, kind: KindEntity);
        rivera.Set("entityId", 3);
        rivera.Set("recordCaption", "Rivera, Jordan");
        store.Upsert(Cards, rivera);
        var deal = Card("Yard containment install", null, 40, 330, kind: KindOpportunity);
        deal.Set("entityId", 3);
        deal.Set("opportunityId", 911);
        deal.Set("recordCaption", "Deal: Yard containment install");
        store.Upsert(Cards, deal);
        store.Upsert(Cards, Card("Harbor View walkthrough", "Bring the site plan.", 420, 330, due: today.AddDays(5), author: 2));
        store.Upsert(Cards, Card("Check the Acme invoice", null, 60, 60, folderId: folder));
        var done = Card("Restock the van", null, 60, 60);
        done.Set("doneTime", J.IsoUtc(DateTime.UtcNow.AddDays(-1)));
        store.Upsert(Cards, done);
        store.Upsert(Links, new JsonObject { ["entityId"] = 1, ["fromCardId"] = call, ["toCardId"] = filters, ["label"] = "same visit" });
    }

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET corkboard"] = c => Reply.Ok(Board(c, Me(c), true));
        h["GET corkboard/boards/{entityId}"] = c => Reply.Ok(Board(c, c.ArgI("entityId"), false));
        h["GET corkboard/cards/{cardId}"] = c =>
        {
            if (Mine(c) is not { } card) return Missing(c);
            // Opening a card that was sent takes its "new" mark off.
            card.Set("isNew", false);
            return Reply.Ok(Detail(c, card));
        };
        h["GET corkboard/boards/{entityId}/cards/{cardId}"] = c =>
            OnBoard(c, c.ArgI("entityId")).FirstOrDefault(x => x.I("id") == c.ArgI("cardId")) is { } card
                ? Reply.Ok(Detail(c, card)) : Missing(c);
        h["POST corkboard/cards"] = c =>
        {
            var body = c.BodyObj;
            if (string.IsNullOrWhiteSpace(body.S("title")) && string.IsNullOrWhiteSpace(body.S("text")))
                return Reply.Error(400, "A card needs a title or some text.");
            var card = new JsonObject
            {
                ["ownerEntityId"] = Me(c), ["authorEntityId"] = Me(c), ["kind"] = KindNote, ["zOrder"] = NextZ(c),
                ["stackId"] = 0, ["createTime"] = J.IsoUtc(DateTime.UtcNow), ["sharedWith"] = new JsonArray(),
            };
            Take(card, body);
            c.Store.Upsert(Cards, card);
            return Reply.Ok(Dto(c, card));
        };
        h["PUT corkboard/cards/{cardId}"] = c =>
        {
            if (Mine(c) is not { } card) return Missing(c);
            if (card.I("ownerEntityId") != Me(c)) return Reply.Error(403, "Only the card's owner can change it.");
            var body = c.BodyObj;
            if (string.IsNullOrWhiteSpace(body.S("title")) && string.IsNullOrWhiteSpace(body.S("text")))
                return Reply.Error(400, "A card needs a title or some text.");
            Take(card, body);
            return Reply.Ok(Dto(c, card));
        };
        h["PUT corkboard/cards/layout"] = c =>
        {
            foreach (var place in (c.Body as JsonArray ?? new JsonArray()).Objs())
            {
                if (c.Store.Coll(Cards).Get(place.I("id")) is not { } card || card.I("ownerEntityId") != Me(c)) continue;
                foreach (var key in new[] { "folderId", "x", "y", "width", "height", "zOrder", "stackId" })
                    card.Set(key, place.I(key));
            }
            return Reply.NoContent;
        };
        h["POST corkboard/cards/{cardId}/done"] = c =>
        {
            if (Mine(c) is not { } card) return Missing(c);
            card.Set("doneTime", c.BodyObj.B("done") ? J.IsoUtc(DateTime.UtcNow) : null);
            return Reply.Ok(Dto(c, card));
        };
        h["DELETE corkboard/cards/{cardId}"] = c =>
        {
            if (Mine(c) is not { } card) return Missing(c);
            if (card.I("ownerEntityId") == Me(c))
            {
                // The owner's delete takes the card off every board; it is kept for undo (restore).
                c.Store.Remove(Cards, card.I("id").ToString());
                c.Store.Upsert(Deleted, card);
                foreach (var link in c.Store.Coll(Links).Items.Where(l => l.I("fromCardId") == card.I("id") || l.I("toCardId") == card.I("id")).ToList())
                    c.Store.Remove(Links, link.I("id").ToString());
            }
            else
            {
                card.Set("sharedWith", J.Arr(J.Ints(card.P("sharedWith")).Where(id => id != Me(c))));
            }
            return Reply.NoContent;
        };
        h["POST corkboard/cards/{cardId}/restore"] = c =>
        {
            if (c.Store.Coll(Deleted).Get(c.ArgI("cardId")) is not { } card || card.I("ownerEntityId") != Me(c)) return Missing(c);
            c.Store.Remove(Deleted, card.I("id").ToString());
            c.Store.Upsert(Cards, card);
            return Reply.Ok(Dto(c, card));
        };
        h["POST corkboard/cards/{cardId}/send"] = c =>
        {
            if (Mine(c) is not { } card || card.I("ownerEntityId") != Me(c)) return Missing(c);
            var to = c.BodyObj.I("toEntityId");
            if (to <= 0 || to == Me(c)) return Reply.Error(400, "Pick someone else to send the card to.");
            card.Set("ownerEntityId", to);
            card.Set("sentByEntityId", Me(c));
            card.Set("isNew", true);
            card.Set("folderId", 0);
            Changed(c, card, "sent", to);
            return Reply.NoContent;
        };
        h["POST corkboard/cards/{cardId}/recall"] = c =>
        {
            if (c.Store.Coll(Cards).Get(c.ArgI("cardId")) is not { } card || card.I("sentByEntityId") != Me(c)) return Missing(c);
            var had = card.I("ownerEntityId");
            card.Set("ownerEntityId", Me(c));
            card.Set("sentByEntityId", null);
            card.Set("isNew", false);
            Changed(c, card, "removed", had);
            return Reply.Ok(Dto(c, card));
        };
        h["PUT corkboard/cards/{cardId}/shares"] = c =>
        {
            if (Mine(c) is not { } card || card.I("ownerEntityId") != Me(c)) return Missing(c);
            var ids = J.Ints(c.BodyObj.P("entityIds")).Where(id => id != Me(c)).Distinct().ToList();
            card.Set("sharedWith", J.Arr(ids));
            foreach (var id in ids) Changed(c, card, "shared", id);
            return Reply.NoContent;
        };
        h["POST corkboard/cards/{cardId}/notes"] = c =>
        {
            if (Mine(c) is not { } card) return Missing(c);
            var text = c.BodyObj.S("text")?.Trim();
            if (string.IsNullOrEmpty(text)) return Reply.Error(400, "A note needs some text.");
            var note = new JsonObject
            {
                ["cardId"] = card.I("id"), ["text"] = text, ["authorEntityId"] = Me(c), ["createTime"] = J.IsoUtc(DateTime.UtcNow),
            };
            c.Store.Upsert(Notes, note);
            return Reply.Ok(Note(c, note));
        };
        h["POST corkboard/cards/{cardId}/snooze"] = c =>
        {
            // A snoozed card is off the board, but its owner can still wake it (or undo the snooze).
            var card = Mine(c) ?? c.Store.Coll(Cards).Items.FirstOrDefault(x => x.I("id") == c.ArgI("cardId") && x.I("ownerEntityId") == Me(c));
            if (card is null) return Missing(c);
            card.Set("snoozeUntil", c.BodyObj.S("until"));
            return Reply.Ok(Dto(c, card));
        };
        h["GET corkboard/snoozed"] = c => Reply.Ok(J.Arr(c.Store.Coll(Cards).Items
            .Where(x => x.I("ownerEntityId") == Me(c) && Snoozed(x)).Select(x => (JsonNode?)Dto(c, x))));
        h["GET corkboard/pinned"] = c =>
        {
            var irl = c.Q("irl") ?? "";
            var pinned = c.Store.Coll(Cards).Items.Where(x => irl.Length > 0 && x.S("irl") == irl).ToList();
            return Reply.Ok(new JsonObject
            {
                ["boardCount"] = pinned.Select(x => x.I("ownerEntityId")).Distinct().Count(),
                ["myCardIds"] = J.Arr(pinned.Where(x => x.I("ownerEntityId") == Me(c)).Select(x => x.I("id"))),
            });
        };
        h["GET corkboard/badge"] = c =>
        {
            var open = OnBoard(c, Me(c)).Where(x => x.S("doneTime") is null).ToList();
            return Reply.Ok(new JsonObject
            {
                ["dueOrOverdue"] = open.Count(x => J.Time(x.S("dueDate")) is { } due && due.Date <= DateTime.Today),
                ["newCards"] = open.Count(x => x.B("isNew")),
            });
        };
        h["GET corkboard/users"] = c => Reply.Ok(J.Arr(c.Store.Coll("users").Items
            .Where(u => u.I("entityId") != Me(c) && u.P("isActive")?.GetValue<bool>() != false)
            .Select(u => (JsonNode?)new JsonObject { ["entityId"] = u.I("entityId"), ["name"] = Name(c, u.I("entityId")) })));
        h["POST corkboard/folders"] = c =>
        {
            var name = c.BodyObj.S("name")?.Trim();
            if (string.IsNullOrEmpty(name)) return Reply.Error(400, "A folder needs a name.");
            var folder = new JsonObject { ["entityId"] = Me(c), ["name"] = name, ["description"] = c.BodyObj.S("description") };
            c.Store.Upsert(Folders, folder);
            return Reply.Ok(Folder(folder));
        };
        h["PUT corkboard/folders/{folderId}"] = c =>
        {
            if (c.Store.Coll(Folders).Get(c.ArgI("folderId")) is not { } folder || folder.I("entityId") != Me(c)) return Missing(c);
            var name = c.BodyObj.S("name")?.Trim();
            if (string.IsNullOrEmpty(name)) return Reply.Error(400, "A folder needs a name.");
            folder.Set("name", name);
            return Reply.Ok(Folder(folder));
        };
        h["DELETE corkboard/folders/{folderId}"] = c =>
        {
            if (c.Store.Coll(Folders).Get(c.ArgI("folderId")) is not { } folder || folder.I("entityId") != Me(c)) return Missing(c);
            c.Store.Remove(Folders, folder.I("id").ToString());
            // Its cards go back to My board.
            foreach (var card in c.Store.Coll(Cards).Items.Where(x => x.I("ownerEntityId") == Me(c) && x.I("folderId") == folder.I("id")))
                card.Set("folderId", 0);
            return Reply.NoContent;
        };
        h["PUT corkboard/preferences"] = c =>
        {
            var prefs = Prefs(c, Me(c));
            foreach (var key in new[] { "showJokes", "showPetOfTheDay" })
                if (c.BodyObj.P(key) is { } value) prefs.Set(key, value.DeepClone());
            return Reply.Ok(prefs.DeepClone());
        };
        h["POST corkboard/links"] = c =>
        {
            var body = c.BodyObj;
            return Tie(c, body.I("fromCardId"), body.I("toCardId"), body.S("label"));
        };
        h["POST corkboard/cards/{cardId}/string"] = c => Tie(c, c.ArgI("cardId"), c.BodyObj.I("otherCardId"), null);
        h["PUT corkboard/links/{linkId}"] = c =>
        {
            if (c.Store.Coll(Links).Get(c.ArgI("linkId")) is not { } link || link.I("entityId") != Me(c)) return Missing(c);
            link.Set("label", string.IsNullOrWhiteSpace(c.BodyObj.S("label")) ? null : c.BodyObj.S("label")!.Trim());
            return Reply.Ok(Link(link));
        };
        h["DELETE corkboard/links/{linkId}"] = c =>
        {
            if (c.Store.Coll(Links).Get(c.ArgI("linkId")) is not { } link || link.I("entityId") != Me(c)) return Missing(c);
            c.Store.Remove(Links, link.I("id").ToString());
            return Reply.NoContent;
        };
    }

    static int Me(Call c) => c.User?.EntityId ?? 0;

    static Reply Missing(Call c) => Reply.Error(404, "That card is not on your board.");

    static bool Snoozed(JsonObject card) => J.Utc(card.S("snoozeUntil")) is { } until && until > DateTime.UtcNow;

    /// <summary>The cards on a user's board: their own and those shared with them, less the snoozed.</summary>
    static IEnumerable<JsonObject> OnBoard(Call c, int entityId) => c.Store.Coll(Cards).Items
        .Where(x => x.I("ownerEntityId") == entityId || J.Ints(x.P("sharedWith")).Contains(entityId))
        .Where(x => !Snoozed(x));

    static JsonObject? Mine(Call c) => OnBoard(c, Me(c)).FirstOrDefault(x => x.I("id") == c.ArgI("cardId"));

    static int NextZ(Call c) => c.Store.Coll(Cards).Items.Where(x => x.I("ownerEntityId") == Me(c)).Select(x => x.I("zOrder")).DefaultIfEmpty(0).Max() + 1;

    static void Take(JsonObject card, JsonObject body)
    {
        card.Set("title", body.S("title")?.Trim() ?? "");
        card.Set("text", body.S("text"));
        foreach (var key in new[] { "folderId", "x", "y", "width", "height" }) card.Set(key, body.I(key));
        card.Set("irl", body.S("irl") ?? "");
        card.Set("dueDate", body.S("dueDate"));
        card.Set("color", body.S("color"));
    }

    static JsonObject Prefs(Call c, int entityId)
    {
        if (c.Store.Doc($"corkboard/preferences/{entityId}") is JsonObject prefs) return prefs;
        prefs = new JsonObject { ["showJokes"] = true, ["showPetOfTheDay"] = true };
        c.Store.SetDoc($"corkboard/preferences/{entityId}", prefs);
        return prefs;
    }

    static JsonObject Board(Call c, int entityId, bool own)
    {
        var prefs = Prefs(c, entityId);
        return new JsonObject
        {
            ["isReadOnly"] = !own, ["ownerName"] = Name(c, entityId),
            ["folders"] = J.Arr(c.Store.Coll(Folders).Items.Where(f => f.I("entityId") == entityId).Select(f => (JsonNode?)Folder(f))),
            ["cards"] = J.Arr(OnBoard(c, entityId).Select(x => (JsonNode?)Dto(c, x, entityId))),
            ["links"] = J.Arr(c.Store.Coll(Links).Items.Where(l => l.I("entityId") == entityId).Select(l => (JsonNode?)Link(l))),
            ["showJokes"] = prefs.P("showJokes")?.DeepClone(), ["showPetOfTheDay"] = prefs.P("showPetOfTheDay")?.DeepClone(),
            // No joke or pet of the day is served here.
            ["jokesAvailable"] = false, ["petOfTheDayAvailable"] = false,
        };
    }

    static Reply Tie(Call c, int from, int to, string? label)
    {
        if (from <= 0 || to <= 0 || from == to) return Reply.Error(400, "Tie two different cards.");
        var board = OnBoard(c, Me(c)).Select(x => x.I("id")).ToHashSet();
        if (!board.Contains(from) || !board.Contains(to)) return Missing(c);
        // A string has no direction: tying the same two cards again answers the existing string.
        var (low, high) = (Math.Min(from, to), Math.Max(from, to));
        var link = c.Store.Coll(Links).Items.FirstOrDefault(l => l.I("entityId") == Me(c) && l.I("fromCardId") == low && l.I("toCardId") == high);
        if (link is null)
        {
            link = new JsonObject { ["entityId"] = Me(c), ["fromCardId"] = low, ["toCardId"] = high };
            c.Store.Upsert(Links, link);
        }
        if (!string.IsNullOrWhiteSpace(label)) link.Set("label", label.Trim());
        return Reply.Ok(Link(link));
    }

    static void Changed(Call c, JsonObject card, string reason, int entityId) =>
        c.Push("CorkboardChanged", new JsonObject
        {
            ["reason"] = reason, ["cardId"] = card.I("id"), ["fromName"] = Name(c, Me(c)), ["title"] = card.S("title"), ["entityId"] = entityId,
        });

    static string Name(Call c, int entityId) =>
        Entities.Find(c.Store, entityId) is { } e ? Entities.Header(e).S("fileAs") ?? "" : "";

    static JsonObject Folder(JsonObject f) => new() { ["id"] = f.I("id"), ["name"] = f.S("name"), ["description"] = f.S("description") };

    static JsonObject Link(JsonObject l) => new() { ["id"] = l.I("id"), ["fromCardId"] = l.I("fromCardId"), ["toCardId"] = l.I("toCardId"), ["label"] = l.S("label") };

    static JsonObject Note(Call c, JsonObject n) => new()
    {
        ["id"] = n.I("id"), ["text"] = n.S("text"), ["authorName"] = Name(c, n.I("authorEntityId")),
        ["createTime"] = n.S("createTime"), ["isMine"] = n.I("authorEntityId") == Me(c),
    };

    static JsonObject Detail(Call c, JsonObject card) => new()
    {
        ["card"] = Dto(c, card),
        ["notes"] = J.Arr(c.Store.Coll(Notes).Items.Where(n => n.I("cardId") == card.I("id")).Select(n => (JsonNode?)Note(c, n))),
        ["sharedWith"] = J.Arr(J.Ints(card.P("sharedWith")).Select(id => (JsonNode?)new JsonObject { ["entityId"] = id, ["name"] = Name(c, id) })),
    };

    /// <summary>The card as the given user's board shows it (the caller's by default).</summary>
    static JsonObject Dto(Call c, JsonObject card, int? viewer = null)
    {
        var me = viewer ?? Me(c);
        var doc = card.DeepClone().AsObject();
        foreach (var key in new[] { "ownerEntityId", "authorEntityId", "sentByEntityId", "sharedWith" }) doc.Remove(key);
        var author = card.I("sentByEntityId") is > 0 and var sender ? sender : card.I("authorEntityId");
        doc.Set("isOwner", card.I("ownerEntityId") == me);
        doc.Set("authorKind", author == me ? AuthorMe : AuthorOtherUser);
        doc.Set("authorName", Name(c, author));
        doc.Set("isShared", J.Ints(card.P("sharedWith")).Count > 0);
        doc.Set("isNew", card.B("isNew") && card.I("ownerEntityId") == me);
        doc.Set("noteCount", c.Store.Coll(Notes).Items.Count(n => n.I("cardId") == card.I("id")));
        if (card.I("opportunityId") is > 0 and var deal && c.Store.Coll("opportunities").Get(deal) is { } o)
        {
            // A deal's card shows the stage the deal stands in and for how long.
            var stage = c.Store.Coll("pipelines").Items.SelectMany(p => p.A("stages").Objs()).FirstOrDefault(s => s.I("id") == o.I("pipelineStageId"));
            doc.Set("stageId", o.I("pipelineStageId"));
            doc.Set("stageName", stage?.S("name"));
            doc.Set("daysInStage", J.Utc(o.S("stageEnteredTime")) is { } since ? (int)(DateTime.UtcNow - since).TotalDays : null);
        }
        return doc;
    }
}
