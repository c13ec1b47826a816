namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Base transport object for a single custom field value.
/// </summary>
public sealed record CustomFieldValueDto
{
    /// <summary>
    /// Gets the stored value.
    /// </summary>
    public string Value { get; init; }

    /// <summary>
    /// Gets the value id.
    /// </summary>
    public int Id { get; init; }

    /// <summary>Initializes a new instance of the <see cref="CustomFieldValueDto"/> class.</summary>
    public CustomFieldValueDto()
    {
    }
}
