/*
 * Converts pivot layouts to and from JSON using web defaults (camelCase names, case-insensitive
 * reading), with enums written as strings and null members left out on write.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Reporting;

public static class PivotLayoutJson
{
    public const int MaxNameLength = 100;

    private static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web)
    {
        Converters =
        {
            new JsonStringEnumConverter()
        },
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    public static string Serialize(PivotLayout layout)
    {
        return JsonSerializer.Serialize(layout, Options);
    }

    public static PivotLayout Deserialize(string json)
    {
        // Blank text and JSON that fails to parse both return null instead of throwing, so callers
        // must check the result for null.
        if (string.IsNullOrWhiteSpace(json))
        {
            return null;
        }

        try
        {
            return JsonSerializer.Deserialize<PivotLayout>(json, Options);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}
