/*
 * Reconciliation view for one session and location; its list of discrepancy buckets starts empty.
 */
namespace Galtaro.Data.Dto.Inventory;

public class InventoryReconciliationDto
{
	public int SessionId { get; set; }
	public int InventoryLocationId { get; set; }
	public string InventoryLocationName { get; set; } = string.Empty;

	public List<InventoryDiscrepancyBucketDto> Buckets { get; set; } = new();
}
