/*
 * Request to add a product to an inventory move, with an optional serial number; Quantity defaults
 * to one.
 */
namespace Galtaro.Data.Dto.Inventory;

public class AddInventoryMoveItemRequestDto
{
    public int ProductId { get; set; }

    public string? SerialNumber { get; set; }

    public decimal Quantity { get; set; } = 1m;
}
