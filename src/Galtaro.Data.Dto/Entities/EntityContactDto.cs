namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Represents a contact method associated with an entity.
/// </summary>
public record EntityContactDto
{
    /// <summary>
    /// Gets the contact identifier.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the entity identifier.
    /// </summary>
    public int EntityId { get; init; }

    /// <summary>
    /// Gets the contact type identifier.
    /// </summary>
    public int ContactTypeId { get; init; }

    /// <summary>
    /// Gets the contact medium identifier.
    /// </summary>
    public int ContactMediumId { get; init; }

    /// <summary>
    /// Gets the contact value.
    /// </summary>
    public string Contact { get; init; }

    /// <summary>
    /// Gets the contact notes.
    /// </summary>
    public string Notes { get; init; }

    /// <summary>
    /// Gets the opt-in status identifier.
    /// </summary>
    public int OptInStatusId { get; init; }

    /// <summary>
    /// Gets the assigned tag identifiers.
    /// </summary>
    public IReadOnlyList<int> AssignedTagIds { get; init; }
}
