/*
 * One row of an inventory-move list: the source and destination location ids with their names, the
 * status id and name, an optional posting date, the item count and the creation time.
 */
namespace Galtaro.Data.Dto.Inventory;

public class InventoryMoveListItemDto
{
	public int Id { get; set; }
	public int InventoryLocationIdFrom { get; set; }
	public string? FromLocationName { get; set; }
	public int InventoryLocationIdTo { get; set; }
	public string? ToLocationName { get; set; }
	public int InventoryMoveStatusId { get; set; }
	public string? StatusName { get; set; }
	public DateOnly? DatePosted { get; set; }
	public int ItemCount { get; set; }
	public DateTime CreateTime { get; set; }
}
