namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// Lean, search-only address snapshot. Not a full EntityAddressDto — EntityId is
/// intentionally omitted (the parent row already identifies the entity). The raw
/// address components are carried here rather than a formatted string.
/// </summary>
public class AdvancedEntityAddressDto
{
    /// <summary>
    /// Raw parts stay separate so the caller can format them; any of them may be null.
    /// </summary>
    public int AddressTypeId { get; set; }
    public string? Street { get; set; }
    public string? SubStreet { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    public string? PostalCode { get; set; }
    /// <summary>
    /// The extension is kept apart from PostalCode rather than joined into one string.
    /// </summary>
    public string? PostalCodeExtension { get; set; }
}
