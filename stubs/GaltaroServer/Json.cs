// Stands in for the product's server: small helpers over System.Text.Json nodes. Property names are
// matched without regard to case, because the client writes camelCase and reads case-insensitively.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class J
{
    public static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);

    public static readonly JsonDocumentOptions DocOptions = new()
    {
        CommentHandling = JsonCommentHandling.Skip,
        AllowTrailingCommas = true,
    };

    public static JsonNode? Parse(string text) =>
        string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text, null, DocOptions);

    public static JsonNode? P(this JsonObject? o, string name)
    {
        if (o is null) return null;
        if (o.TryGetPropertyValue(name, out var v)) return v;
        foreach (var kv in o)
            if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) return kv.Value;
        return null;
    }

    public static bool Has(this JsonObject? o, string name)
    {
        if (o is null) return false;
        foreach (var kv in o)
            if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) return true;
        return false;
    }

    /// <summary>Sets a property, replacing one of the same name in another case.</summary>
    public static void Set(this JsonObject o, string name, JsonNode? value)
    {
        foreach (var kv in o)
        {
            if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase))
            {
                o[kv.Key] = value;
                return;
            }
        }
        o[name] = value;
    }

    public static string? S(this JsonObject? o, string name) => Str(o.P(name));

    public static string? Str(JsonNode? n) => n switch
    {
        null => null,
        JsonValue v when v.GetValueKind() == JsonValueKind.String => v.GetValue<string>(),
        JsonValue v when v.GetValueKind() == JsonValueKind.Null => null,
        JsonValue v when v.GetValueKind() is JsonValueKind.True or JsonValueKind.False => v.GetValueKind() == JsonValueKind.True ? "true" : "false",
        JsonValue v => v.ToJsonString(),
        _ => null,
    };

    public static int I(this JsonObject? o, string name) => Int(o.P(name)) ?? 0;

    public static int? Int(JsonNode? n)
    {
        var s = Str(n);
        return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : null;
    }

    public static decimal D(this JsonObject? o, string name) =>
        decimal.TryParse(o.S(name), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0m;

    public static bool B(this JsonObject? o, string name) => o.S(name) == "true";

    public static DateTime? T(this JsonObject? o, string name) => Time(o.S(name));

    /// <summary>Reads a date/time as the wall-clock value it was written with (any offset is dropped).</summary>
    public static DateTime? Time(string? s)
    {
        if (string.IsNullOrWhiteSpace(s)) return null;
        // Query values arrive unencoded, so a "+02:00" offset can come in as " 02:00".
        s = s.Trim().Replace(' ', '+');
        if (s.Length > 10 && s[10] == '+') s = s[..10] + "T" + s[11..];
        if (DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var dto))
            return DateTime.SpecifyKind(dto.DateTime, DateTimeKind.Unspecified);
        return null;
    }

    /// <summary>Reads an instant (for change tracking); values without an offset count as UTC.</summary>
    public static DateTime? Utc(string? s)
    {
        if (string.IsNullOrWhiteSpace(s)) return null;
        s = s.Trim().Replace(' ', '+');
        return DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var dto)
            ? dto.UtcDateTime
            : null;
    }

    public static string Iso(DateTime t) => t.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);

    public static string IsoUtc(DateTime t) => DateTime.SpecifyKind(t, DateTimeKind.Utc).ToString("o", CultureInfo.InvariantCulture);

    public static string Date(DateTime t) => t.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    public static JsonObject O(this JsonObject? o, string name) => o.P(name) as JsonObject ?? new JsonObject();

    public static JsonArray A(this JsonObject? o, string name) => o.P(name) as JsonArray ?? new JsonArray();

    /// <summary>The array property, created (and stored) when it is missing.</summary>
    public static JsonArray List(this JsonObject o, string name)
    {
        if (o.P(name) is JsonArray a) return a;
        a = new JsonArray();
        o.Set(name, a);
        return a;
    }

    public static IEnumerable<JsonObject> Objs(this JsonArray a) => a.OfType<JsonObject>();

    public static List<int> Ints(JsonNode? n) =>
        n is JsonArray a ? a.Select(Int).Where(i => i.HasValue).Select(i => i!.Value).ToList() : [];

    public static JsonArray Arr(IEnumerable<JsonNode?> items)
    {
        var a = new JsonArray();
        foreach (var i in items) a.Add(i);
        return a;
    }

    public static JsonArray Arr(IEnumerable<int> items) => Arr(items.Select(i => (JsonNode?)i));

    public static T? Clone<T>(this T? n) where T : JsonNode => (T?)n?.DeepClone();

    /// <summary>Copies every property of <paramref name="patch"/> that is not null onto <paramref name="target"/>.</summary>
    public static void Merge(JsonObject target, JsonObject patch, bool skipNulls)
    {
        foreach (var kv in patch.ToList())
        {
            if (skipNulls && kv.Value is null) continue;
            target.Set(kv.Key, kv.Value?.DeepClone());
        }
    }

    /// <summary>True when any string value in the object (one level of nested objects and arrays too) contains the text.</summary>
    public static bool ContainsText(JsonNode? n, string text, int depth = 0)
    {
        switch (n)
        {
            case JsonValue v when v.GetValueKind() == JsonValueKind.String:
                return v.GetValue<string>().Contains(text, StringComparison.OrdinalIgnoreCase);
            case JsonObject o when depth < 3:
                return o.Any(kv => ContainsText(kv.Value, text, depth + 1));
            case JsonArray a when depth < 3:
                return a.Any(x => ContainsText(x, text, depth + 1));
            default:
                return false;
        }
    }
}
