/*
 * Pairs a recorded scan line with how its code resolved.
 */
namespace Galtaro.Data.Dto.Inventory;

public class ScanResultDto
{
	public InventoryPhysicalScanDto Line { get; set; } = null!;
	public ScanResolutionDto Resolution { get; set; } = new();
}
