namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// Lean, search-only person snapshot carrying just first/last name, not a full
/// EntityPersonDto.
/// </summary>
public class AdvancedEntityPersonDto
{
    /// <summary>
    /// Either name may be null; no full person record is carried.
    /// </summary>
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
}
