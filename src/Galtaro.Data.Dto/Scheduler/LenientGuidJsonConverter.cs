using System.Text.Json;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// JSON GUID converter: reads a GUID from a JSON string, rejecting anything
/// else with a <see cref="JsonException"/>, and writes canonical GUID strings.
/// </summary>
public sealed class LenientGuidJsonConverter : JsonConverter<Guid>
{
    public override Guid Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null or number fails here too, since only a string token is accepted.
        if (reader.TokenType == JsonTokenType.String && Guid.TryParse(reader.GetString(), out var guid))
        {
            return guid;
        }

        throw new JsonException("The value is not a valid GUID.");
    }

    public override void Write(Utf8JsonWriter writer, Guid value, JsonSerializerOptions options)
    {
        // Writes the hyphenated "D" format, which Guid.TryParse reads back.
        writer.WriteStringValue(value);
    }
}
