namespace Galtaro.Data.Dto.Products;

/// <summary>
/// A category products are listed under, in SortOrder.
/// </summary>
public class ProductCategoryDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public int SortOrder { get; set; }
    public bool IsInactive { get; set; }
    public bool IsDistributorControlled { get; set; }
}
