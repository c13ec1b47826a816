/*
 * Request to create an inventory move between two location ids.
 */
namespace Galtaro.Data.Dto.Inventory;

public class NewInventoryMoveRequestDto
{
	public int InventoryLocationIdFrom { get; set; }
	public int InventoryLocationIdTo { get; set; }
}
