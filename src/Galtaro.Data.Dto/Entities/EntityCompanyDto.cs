namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Represents linking company information for an entity.
/// </summary>
public sealed record EntityCompanyDto
{
    /// <summary>
    /// Gets the linking record identifier.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the company name.
    /// </summary>
    public string CompanyName { get; init; } = string.Empty;

    /// <summary>
    /// Gets the company identifier.
    /// </summary>
    public int CompanyId { get; init; }

    /// <summary>
    /// Gets the inventory location identifier.
    /// </summary>
    public int? InventoryLocationId { get; init; }
}
