using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Products;

/// <summary>
/// The two label properties are JsonIgnore'd, so they are computed from the fields here and never
/// sent over the wire.
/// </summary>
public class ProductSearchResultDto
{
    public int Id { get; set; }
    public string? Sku { get; set; }
    /// <summary>
    /// Name defaults to empty, yet the labels still test it for whitespace before using it.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }

    public decimal Price { get; set; }
    public int ProductCategoryId { get; set; }
    public string? ProductCategoryName { get; set; }
    public bool IsSerialized { get; set; }

    /// <summary>
    /// How the row is headlined in the dropdown. SKU is the field that reliably tells this
    /// record apart from a lookalike beside it, then Name, then Description.
    /// </summary>
    [JsonIgnore]
    public string PrimaryLabel =>
        !string.IsNullOrWhiteSpace(Sku) ? Sku! :
        !string.IsNullOrWhiteSpace(Name) ? Name! :
        !string.IsNullOrWhiteSpace(Description) ? Description! :
        $"Product #{Id}";

    /// <summary>
    /// Description as the detail line; null when the description is already the headline
    /// (no SKU and no name).
    /// </summary>
    [JsonIgnore]
    public string? SecondaryLabel =>
        string.IsNullOrWhiteSpace(Sku) && string.IsNullOrWhiteSpace(Name) ? null : Description;
}
