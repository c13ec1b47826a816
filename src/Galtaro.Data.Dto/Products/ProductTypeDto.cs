/*
 * A product type: an id, a name, and an optional description.
 */
namespace Galtaro.Data.Dto.Products;

public class ProductTypeDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
}
