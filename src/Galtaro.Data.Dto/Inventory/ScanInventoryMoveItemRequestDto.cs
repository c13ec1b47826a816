/*
 * A scanned code for an inventory move; the quantity defaults to one.
 */
namespace Galtaro.Data.Dto.Inventory;

public class ScanInventoryMoveItemRequestDto
{
	public string Code { get; set; } = string.Empty;
	public decimal Quantity { get; set; } = 1;
}
