// Stands in for the product's server: the in-memory JSON store. Collections of documents keyed by id
// (with a version and a change log, for meta/{DtoName} and scheduler change polls), single documents
// keyed by route path, and member sets (favourites). Seeded from seed.json; nothing is written to disk.
using System.Text.Json.Nodes;

namespace GaltaroServer;

sealed class Coll
{
    private readonly List<string> _order = new();
    private readonly Dictionary<string, JsonObject> _items = new();
    public readonly List<string> Members = new();
    public long Version = 1;
    public readonly Dictionary<string, DateTime> ChangedUtc = new();
    public readonly List<(string Id, long Version, DateTime Utc)> Deleted = new();

    public IEnumerable<JsonObject> Items => _order.Select(k => _items[k]);
    public int Count => _items.Count;

    public JsonObject? Get(string? id) => id is not null && _items.TryGetValue(id, out var o) ? o : null;
    public JsonObject? Get(int id) => Get(id.ToString());

    public void Put(string id, JsonObject doc)
    {
        if (!_items.ContainsKey(id)) _order.Add(id);
        _items[id] = doc;
        Version++;
        ChangedUtc[id] = DateTime.UtcNow;
        Deleted.RemoveAll(d => d.Id == id);
    }

    public JsonObject? Remove(string id)
    {
        bool member = Members.Remove(id);
        if (!_items.Remove(id, out var doc))
        {
            if (member) Version++;
            return null;
        }
        _order.Remove(id);
        ChangedUtc.Remove(id);
        Version++;
        Deleted.Add((id, Version, DateTime.UtcNow));
        return doc;
    }

    public void Clear()
    {
        foreach (var id in _order.ToList()) Remove(id);
        Members.Clear();
    }

    public bool AddMember(string value)
    {
        if (Members.Contains(value)) return false;
        Members.Add(value);
        Version++;
        return true;
    }
}

sealed class Store
{
    public readonly object Gate = new();
    private readonly Dictionary<string, Coll> _colls = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, JsonNode> _docs = new(StringComparer.OrdinalIgnoreCase);
    private int _nextId = 1000;

    /// <summary>Collections written during the current call (read by the hub notifier).</summary>
    public readonly HashSet<string> Touched = new(StringComparer.OrdinalIgnoreCase);

    public Coll Coll(string key)
    {
        if (!_colls.TryGetValue(key, out var c)) _colls[key] = c = new Coll();
        return c;
    }

    public bool Exists(string key) => _colls.ContainsKey(key);

    public int NewId() => ++_nextId;

    public void SeenId(int id)
    {
        if (id > _nextId) _nextId = id;
    }

    /// <summary>Stores a document, giving it a new id when its "id" is missing or 0; returns the id.</summary>
    public string Upsert(string coll, JsonObject doc, string idProperty = "id")
    {
        var raw = J.Str(doc.P(idProperty));
        string id;
        if (string.IsNullOrEmpty(raw) || raw == "0")
        {
            int n = NewId();
            doc.Set(idProperty, n);
            id = n.ToString();
        }
        else
        {
            id = raw;
            if (int.TryParse(raw, out var n)) SeenId(n);
        }
        Coll(coll).Put(id, doc);
        Touched.Add(coll);
        return id;
    }

    public JsonObject? Remove(string coll, string id)
    {
        if (!_colls.TryGetValue(coll, out var c)) return null;
        var before = c.Version;
        var doc = c.Remove(id);
        if (c.Version != before) Touched.Add(coll);
        return doc;
    }

    public JsonNode? Doc(string path) => _docs.TryGetValue(path, out var d) ? d : null;

    public void SetDoc(string path, JsonNode? node)
    {
        if (node is null) _docs.Remove(path);
        else _docs[path] = node;
    }
}
