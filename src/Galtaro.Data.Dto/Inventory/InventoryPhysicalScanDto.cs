namespace Galtaro.Data.Dto.Inventory;

/// <summary>
/// One scan of a physical inventory session.
/// </summary>
public class InventoryPhysicalScanDto
{
    public int Id { get; set; }
    public int ProductId { get; set; }
    public string ProductSku { get; set; } = string.Empty;
    public string ProductName { get; set; } = string.Empty;
    public string? SerialNumber { get; set; }
    public decimal Quantity { get; set; }
}
