namespace Galtaro.Data.Dto.Messaging.Email;

using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// A parsed sender/recipient address pair that can flow to the send pipeline and persist as JSON.
/// </summary>
public sealed record EmailAddressDto(string Address, string? Name = null)
{
    /// <summary>The bare addr-spec: <c>alice@example.com</c>.</summary>
    public string Address { get; init; } = Address;

    /// <summary>The display name, if any.</summary>
    public string? Name { get; init; } = Name;

    /// <summary>
    /// The value suitable for a UI chip or a MIME header: <c>Alice Example &lt;alice@example.com&gt;</c>,
    /// or just the bare address when there's no usable display name.
    /// </summary>
    [JsonIgnore]
    public string Display =>
        !string.IsNullOrWhiteSpace(this.Name)
            ? $"{this.Name} <{this.Address}>"
            : this.Address;

    /// <summary>
    /// Parses one RFC 822-ish address — <c>Name &lt;addr@host&gt;</c> or a bare <c>addr@host</c>.
    /// Returns <c>null</c> when the input is empty; an input with no <c>&lt;…&gt;</c> is taken whole
    /// as the address.
    /// </summary>
    /// <param name="text">The raw input.</param>
    /// <returns>The parsed address, or <c>null</c> for empty input.</returns>
    public static EmailAddressDto? Parse(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        var content = text.Trim();
        var openAngle = content.LastIndexOf('<');
        var closeAngle = content.LastIndexOf('>');

        // A lone '<' or a '>' before the '<' fails this test and the whole trimmed text becomes
        // the address.
        if (openAngle >= 0 && closeAngle > openAngle)
        {
            var displayName = content[..openAngle].Trim().Trim('"');
            var address = content[(openAngle + 1)..closeAngle].Trim();
            return new EmailAddressDto(address, string.IsNullOrEmpty(displayName) ? null : displayName);
        }

        return new EmailAddressDto(content, null);
    }

    /// <summary>
    /// Parses a delimited address list — commas, semicolons and line breaks are all accepted.
    /// </summary>
    /// <param name="text">The raw list.</param>
    /// <returns>The parsed addresses, empty addresses and whitespace dropped.</returns>
    public static List<EmailAddressDto> ParseList(string? text)
    {
        var result = new List<EmailAddressDto>();

        if (string.IsNullOrWhiteSpace(text))
        {
            return result;
        }

        var pieces = text.Split(
            [',', ';', '\n'],
            StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        foreach (var piece in pieces)
        {
            var address = Parse(piece);
            if (address is not null)
            {
                result.Add(address);
            }
        }

        return result;
    }

    /// <summary>
    /// Serializes an address list to a JSON array.
    /// </summary>
    /// <param name="list">The addresses.</param>
    /// <returns>The JSON array string.</returns>
    public static string ToJson(IEnumerable<EmailAddressDto>? list)
    {
        // A null list is written as "[]", never "null", so FromJson always reads back a list.
        var materialized = list?.ToList() ?? [];
        return JsonSerializer.Serialize(materialized, ListOptions);
    }

    /// <summary>
    /// Reads an address list back out of the JSON shape <see cref="ToJson"/> writes.
    /// </summary>
    /// <param name="json">The persisted JSON; empty/blank yields an empty list.</param>
    /// <returns>The addresses.</returns>
    public static List<EmailAddressDto> FromJson(string? json)
    {
        // A literal JSON null deserializes to null and is turned into an empty list.
        return string.IsNullOrWhiteSpace(json)
            ? []
            : JsonSerializer.Deserialize<List<EmailAddressDto>>(json, ListOptions) ?? [];
    }

    /// <summary>
    /// A deliberately loose sanity check on a bare address: one <c>@</c>, something before and after it,
    /// a dot in the host part, no whitespace. Not RFC 5322 — just enough to reject obvious garbage.
    /// </summary>
    /// <param name="address">The candidate addr-spec.</param>
    /// <returns><c>true</c> if the shape is plausible.</returns>
    public static bool LooksValid(string? address)
    {
        // 320 is the only length cap; the parts before and after '@' are not measured on their
        // own.
        if (string.IsNullOrWhiteSpace(address) || address.Length > 320)
        {
            return false;
        }

        var atIndex = address.IndexOf('@');
        if (atIndex <= 0 || atIndex != address.LastIndexOf('@') || atIndex == address.Length - 1)
        {
            return false;
        }

        var host = address[(atIndex + 1)..];
        return host.Contains('.') && !host.StartsWith('.') && !host.EndsWith('.') && !address.Any(char.IsWhiteSpace);
    }

    private static readonly JsonSerializerOptions ListOptions = new(JsonSerializerDefaults.Web);
}
