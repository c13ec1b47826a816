namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Represents a selectable list value for an enumerated custom field.
/// </summary>
public sealed record CustomListFieldValueDto
{
    /// <summary>Initializes a new instance of the <see cref="CustomListFieldValueDto"/> class.</summary>
    public CustomListFieldValueDto()
    {
        // An option created without a value holds an empty string rather than null, so it can be
        // compared or displayed without a null check.
        Value = string.Empty;
    }

    /// <summary>
    /// Gets the list option id.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the option value.
    /// </summary>
    public string Value { get; init; }

    /// <summary>
    /// Gets the display sort order.
    /// </summary>
    public int SortOrder { get; init; }

    /// <summary>
    /// Gets the custom field id the list option belongs to.
    /// </summary>
    public int CustomFieldId { get; init; }
}
