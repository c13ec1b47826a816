namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Represents a candidate entity that may duplicate another entity.
/// </summary>
public sealed record EntityDuplicateCandidateDto
{
    /// <summary>
    /// Gets the candidate entity identifier.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the candidate entity type identifier.
    /// </summary>
    public int EntityTypeId { get; init; }

    /// <summary>
    /// Gets the candidate entity name.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// Gets the candidate file-as name.
    /// </summary>
    public string FileAs { get; init; } = string.Empty;

    /// <summary>
    /// Gets the reason the candidate matched.
    /// </summary>
    public string MatchReason { get; init; } = string.Empty;

    /// <summary>
    /// Gets the candidate address display value.
    /// </summary>
    public string Address { get; init; } = string.Empty;

    /// <summary>
    /// Gets a value indicating whether the primary address matched.
    /// </summary>
    public bool AddressMatches { get; init; }

    /// <summary>
    /// Gets the contact values compared between the source and candidate entities.
    /// </summary>
    public IReadOnlyList<DuplicateContactDto> Contacts { get; init; } = [];
}

/// <summary>
/// Represents a contact value compared for duplicate detection.
/// </summary>
public sealed record DuplicateContactDto
{
    /// <summary>
    /// Gets the contact value.
    /// </summary>
    public string Value { get; init; } = string.Empty;

    /// <summary>
    /// Gets a value indicating whether the contact value matched the source entity.
    /// </summary>
    public bool IsMatch { get; init; }
}
