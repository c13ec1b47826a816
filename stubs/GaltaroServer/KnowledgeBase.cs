// Stands in for the product's server: the knowledge-base editor's image upload. The uploaded file is kept per
// article (bytes and content type, keyed by slug and file name; a second upload of the same name replaces it),
// the name joins the stored article's image list when the article has been saved, and the answer is the
// article's full list of image names, which the editor shows. The other kb routes take the generic answer.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class KnowledgeBase
{
    const string Articles = "kb/admin/articles";
    const string Images = "kb/admin/article-images";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["PUT kb/admin/articles/{slug}/images/{fileName}"] = c =>
        {
            var slug = c.Arg("slug");
            var fileName = c.Arg("fileName");
            if (!c.Http.Request.HasFormContentType || c.Http.Request.Form.Files.FirstOrDefault() is not { } file)
                return Reply.Error(400, "No image file in the request.");
            using var memory = new MemoryStream();
            file.CopyTo(memory);
            c.Store.Upsert(Images, new JsonObject
            {
                ["id"] = slug + "/" + fileName, ["slug"] = slug, ["fileName"] = fileName,
                ["contentType"] = file.ContentType, ["content"] = Convert.ToBase64String(memory.ToArray()),
            });
            var names = c.Store.Coll(Images).Items.Where(i => i.S("slug") == slug).Select(i => i.S("fileName")!).ToList();
            if (c.Store.Coll(Articles).Get(slug) is { } article)
            {
                var doc = article.Clone()!;
                doc["images"] = J.Arr(names.Select(n => (JsonNode?)n));
                c.Store.Upsert(Articles, doc);
            }
            return Reply.Ok(J.Arr(names.Select(n => (JsonNode?)n)));
        };
    }
}
