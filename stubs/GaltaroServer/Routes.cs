// Stands in for the product's server: the table of routes the desktop client calls (routes.tsv, taken
// from the client's own calls) and the matching of a request path against it.
namespace GaltaroServer;

enum Shape { None, List, Paged, Dict, Number, Bool, Text, Object }

sealed record Route(string Method, string Template, string[] Segments, string RequestType, string ResponseType)
{
    public string Key => Method + " " + Template;
    public bool TrailingParam => IsParam(Segments[^1]);
    public static bool IsParam(string seg) => seg.StartsWith('{') && seg.EndsWith('}');

    /// <summary>The outer JSON shape of the route's response type (what the client's deserializer needs).</summary>
    public Shape Shape
    {
        get
        {
            var t = ResponseType.Trim();
            if (t.Length == 0 || t == "(none)" || t == "(ignored)") return Shape.None;
            if (t.StartsWith("PagedResult<")) return Shape.Paged;
            if (t.StartsWith("List<") || t.StartsWith("IReadOnlyList<") || t.StartsWith("ImmutableList<")
                || t.StartsWith("IEnumerable<") || t.StartsWith("IReadOnlyCollection<") || t.EndsWith("[]"))
                return Shape.List;
            if (t.StartsWith("Dictionary<") || t.StartsWith("IReadOnlyDictionary<")) return Shape.Dict;
            if (t is "int" or "long" or "decimal" or "double") return Shape.Number;
            if (t == "bool") return Shape.Bool;
            if (t == "string") return Shape.Text;
            return Shape.Object;
        }
    }

    /// <summary>The element type of a list or page response, else the response type.</summary>
    public string ElementType
    {
        get
        {
            var t = ResponseType.Trim();
            int lt = t.IndexOf('<');
            if (lt >= 0 && t.EndsWith('>')) return t[(lt + 1)..^1];
            return t.EndsWith("[]") ? t[..^2] : t;
        }
    }
}

sealed class Routes
{
    private readonly List<Route> _routes = new();

    public Routes(string file)
    {
        foreach (var line in File.ReadLines(file))
        {
            if (line.Length == 0 || line[0] == '#') continue;
            var f = line.Split('\t');
            if (f.Length < 2) continue;
            _routes.Add(new Route(f[0].Trim().ToUpperInvariant(), f[1].Trim(), f[1].Trim().Split('/'),
                f.Length > 2 ? f[2] : "", f.Length > 3 ? f[3] : ""));
        }
    }

    public int Count => _routes.Count;

    /// <summary>
    /// Finds the route for a method and relative path. Literal segments beat parameters, earlier
    /// segments first, so "entity/current/{id}" wins over "entity/{entityId}/timeline".
    /// </summary>
    public (Route Route, Dictionary<string, string> Args)? Match(string method, string[] segs)
    {
        Route? best = null;
        long bestScore = -1;
        foreach (var r in _routes)
        {
            if (r.Method != method || r.Segments.Length != segs.Length) continue;
            long score = 0;
            bool ok = true;
            for (int i = 0; i < segs.Length && ok; i++)
            {
                var t = r.Segments[i];
                if (Route.IsParam(t)) continue;
                if (!string.Equals(t, segs[i], StringComparison.OrdinalIgnoreCase)) ok = false;
                else score |= 1L << (40 - i);
            }
            if (ok && score > bestScore) { best = r; bestScore = score; }
        }
        if (best is null) return null;
        var args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < segs.Length; i++)
            if (Route.IsParam(best.Segments[i])) args[best.Segments[i][1..^1]] = segs[i];
        return (best, args);
    }
}
