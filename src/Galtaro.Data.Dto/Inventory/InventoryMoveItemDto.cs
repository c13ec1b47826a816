/*
 * Holds one product line of an inventory move as plain settable properties, naming the product by
 * id, SKU and name.
 */
namespace Galtaro.Data.Dto.Inventory;

/// <summary>
/// One product line of an inventory move.
/// </summary>
public class InventoryMoveItemDto
{
    public int Id { get; set; }
    public int InventoryMoveId { get; set; }
    public int ProductId { get; set; }
    public string Sku { get; set; } = string.Empty;
    public string ProductName { get; set; } = string.Empty;
    public int ProductTypeId { get; set; }
    /// <summary>
    /// Decimal, so a line can hold a fractional quantity.
    /// </summary>
    public decimal Quantity { get; set; }
    public string? SerialNumber { get; set; }
}
