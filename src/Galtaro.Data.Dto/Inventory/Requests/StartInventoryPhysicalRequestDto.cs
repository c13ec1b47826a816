/*
 * Request to start a physical inventory session at one location.
 */
namespace Galtaro.Data.Dto.Inventory.Requests;

public class StartInventoryPhysicalRequestDto
{
	public int InventoryLocationId { get; set; }
}
