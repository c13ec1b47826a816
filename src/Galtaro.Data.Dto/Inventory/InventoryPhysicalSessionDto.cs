/*
 * Summary of a physical inventory session at one location: its status, optional posted and
 * resolved times, creation time and scan-line count, with an int Id through IHasIntId.
 */
using Galtaro.Data.Dto.Inventory.Enums;

namespace Galtaro.Data.Dto.Inventory;

public class InventoryPhysicalSessionDto : IHasIntId
{
	public int Id { get; set; }
	public int InventoryLocationId { get; set; }
	public string InventoryLocationName { get; set; } = string.Empty;
	public InventoryPhysicalStatusEnum Status { get; set; }
	public DateTime? DatePosted { get; set; }
	public DateTime? DateResolved { get; set; }
	public DateTime CreateTime { get; set; }
	public int ScanLineCount { get; set; }
}
