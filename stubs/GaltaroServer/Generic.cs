// Stands in for the product's server: the generic answer for every route without its own handler.
// The route's path is the key into the store: POST/PUT store the body (a new id when it has none),
// GET returns what was stored (filtered by the query's fields, paged where the route pages), DELETE
// removes it. Each answer has the outer shape of the route's response type (list, page, object,
// bare scalar or 204).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Generic
{
    static readonly HashSet<string> PagingKeys = new(StringComparer.OrdinalIgnoreCase)
        { "page", "pageSize", "pageNumber", "take", "skip", "maxResults", "search", "q", "filter", "query", "term", "force" };

    /// <summary>The route's path with its literal segments as the template spells them.</summary>
    public static string PathOf(Call c, int segments)
    {
        var parts = new string[segments];
        for (int i = 0; i < segments; i++)
            parts[i] = Route.IsParam(c.Route.Segments[i]) ? c.Segs[i] : c.Route.Segments[i].ToLowerInvariant();
        return string.Join('/', parts);
    }

    public static Reply Handle(Call c)
    {
        var r = c.Route;
        int n = r.Segments.Length;
        string path = PathOf(c, n);
        bool trailing = r.TrailingParam && n > 1;
        string parent = trailing ? PathOf(c, n - 1) : path;
        string? id = trailing ? c.Segs[^1] : null;
        var shape = r.Shape;

        switch (c.Method)
        {
            case "GET":
            {
                if (shape is Shape.List or Shape.Paged) return ListReply(c, c.Store.Coll(Meta.Alias(path)));
                if (trailing && shape == Shape.Object)
                {
                    var item = (c.Store.Exists(Meta.Alias(parent)) ? c.Store.Coll(Meta.Alias(parent)).Get(id) : null)
                               ?? c.Store.Doc(path) as JsonObject;
                    return item is null ? Reply.Error(404, $"Nothing stored at {path}.") : Reply.Ok(item.DeepClone());
                }
                var doc = c.Store.Doc(path);
                // A stored body of another kind (an array kept for an object route) is not this route's answer.
                bool fits = shape is Shape.Object or Shape.Dict ? doc is JsonObject : doc is JsonValue;
                return Reply.Ok(fits ? doc!.DeepClone() : Default(shape));
            }
            case "DELETE":
            {
                JsonObject? removed = null;
                if (trailing) removed = c.Store.Remove(Meta.Alias(parent), id!);
                else if (c.Store.Exists(Meta.Alias(path)))
                {
                    var coll = c.Store.Coll(Meta.Alias(path));
                    foreach (var key in coll.Items.Select(i => J.Str(i.P("id"))).Concat(coll.Members).ToList())
                        if (key is not null) c.Store.Remove(Meta.Alias(path), key);
                }
                else c.Store.SetDoc(path, null);
                return shape switch
                {
                    Shape.None => Reply.NoContent,
                    Shape.List or Shape.Paged => ListReply(c, c.Store.Coll(Meta.Alias(trailing ? parent : path))),
                    Shape.Bool => Reply.Ok(removed is not null || !trailing),
                    Shape.Object => Reply.Ok(removed?.DeepClone() ?? new JsonObject()),
                    _ => Reply.Ok(Default(shape)),
                };
            }
            default: // POST, PUT, PATCH
            {
                string? coll = null;
                JsonNode? stored = null;
                int? newId = null;
                switch (c.Body)
                {
                    case JsonObject obj when trailing && c.Method != "POST":
                    {
                        coll = Meta.Alias(parent);
                        var existing = c.Store.Coll(coll).Get(id);
                        var doc = c.Method == "PATCH" && existing is not null ? existing.Clone()! : obj.Clone()!;
                        if (c.Method == "PATCH" && existing is not null) J.Merge(doc, obj, skipNulls: true);
                        doc.Set("id", int.TryParse(id, out var numeric) ? numeric : id);
                        c.Store.Upsert(coll, doc);
                        stored = doc;
                        break;
                    }
                    case JsonObject obj when IsRequest(r.RequestType):
                        stored = obj.Clone();
                        c.Store.SetDoc(path, stored);
                        break;
                    case JsonObject obj:
                    {
                        coll = Meta.Alias(path);
                        var doc = obj.Clone()!;
                        bool isNew = string.IsNullOrEmpty(J.Str(doc.P("id"))) || J.Str(doc.P("id")) == "0";
                        var key = c.Store.Upsert(coll, doc);
                        if (isNew && int.TryParse(key, out var k)) newId = k;
                        stored = doc;
                        break;
                    }
                    case JsonArray arr:
                        stored = arr.Clone();
                        c.Store.SetDoc(path, stored);
                        break;
                    default:
                        if (trailing && c.Method == "PUT")
                        {
                            coll = Meta.Alias(parent);
                            if (c.Store.Coll(coll).AddMember(id!)) c.Store.Touched.Add(coll);
                        }
                        break;
                }

                return shape switch
                {
                    Shape.None => Reply.NoContent,
                    Shape.List when stored is JsonArray a && !IsRequest(r.RequestType) => Reply.Ok(a.DeepClone()),
                    Shape.List or Shape.Paged when coll is not null && SameType(r) => ListReply(c, c.Store.Coll(coll)),
                    Shape.List => Reply.Ok(new JsonArray()),
                    Shape.Paged => ListReply(c, new Coll()),
                    Shape.Object => Reply.Ok(stored is JsonObject ? stored.DeepClone() : new JsonObject()),
                    Shape.Number => Reply.Ok(Count(c.Body) ?? newId ?? 0),
                    Shape.Bool => Reply.Ok(true),
                    _ => Reply.Ok(Default(shape)),
                };
            }
        }
    }

    /// <summary>A request-only body (SetRolesRequest, SendForSignatureRequestDto …): kept as the route's last request.</summary>
    static bool IsRequest(string type) =>
        type.Contains("Request", StringComparison.Ordinal) || type.Contains("Command", StringComparison.Ordinal) || type == "object";

    static bool SameType(Route r) => r.ElementType == r.RequestType.Trim();

    static int? Count(JsonNode? body) => body switch
    {
        JsonArray a => a.Count,
        JsonObject o => o.Select(kv => kv.Value).OfType<JsonArray>().FirstOrDefault()?.Count,
        _ => null,
    };

    public static JsonNode Default(Shape shape) => shape switch
    {
        Shape.List => new JsonArray(),
        Shape.Number => JsonValue.Create(0),
        Shape.Bool => JsonValue.Create(false),
        Shape.Text => JsonValue.Create(""),
        _ => new JsonObject(),
    };

    /// <summary>
    /// The collection as the route's list or page: items filtered by the query fields they carry
    /// (others are ignored), by free text (search/q/filter/query/term) and paged (page/pageSize, skip/take, maxResults).
    /// Member sets (favourites) come back as their values.
    /// </summary>
    public static Reply ListReply(Call c, Coll coll)
    {
        IEnumerable<JsonNode?> items;
        if (coll.Count == 0 && coll.Members.Count > 0)
        {
            items = coll.Members.Select(m => int.TryParse(m, out var i) ? (JsonNode?)i : m);
        }
        else if (Primitive(c.Route.ElementType))
        {
            // A list of plain values (strings, ids) has no stored documents to give.
            items = [];
        }
        else
        {
            IEnumerable<JsonObject> objs = coll.Items;
            foreach (var kv in c.Http.Request.Query)
            {
                if (PagingKeys.Contains(kv.Key)) continue;
                var want = kv.Value.ToString();
                objs = objs.Where(o => !o.Has(kv.Key) || string.Equals(J.Str(o.P(kv.Key)), want, StringComparison.OrdinalIgnoreCase));
            }
            var text = c.Q("search") ?? c.Q("q") ?? c.Q("filter") ?? c.Q("query") ?? c.Q("term");
            if (!string.IsNullOrWhiteSpace(text)) objs = objs.Where(o => J.ContainsText(o, text.Trim()));
            items = objs.Select(o => (JsonNode?)o.DeepClone());
        }
        return Page(c, items.ToList());
    }

    static bool Primitive(string type) => type is "string" or "int" or "long" or "decimal" or "bool" or "Guid" or "double";

    public static Reply Page(Call c, List<JsonNode?> all, Action<JsonObject>? extras = null)
    {
        int total = all.Count;
        if (c.Route.Shape == Shape.Paged)
        {
            int size = Math.Max(1, c.QI("pageSize") ?? (total == 0 ? 1 : total));
            int page = Math.Max(1, c.QI("page") ?? c.QI("pageNumber") ?? 1);
            var wrapper = new JsonObject
            {
                ["items"] = J.Arr(all.Skip((page - 1) * size).Take(size)),
                ["page"] = page,
                ["pageSize"] = size,
                ["totalCount"] = total,
                ["grandTotal"] = 0,
                ["grandBalance"] = 0,
            };
            extras?.Invoke(wrapper);
            return Reply.Ok(wrapper);
        }
        IEnumerable<JsonNode?> seq = all;
        if (c.QI("skip") is int skip) seq = seq.Skip(skip);
        if ((c.QI("take") ?? c.QI("maxResults")) is int take and > 0) seq = seq.Take(take);
        return Reply.Ok(J.Arr(seq));
    }
}
