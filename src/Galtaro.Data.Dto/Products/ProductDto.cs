/*
 * Carries one product's id, category, SKU, description and price, plus a quantity to add and a
 * single-quantity flag.
 */
namespace Galtaro.Data.Dto.Products;

/// <summary>
/// A product as ordered and cached.
/// </summary>
public class ProductDto : IHasIntId
{
    public int Id { get; set; }
    public ProductCategoryDto? ProductCategory { get; set; }
    public string? SKU { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// Nullable, so a product with no price set stays distinct from one priced at zero.
    /// </summary>
    public decimal? Price { get; set; }
    public decimal QtyToAdd { get; set; }
    public bool IsSingleQuantity { get; set; }
}
