namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Represents an entity data transfer object.
/// </summary>
public sealed record EntityDto
{
    /// <summary>
    /// Gets the entity identifier.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the entity type identifier.
    /// </summary>
    public int EntityTypeId { get; init; }

    /// <summary>
    /// Gets the file-as value.
    /// </summary>
    public string FileAs { get; init; } = string.Empty;

    /// <summary>
    /// Gets the entity name.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// Gets the directions text.
    /// </summary>
    public string? Directions { get; init; }

    /// <summary>
    /// Gets the notes text.
    /// </summary>
    public string? Notes { get; init; }

    /// <summary>
    /// Gets the popup note text.
    /// </summary>
    public string? PopupNote { get; init; }

    /// <summary>
    /// Gets a value indicating whether the entity is active.
    /// </summary>
    public bool IsActive { get; init; }

    /// <summary>
    /// Gets the territory.
    /// </summary>
    public string? Territory { get; init; }
}
