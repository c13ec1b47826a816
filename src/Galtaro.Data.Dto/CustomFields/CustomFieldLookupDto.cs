namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Caller-agnostic representation of a custom field that participates in
/// personalization (i.e. the canned-message variables modal).
/// </summary>
public sealed record CustomFieldLookupDto
{
    /// <summary>Initializes a new instance of the <see cref="CustomFieldLookupDto"/> class.</summary>
    public CustomFieldLookupDto()
    {
        // Defaulting to empty rather than null lets consumers read Name without a null check when
        // no name was set.
        Name = string.Empty;
    }

    /// <summary>
    /// Gets the custom field id.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the field name.
    /// </summary>
    public string Name { get; init; }
}
