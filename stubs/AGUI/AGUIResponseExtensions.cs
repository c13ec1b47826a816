// Stands in for the unserved AG-UI package (AGUI.Client): reads an AG-UI server-sent event stream
// (text/event-stream: "data:" lines, events separated by a blank line) into protocol events.
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using AGUI.Abstractions;

namespace AGUI.Client;

public static class AGUIResponseExtensions
{
    /// <summary>
    /// Yields each event of the response body as it arrives. Comment lines (":") and other fields
    /// (event:, id:, retry:) are ignored; several data lines of one event are joined with a line feed,
    /// as the SSE format says. Events of a type this library does not know are skipped.
    /// </summary>
    public static async IAsyncEnumerable<BaseEvent> ReadAGUIEventStreamAsync(
        this HttpResponseMessage response,
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
        using var reader = new StreamReader(stream, Encoding.UTF8);
        var data = new StringBuilder();
        bool hasData = false;

        while (true)
        {
            var line = await reader.ReadLineAsync(cancellationToken).ConfigureAwait(false);
            if (line is null || line.Length == 0)
            {
                if (hasData && Parse(data.ToString()) is { } ev)
                    yield return ev;
                data.Clear();
                hasData = false;
                if (line is null) yield break;
                continue;
            }

            if (line[0] == ':') continue;
            int colon = line.IndexOf(':');
            string field = colon < 0 ? line : line[..colon];
            if (field != "data") continue;
            string value = colon < 0 ? string.Empty : line[(colon + 1)..];
            if (value.StartsWith(' ')) value = value[1..];
            if (hasData) data.Append('\n');
            data.Append(value);
            hasData = true;
        }
    }

    private static BaseEvent? Parse(string json)
    {
        using var doc = JsonDocument.Parse(json);
        if (!doc.RootElement.TryGetProperty("type", out var type)
            || type.ValueKind != JsonValueKind.String
            || !EventTypes.All.Contains(type.GetString()!))
            return null;
        return doc.RootElement.Deserialize(AGUIJsonSerializerContext.Default.BaseEvent);
    }
}
