namespace Galtaro.Data.Dto.Products;

/// <summary>
/// A place where stock is kept, for one company.
/// </summary>
public class InventoryLocationDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public int CompanyId { get; set; }
    public bool AllowGlobalOperations { get; set; }
}
