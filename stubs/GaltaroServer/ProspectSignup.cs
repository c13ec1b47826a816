// Stands in for the product's server: prospect signup. The tenant's signup forms (seed key
// prospectSignup.forms) with each form's shared link, which the maintenance screen edits and can
// regenerate; the pickers' options (entity tags, companies, promotions); and the review queue of signups
// that matched a contact (prospectSignup.submissions). Applying one to a matched contact adds its answers to
// that contact's notes and its answered mobile and email to its contacts; creating one makes a new customer
// named from it, with its customer card and the answered mobile and email as its contacts; discarding drops it. Each handled signup leaves the queue.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class ProspectSignup
{
    const string Forms = "prospect-signup:forms", Submissions = "prospect-signup:submissions", Links = "prospect-signup:links";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET prospect-signup/settings"] = c => Reply.Ok(Settings(c));
        h["GET prospect-signup/options"] = c => Reply.Ok(new JsonObject
        {
            ["tags"] = Meta.Options(c, "entity-tags"), ["companies"] = Meta.Options(c, "companies"),
            ["promotions"] = Meta.Options(c, "promotions"), ["entityCustomFields"] = new JsonArray(),
        });
        h["PUT prospect-signup/settings"] = c =>
        {
            var forms = c.BodyObj.O("settings").A("forms").Objs().ToList();
            if (forms.Any(f => string.IsNullOrWhiteSpace(f.S("name")))) return Reply.Error(400, "Every form needs a name.");
            c.Store.Coll(Forms).Clear();
            foreach (var f in forms)
            {
                if (string.IsNullOrWhiteSpace(f.S("id"))) f["id"] = Guid.NewGuid().ToString("N")[..12];
                c.Store.Coll(Forms).Put(f.S("id")!, f.Clone()!);
            }
            return Reply.Ok(Settings(c));
        };
        h["POST prospect-signup/forms/{formId}/shared-link/regenerate"] = c =>
        {
            if (c.Store.Coll(Forms).Get(c.Arg("formId")) is null) return Reply.Error(404, $"No signup form {c.Arg("formId")}.");
            c.Store.SetDoc(Links + "/" + c.Arg("formId"), Guid.NewGuid().ToString("N"));
            return Reply.Ok(Settings(c));
        };

        h["GET prospect-signup/review"] = c => Reply.Ok(J.Arr(c.Store.Coll(Submissions).Items
            .OrderByDescending(s => s.S("submittedTimeUtc")).Select(s => (JsonNode?)s.DeepClone())));
        h["POST prospect-signup/review/{submissionId}/apply"] = c => WithSubmission(c, s =>
        {
            var match = s.A("matches").Objs().FirstOrDefault(m => m.I("entityId") == c.BodyObj.I("entityId"));
            if (match is null || Entities.Find(c.Store, match.I("entityId")) is not { } entity)
                return Done(false, null, "That contact is no longer a match for this signup.");
            var header = Entities.Header(entity);
            header["notes"] = string.Join(Environment.NewLine, new[] { header.S("notes"), Answers(s) }.Where(t => !string.IsNullOrWhiteSpace(t)));
            AddAnswered(c, s, entity, match.I("entityId"));
            c.Store.Touched.Add(Entities.Coll);
            return Handled(c, s, match.I("entityId"));
        });
        h["POST prospect-signup/review/{submissionId}/create"] = c => WithSubmission(c, s =>
        {
            var name = s.S("name") ?? "";
            int id = c.Store.NewId();
            var doc = new JsonObject
            {
                ["entityDto"] = new JsonObject { ["id"] = id, ["entityTypeId"] = 1, ["name"] = name, ["fileAs"] = name, ["isActive"] = true, ["notes"] = Answers(s) },
                ["companyDtos"] = new JsonArray(new JsonObject { ["id"] = 1, ["companyId"] = 1, ["companyName"] = c.Store.Coll(Meta.Coll("companies")).Get(1)?.S("name") ?? "" }),
                ["customerCardDto"] = Entities.CustomerCard(c, id, name),
            };
            Entities.Normalize(doc);
            AddAnswered(c, s, doc, id);
            c.Store.Coll(Entities.Coll).Put(id.ToString(), doc);
            return Handled(c, s, id);
        });
        h["POST prospect-signup/review/{submissionId}/discard"] = c => WithSubmission(c, s => Handled(c, s, null));
    }

    public static void Seed(Server s)
    {
        foreach (var f in s.Seed.O("prospectSignup").A("forms").Objs()) s.Store.Coll(Forms).Put(f.S("id")!, f.Clone()!);
        foreach (var d in s.Seed.O("prospectSignup").A("submissions").Objs()) s.Store.Upsert(Submissions, d.Clone()!);
    }

    /// <summary>The forms and each one's shared link, as ProspectSignupAdminSettingsDto.</summary>
    static JsonObject Settings(Call c)
    {
        var forms = c.Store.Coll(Forms).Items.ToList();
        var host = c.Http.Request.Host.Value;
        var links = new JsonObject();
        foreach (var f in forms)
        {
            var token = J.Str(c.Store.Doc(Links + "/" + f.S("id"))) ?? f.S("id");
            links[f.S("id")!] = $"http://{host}/signup/{token}";
        }
        return new JsonObject
        {
            ["settings"] = new JsonObject { ["forms"] = J.Arr(forms.Select(f => (JsonNode?)f.DeepClone())) },
            ["sharedLinkUrls"] = links,
        };
    }

    /// <summary>The answered mobile and email join the contact's contacts unless it already has them.</summary>
    static void AddAnswered(Call c, JsonObject s, JsonObject entity, int entityId)
    {
        foreach (var (label, typeId, mediumId) in new[] { ("Mobile", 1, 2), ("Email", 2, 3) })
        {
            var value = s.A("lines").Objs().FirstOrDefault(l => l.S("label") == label)?.S("value");
            if (string.IsNullOrWhiteSpace(value) || entity.A("contactDtos").Objs().Any(x => string.Equals(x.S("contact"), value, StringComparison.OrdinalIgnoreCase))) continue;
            entity.List("contactDtos").Add(new JsonObject
            {
                ["id"] = c.Store.NewId(), ["entityId"] = entityId, ["contactTypeId"] = typeId, ["contactMediumId"] = mediumId, ["contact"] = value,
            });
        }
    }

    static string Answers(JsonObject s) => $"Signup ({s.S("formName")}): " +
        string.Join("; ", s.A("lines").Objs().Select(l => $"{l.S("label")}: {l.S("value")}"));

    static Reply WithSubmission(Call c, Func<JsonObject, Reply> then) =>
        c.Store.Coll(Submissions).Get(c.ArgI("submissionId")) is { } s ? then(s) : Done(false, null, "That signup was already handled.");

    static Reply Handled(Call c, JsonObject s, int? entityId)
    {
        c.Store.Remove(Submissions, s.I("id").ToString());
        return Done(true, entityId, null);
    }

    static Reply Done(bool done, int? entityId, string? message) => Reply.Ok(new JsonObject
    {
        ["done"] = done, ["entityId"] = entityId, ["message"] = message,
    });
}
