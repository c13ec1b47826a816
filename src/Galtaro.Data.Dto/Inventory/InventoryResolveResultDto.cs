/*
 * Result of resolving a session: an optional adjustment order, the applied row count and the move
 * ids.
 */
namespace Galtaro.Data.Dto.Inventory;

public class InventoryResolveResultDto
{
	public int SessionId { get; set; }
	public int? AdjustmentOrderId { get; set; }
	public int AppliedRowCount { get; set; }
	public List<int> InventoryMoveIds { get; set; } = new();
}
