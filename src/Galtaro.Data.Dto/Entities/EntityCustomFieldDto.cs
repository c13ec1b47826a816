namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Represents a custom field value associated with an entity.
/// </summary>
public sealed record EntityCustomFieldDto
{
    /// <summary>
    /// Gets the custom field value identifier.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the entity identifier.
    /// </summary>
    public int EntityId { get; init; }

    /// <summary>
    /// Gets the custom field identifier.
    /// </summary>
    public int CustomFieldId { get; init; }

    /// <summary>
    /// Gets the custom field value.
    /// </summary>
    public string Value { get; init; } = string.Empty;
}
