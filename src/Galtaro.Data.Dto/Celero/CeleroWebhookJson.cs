using System.Buffers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Celero;

// Celero's transaction.captured webhook serializes scalar fields inconsistently — the
// same field can arrive as a JSON string or a bare number depending on the processor's
// response (e.g. "requested_amount": 30.91 vs "104.35"). Strict System.Text.Json
// deserialization then rejects the whole event with a JsonException.
//
// This options instance coerces any scalar token into its text form for string
// properties.
public static class CeleroWebhookJson
{
    /// <summary>
    /// One shared instance, because System.Text.Json caches type metadata per options object and
    /// reuses it across webhooks.
    /// </summary>
    public static readonly JsonSerializerOptions Options = new()
    {
        PropertyNameCaseInsensitive = true,
        Converters = { new TolerantStringConverter() },
    };

    private sealed class TolerantStringConverter : JsonConverter<string>
    {
        /// <summary>
        /// Makes Read receive JSON null, so a null field becomes an empty string instead of null.
        /// </summary>
        public override bool HandleNull => true;

        /// <summary>
        /// Arrays and objects still throw, so a structural mismatch rejects the whole event.
        /// </summary>
        public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => reader.TokenType switch
            {
                JsonTokenType.String => reader.GetString() ?? string.Empty,
                JsonTokenType.Number => RawText(ref reader),
                JsonTokenType.True => "true",
                JsonTokenType.False => "false",
                JsonTokenType.Null => string.Empty,
                _ => throw new JsonException($"Expected a scalar for a string property but found {reader.TokenType}."),
            };

        /// <summary>
        /// Copies the number's raw bytes, so 30.91 becomes "30.91" with no float rounding.
        /// ValueSequence covers a token split across buffer segments.
        /// </summary>
        private static string RawText(ref Utf8JsonReader reader)
            => reader.HasValueSequence
                ? Encoding.UTF8.GetString(reader.ValueSequence.ToArray())
                : Encoding.UTF8.GetString(reader.ValueSpan);

        /// <summary>
        /// Strings are written as-is, so numbers read earlier go back out quoted.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
            => writer.WriteStringValue(value);
    }
}
