namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// Lean, search-only contact snapshot. Not a full EntityContactDto — EntityId is
/// intentionally omitted (the parent row already identifies the entity).
/// </summary>
public class AdvancedEntityContactDto
{
    /// <summary>
    /// Only the type id and value are carried; the parent row gives the entity.
    /// </summary>
    public int ContactTypeId { get; set; }
    public string? Value { get; set; }
}
