namespace Galtaro.Data.Dto.Inventory;

/// <summary>
/// A product the orders of an inventory move need, and how much is short.
/// </summary>
public class PickListItemDto
{
    public int ProductId { get; set; }
    public string Sku { get; set; } = string.Empty;
    public string ProductName { get; set; } = string.Empty;
    public int ProductTypeId { get; set; }
    public decimal RequiredQuantity { get; set; }
    public decimal OnHandQuantity { get; set; }
    public decimal ShortQuantity { get; set; }
}
